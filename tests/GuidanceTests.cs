using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using TypesPoint;
using Xunit;
using _Banderas;
using _BackInfoShpApp;
using _Curvas;
using _FuncionesRS232;
using _Gps;
using _MapCsv;
using _SeriInfoSect;
using _Sound;
using _ShpApp;
using _ShpSupport;

namespace Terminal.Tests
{
    public class GuidanceTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder and a fresh reset
        /// of the static state below.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "guide" + Guid.NewGuid().ToString("N"));

        public GuidanceTests()
        {
            Directory.CreateDirectory(folder);
            // Gps and CurvaClass keep static state between tests, so every setting asserted on is
            // reset here.
            Gps.PathWorks = folder;
            Gps.ReferenceActive = false;
            Gps.CorrectionAcum = new CPointF(0, 0);
            Gps.PointSpeedEdgeDelta = new CPointF(0, 0);
            Gps.SpeedAverageCount = 1;
            Gps.GradesAverageCount = 1;
            Gps.ReadGradesEnableWithSpeed = true;
            Gps.ToForceInitFvc = true;
            CurvaClass.PathWorks = folder;
            CurvaClass.ModoGuia = TypeCuves.LINE_AB;
            CurvaClass.CreateNewWork("WORK00");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static string Nmea(string body)
        {
            // Checksum over "$body*", appended after the '*'.
            return "$" + body + "*" + CFuncionesRS232.ChecksumNMEAGenerar("$" + body + "*");
        }

        [Fact]
        public void NmeaSentencesGivePositionSpeedHeadingAndSignal()
        {
            Gps.ProcessMsnGGA(Nmea("GPGGA,120000.00,4024.6000,N,00342.0000,W,4,12,0.8,650.0,M,50.0,M,,"));
            Assert.True(Gps.IsSignAvailable);
            // Fix quality 4 reads as "RTK". The dilution of precision is kept as its text.
            Assert.Equal("RTK", Gps.TypeSignAvailable);
            Assert.Equal(12, Gps.NumberOfGpsUsed);
            Assert.Equal("0.8", Gps.HorizontalDilutionPresicion);

            Gps.ProcessMsnRMC(Nmea("GPRMC,120000.00,A,4024.6000,N,00342.0000,W,5.4,90.0,141226,,,A"));
            Gps.SetPointReference();
            // 4024.6000 N is 40° 24.6', which is 40.41°. 00342.0000 W is 3° 42', which is 3.70°,
            // and west is negative.
            Assert.Equal(40.41, Gps.PointCurrentGradesAbolute.Y, 6);
            Assert.Equal(-3.70, Gps.PointCurrentGradesAbolute.X, 6);
            Gps.ProcessMsnRMC(Nmea("GPRMC,120001.00,A,4024.6600,N,00342.0000,W,5.4,90.0,141226,,,A"));
            // 0.06' is 0.001° of latitude, about 110.95 m here.
            Assert.Equal(110.95f, Gps.PointCurrentUtmRelativeFiltered.Y, 1); // 0.06' of latitude
            Assert.Equal(0f, Gps.PointCurrentUtmRelativeFiltered.X, 2);
            // 5.4 knots × 1.852 = 10.0 km/h.
            Assert.Equal(10.0f, Gps.Speed, 1);                                // 5.4 knots
            Assert.Equal(90f, Gps.Grados, 2);
            // The inverse heading is 90 + 180.
            Assert.Equal(270f, Gps.GradosInvert, 2);
            Assert.Equal(new[] { 2026, 12, 14, 12, 0, 1 }, new[] { Gps.TimeAnio, Gps.TimeMes, Gps.TimeDia, Gps.TimeHora, Gps.TimeMin, Gps.TimeSeg });
            Assert.True(Gps.ReferenceDistanceOk);

            // A bad checksum, or a fix marked void, changes nothing but the signal.
            string bad = Nmea("GPRMC,120002.00,A,4024.7200,N,00342.0000,W,5.4,90.0,141226,,,A");
            // The last two hex digits are replaced with "00", so the sentence fails its checksum
            // and the position stays.
            Gps.ProcessMsnRMC(bad.Substring(0, bad.Length - 2) + "00");
            Assert.Equal(110.95f, Gps.PointCurrentUtmRelativeFiltered.Y, 1);
            // Status V marks the fix void: the signal drops and the position is kept.
            Gps.ProcessMsnRMC(Nmea("GPRMC,120003.00,V,4024.7200,N,00342.0000,W,5.4,90.0,141226,,,N"));
            Assert.False(Gps.IsSignAvailable);
            Assert.Equal(110.95f, Gps.PointCurrentUtmRelativeFiltered.Y, 1);
        }

        [Fact]
        public void StoppedMachineHoldsItsPositionAndKeepsTheDriftAsCorrection()
        {
            Gps.FiltroSpeedCeroEnable = true;
            Gps.SpeedUmbralMin = 0.5f;
            Gps.ProcessMsnRMC(Nmea("GPRMC,120000.00,A,4024.6000,N,00342.0000,W,5.4,0.0,141226,,,A"));
            Gps.SetPointReference();
            Gps.ProcessMsnRMC(Nmea("GPRMC,120001.00,A,4024.6000,N,00342.0000,W,0.0,0.0,141226,,,A"));
            Gps.ProcessMsnRMC(Nmea("GPRMC,120002.00,A,4024.6010,N,00342.0000,W,0.0,0.0,141226,,,A")); // drifts 1.85 m
            // Below SpeedUmbralMin the speed reads 0 and the 0.001' drift, about 1.85 m, is held
            // back.
            Assert.Equal(0f, Gps.Speed);
            Assert.Equal(0f, Gps.PointCurrentUtmRelativeFiltered.Y, 2);
            Gps.ProcessMsnRMC(Nmea("GPRMC,120003.00,A,4024.6020,N,00342.0000,W,5.4,0.0,141226,,,A"));
            // Moving again, the held drift becomes the correction. 0.002' is about 3.70 m raw, and
            // minus 1.85 m the position is 1.85 m.
            Assert.Equal(-1.849f, Gps.PointSpeedEdgeDelta.Y, 2);
            Assert.Equal(1.849f, Gps.PointCurrentUtmRelativeFiltered.Y, 2); // moved on from where it stopped
        }

        [Fact]
        public void SimulatorReplaysTheFileAndRewinds()
        {
            File.WriteAllLines(Path.Combine(folder, "sim1"), new[]
            {
                Nmea("GPGGA,120000.00,4024.6000,N,00342.0000,W,1,08,1.2,650.0,M,50.0,M,,"),
                Nmea("GPRMC,120000.00,A,4024.6000,N,00342.0000,W,5.4,0.0,141226,,,A"),
            });
            // true opens the file from its start and turns the simulator on.
            Assert.True(Gps.LoadFileForSimulator("sim1", true));
            Assert.True(Gps.SimulatorEnable);
            string first = Gps.StreamReaderSimulator.ReadLine();
            Gps.SimulatorMsnCount = 1;
            Assert.True(Gps.LoadFileForSimulator("sim1", false)); // kept open where it was
            Assert.Equal(1, Gps.SimulatorMsnCount);
            Assert.NotEqual(first, Gps.StreamReaderSimulator.ReadLine());

            // Rewinds to the first line and zeroes the sentence count.
            Gps.ResetSimulator();
            Assert.Equal(0, Gps.SimulatorMsnCount);
            Assert.Equal(first, Gps.StreamReaderSimulator.ReadLine());

            // A missing file turns the simulator off and leaves no reader.
            Assert.False(Gps.LoadFileForSimulator("missing", true));
            Assert.False(Gps.SimulatorEnable);
            Assert.Null(Gps.StreamReaderSimulator);
            // A missing sound file must not throw.
            new Sound(Path.Combine(folder, "missing.wav")).Play(); // silent
        }

        [Fact]
        public void AbLineGivesTheNearestParallelAndTheSignedDistanceForTheBar()
        {
            CurvaClass.AnchoLabor = 10;
            // Line A–B runs along x = 0. With a width of 10, the parallels lie every 10 m.
            CurvaClass.ProcessTypePoint(new CPointF(0, 0), TypePointCuves.LINE_POINT_A, TypeReferToGenerateCurve.CENTER);
            Assert.True(CurvaClass.IsProcessLine);
            CurvaClass.ProcessTypePoint(new CPointF(0, 100), TypePointCuves.LINE_POINT_B, TypeReferToGenerateCurve.CENTER);
            Assert.True(CurvaClass.IsLineABLoad());

            // At x = -13 the nearest parallel is -1, at x = -10, so the distance is 3 m.
            CPointF machine = new CPointF(-13, 50);
            CurvaClass.PointCurrentRelative = machine;
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            Assert.True(CurvaClass.NewChangeOfSegment);
            Assert.Equal(-1, CurvaClass.ParallelGuieAbsolute);
            Gps.LoadNewRect(CurvaClass.SegmentPointA, CurvaClass.SegmentPointB, CurvaClass.SegmentTrajectoryG, CurvaClass.SegmentTrajectoryR);
            Gps.UpdateDistanceToRectAB0(machine);
            Assert.Equal(3.0, Gps.DistanciaBar, 3); // 3 m left of the parallel at x = -10
            // The side sign depends on the heading: the same point is left of the guide driving
            // north and right of it driving south.
            Gps.Grados = 0;
            Gps.GetSignDirection();
            Gps.UpdateDistanceToRectAB0(machine);
            Assert.True(Gps.SignBar);              // left of the guide, driving north
            Gps.Grados = 180;
            Gps.GetSignDirection();
            Gps.UpdateDistanceToRectAB0(machine);
            Assert.False(Gps.SignBar);             // its right, driving south

            // Reloading the saved work must give the same B point.
            CurvaClass.LoadListsFromFile("WORK00");
            Assert.True(CurvaClass.IsLineABLoad());
            Assert.Equal(100f, CurvaClass.GetPointB().Y);
        }

        [Fact]
        public void HeadlandRingGivesItsAreaAndKeepsTheSideChosenAtTheStart()
        {
            // Width 0, so the ring follows the track itself: a 100 m square walked in 1 m steps.
            CurvaClass.AnchoLabor = 0;
            CurvaClass.Grados = 0;
            CurvaClass.ProcessTypePoint(new CPointF(0, 0), TypePointCuves.HEAD_BEGIN, TypeReferToGenerateCurve.LEFT);
            int[][] path = { new[] { 0, 1, 0 }, new[] { 1, 0, 90 }, new[] { 0, -1, 180 }, new[] { -1, 0, 270 } };
            CPointF p = new CPointF(0, 0);
            foreach (int[] edge in path)
            {
                CurvaClass.Grados = edge[2];
                for (int i = 0; i < 100; i++)
                {
                    p = new CPointF(p.X + edge[0], p.Y + edge[1]);
                    CurvaClass.PointCurrentRelative = p;
                    CurvaClass.CheckChangeSegemntAndThreeParallel();
                }
            }
            CurvaClass.ProcessTypePoint(p, TypePointCuves.HEAD_END, TypeReferToGenerateCurve.CENTER);
            Assert.False(CurvaClass.IsProcessHead);
            Assert.Equal(1.0f, CurvaClass.Hectareas, 3);
            // 1 ha enclosed. The perimeter is a little under 400 m because of the chamfered
            // corner.
            Assert.InRange(CurvaClass.Perimetro, 398f, 400f); // one corner thinned to a 2 m chamfer

            // Width 4 with LEFT reference: at heading 0 the head points lie half a width, 2 m, to
            // the left.
            CurvaClass.AnchoLabor = 4;
            CurvaClass.Grados = 0;
            CurvaClass.ProcessTypePoint(new CPointF(0, 0), TypePointCuves.HEAD_BEGIN, TypeReferToGenerateCurve.LEFT);
            CurvaClass.ProcessTypePoint(new CPointF(0, 10), TypePointCuves.HEAD_END, TypeReferToGenerateCurve.CENTER);
            Assert.Equal(-2f, CurvaClass.ListPointsHead[CurvaClass.ListPointsHead.Count - 1].X, 3);

            CurvaClass.LoadListsFromFile("WORK00");
            // Only the begin and end points of the last head are saved.
            Assert.Equal(2, CurvaClass.ListPointsHead.Count);
        }

        [Fact]
        public void PrescriptionMapGivesTheDoseOfThePolygonUnderTheMachine()
        {
            List<IFeature> features = new List<IFeature>();
            // Two squares of 0.001° side, side by side east–west, with doses 120 and 80.
            double[][] squares = { new[] { -3.700, 120.0 }, new[] { -3.699, 80.0 } };
            foreach (double[] s in squares)
            {
                Coordinate[] ring = { new Coordinate(s[0], 40.410), new Coordinate(s[0], 40.411), new Coordinate(s[0] + 0.001, 40.411),
                    new Coordinate(s[0] + 0.001, 40.410), new Coordinate(s[0], 40.410) };
                features.Add(new Feature(new Polygon(new LinearRing(ring)), new AttributesTable { { "DOSIS", s[1] } }));
            }
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(features, Path.Combine(folder, "app.shp"));

            Bitmap image = new Bitmap(253, 264);
            ShpApp.Grf = Graphics.FromImage(image);
            ShpApp.SizeImage = image.Size;
            ShpApp.PathWorks = folder;
            ShpApp.DosisCol = 0;
            ShpApp.DosisNoColor = -1;
            ShpApp.ZoomGrf = 1;
            ShpApp.MaquinaShow = true;
            CPointD reference = new CPointD(-3.700, 40.410);
            ShpApp.LoadListsFromFile("app", true, reference);
            Assert.Equal(2, ShpApp.InfoMap.CountShapes);

            // East square, west square, then a point south of both, which gives DosisNoColor.
            double[][] machine = { new[] { -3.6985, 40.4105, 80 }, new[] { -3.6995, 40.4105, 120 }, new[] { -3.6995, 40.4080, -1 } };
            foreach (double[] m in machine)
            {
                ShpApp.DrawPolygonsGrfLight(ShpSupport.ConvertGradeToUtmV0(reference, new CPointD(m[0], m[1])), 30f);
                int argb = image.GetPixel(ShpApp.PositionMachine.X, ShpApp.PositionMachine.Y).ToArgb();
                // The dose is read back from the colour drawn under the machine.
                Assert.Equal((float)m[2], ShpApp.GetDosisFromColorV2(argb));
            }

            // A missing map leaves no shapes loaded.
            ShpApp.LoadListsFromFile("missing", false, reference);
            Assert.Equal(0, ShpApp.InfoMap.CountShapes);
        }

        [Fact]
        public void MapSettingsTakeFactoryValuesOnFirstRunAndRoundTrip()
        {
            TestRegistry.Clear();
            BackInfoShpApp.ColumnaDosis = 7;
            // The first run puts the factory 0 in place of 7.
            BackInfoShpApp.GetInfoFromRegistry();
            Assert.Equal(0, BackInfoShpApp.ColumnaDosis);
            BackInfoShpApp.ColumnaDosis = 3;
            BackInfoShpApp.MaxDistanceToDrawWork = 150.5f;
            BackInfoShpApp.SaveToRegistry();
            // Factory values before the read, so 3 and 150.5 can only come from the registry.
            BackInfoShpApp.ValoresFabrica();
            BackInfoShpApp.GetInfoFromRegistry();
            Assert.Equal(3, BackInfoShpApp.ColumnaDosis);
            Assert.Equal(150.5f, BackInfoShpApp.MaxDistanceToDrawWork);
        }

        [Fact]
        public void FlagsLotRecordAndCsvLogSurviveSaveAndLoad()
        {
            Bandera.PathWorks = folder;
            Bandera.CreateNewWork("WORK00");
            Bandera.SumarBandera(new CPointF(1.5f, -2.25f));
            Bandera.SumarBandera(new CPointF(300.125f, 40f));
            Bandera.SaveToFile1("WORK00");
            Bandera.ClearListBanderas();
            Bandera.LoadFromFile1("WORK00");
            // Fractional coordinates must come back exact.
            Assert.Equal(new[] { new CPointF(1.5f, -2.25f), new CPointF(300.125f, 40f) }, Bandera.listBanderas);

            SeriInfo seriInfo = new SeriInfo(folder);
            seriInfo.MainInfoCompu.LoteMap.DosisManual = 150;
            seriInfo.MainInfoCompu.LoteMap.Hectareas = 2.5f;
            seriInfo.MainInfoCompu.LoteMap.Fertilizante = 0.375f;
            seriInfo.MainInfoCompu.LoteMap.Tiempo = 1.75f;
            seriInfo.MainInfoCompu.LoteMap.SpeedMaxima = 12.5f;
            seriInfo.MainInfoCompu.Varios.CorrectionAcum = new CPointF(0.5f, -1f);
            seriInfo.SetNameRange("RANGE1");
            seriInfo.Save("WORK00");
            Assert.True(File.Exists(Path.Combine(folder, "WORK00.JOB"))); // the name GetNextJobFileName probes

            SeriInfo loaded = new SeriInfo(folder);
            loaded.GetFromFile("WORK00");
            Assert.Equal(seriInfo.MainInfoCompu.LoteMap, loaded.MainInfoCompu.LoteMap);
            Assert.Equal(seriInfo.MainInfoCompu.Varios, loaded.MainInfoCompu.Varios);
            Assert.Equal("RANGE1", loaded.MainInfoCompu.NameRange);
            loaded.CopyLoteMapToInfoCompu();
            byte[] module = loaded.GetArrayCompuModule();
            // The module array starts with three floats: hectares, fertiliser and time at offsets
            // 0, 4 and 8.
            Assert.Equal(new[] { 2.5f, 0.375f, 1.75f }, new[] { BitConverter.ToSingle(module, 0), BitConverter.ToSingle(module, 4), BitConverter.ToSingle(module, 8) });
            // Clears the lot figures but keeps the manual dose.
            loaded.ResetInfoMap();
            Assert.Equal(0f, loaded.MainInfoCompu.LoteMap.Hectareas);
            Assert.Equal(150f, loaded.MainInfoCompu.LoteMap.DosisManual);

            // A missing job leaves all lot values at zero.
            loaded.GetFromFile("missing");
            Assert.Equal(0f, loaded.MainInfoCompu.LoteMap.DosisManual);

            MapCsv.PathWorks = folder;
            MapCsv.CreateNewWork("WORK00");
            MapCsv.AddLine("a");
            // Opening an existing work appends to the file, so "a" stays before "b".
            MapCsv.OpenFile("WORK00");
            MapCsv.AddLine("b");
            Assert.Equal(new[] { "a", "b" }, File.ReadAllLines(Path.Combine(folder, "WORK00.csv")));
        }
    }
}
