using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using _GeometryWelvobex;
using _MapJob;
using _ShpSupport;
using _VirtualAntenna;
using TypesPoint;
using Xunit;

namespace Terminal.Tests
{
    /// <summary>Coverage map, automatic sections, virtual antenna, shapefile support.</summary>
    public class MapTests
    {
        // The map settings MainForm.Configuration.cs:195-228 gives MapJob: 9 m boom in three sections of 3 m.
        private static string NewJobFolder()
        {
            // MapJob is static, so every setting below is reset here. A new temporary folder per
            // test keeps jobs from other tests from loading.
            string dir = Path.Combine(Path.GetTempPath(), "map" + Guid.NewGuid().ToString("N"));
            MapJob.PathWorks = dir;
            MapJob.WidthWork = 9;
            MapJob.ZoomGeneral = 1;
            MapJob.ToReferenceToGps = true;
            MapJob.DistanceMinimumTwoPoint = 1;
            MapJob.DistanceMaximumTwoPoint = 15;
            MapJob.ColorNoOverlap = Color.Green;
            MapJob.FactorOverlap = 1.2f;
            MapJob.FactorAjusteDiscriminacion = 1;
            MapJob.AnticipoOnTimerMs = 1000;
            MapJob.AnticipoOffTimerMs = 1000;
            MapJob.ToUseCurveMachine = true; // the antenna model's path: heading in radians, turn rate given
            MapJob.ProcessSects.ModeAuto = false;
            MapJob.CorVirPro1.CountDivisionSeccion = 5;
            MapJob.SectionsToUse = true;
            MapJob.EnableAllScreen = false;
            MapJob.ListPointsHead.Clear();
            // Bit n of a section mask is section n. So 7 is all three sections, 3 is sections 0
            // and 1, and 4 is section 2 alone.
            MapJob.SectionsUpdateLists(3, new float[] { 3, 3, 3 });
            // Mapping starts stopped, with no section painting.
            StopMap();
            return dir;
        }

        // One pass of the map tick (MainForm.Timer.cs:885-910) at 10 km/h, heading in radians.
        private static void Tick(float x, float y, float rad, ushort sections)
        {
            // The steps follow the map tick's order: speeds and sections, then position, then
            // draw. DrawAllPolygones takes degrees, so 0.5 rad becomes 28.6°.
            MapJob.UpdateSpeeds(10f, 0f, rad);
            MapJob.ProcessSects.UpdateSectionsPaint(sections);
            MapJob.PointCurrentRelative = new CPointF(x, y);
            MapJob.DrawAllPolygones(rad * 57.29578f);
        }

        private static ushort AutoSections()
        {
            // Active sections are worked out from the coverage first; the bits are only read after
            // that.
            MapJob.GetSectionsActiveV0();
            return MapJob.GetSectionsBitsActive();
        }

        private static void StopMap()
        {
            MapJob.PlayMapeo = false;
            MapJob.ProcessSects.UpdateSectionsPaint(0);
        }

        [Fact]
        public void AJobRecordsAPassSavesReloadsAndSurvivesASecondClose()
        {
            NewJobFolder();
            // The reference point is longitude then latitude, in degrees, and it must survive the
            // reload unchanged.
            Assert.True(MapJob.CreateNewWork("WORK00", new CPointD(-3.70, 40.41)));
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 50; y++)
            {
                Tick(0, y, 0, 7);
            }
            MapJob.UpdateHectares();
            // Ticks at y = 0..50 cover 50 m at 9 m wide, which is 450 m².
            Assert.Equal(450f, MapJob.AreaM2, 1);
            // These are set just before the save, so the reload shows the header fields
            // round-trip.
            MapJob.MainFileHeader.TypeGuie = 2;
            MapJob.MainFileHeader.OffsetSimulator = 37;
            StopMap();
            MapJob.SaveListsToFileV1(true);

            // OnCloseMap closes, and ResetApplicationState closes again (MainForm.KeysAndPorts.cs:868/936).
            MapJob.CloseMap();
            // A second close in a row must do no harm: the reload that follows still finds the
            // job.
            MapJob.CloseMap();
            Assert.True(MapJob.LoadListsFromFileV1("WORK00"));
            // The whole pass reloads as a single strip.
            Assert.Equal(1, MapJob.DiscrPolygonAll);
            Assert.Equal(-3.70, MapJob.PointReference.X);
            Assert.Equal(40.41, MapJob.PointReference.Y);
            Assert.Equal(2, MapJob.MainFileHeader.TypeGuie);
            Assert.Equal(37, MapJob.MainFileHeader.OffsetSimulator);
            Assert.Equal(12, (int)MapJob.MainFileHeader.TypeFile);
            // The strip read back from disk gives the same 450 m².
            Assert.Equal(450f, GeometryGua.PolygonAreaByTriangule(ReadStrips(MapJob.PathWorks + "/WORK00")[0]), 1);

            // A close whose save fails says so before the strips are dropped.
            File.Delete(MapJob.PathWorks + "/WORK00.shp");
            // A folder under the .shp name makes the next save fail.
            Directory.CreateDirectory(MapJob.PathWorks + "/WORK00.shp");
            Assert.Contains("Error al grabar", Dialogs.Run(() => MapJob.CloseMap()));
            Directory.Delete(MapJob.PathWorks, true);
        }

        [Fact]
        public void StripsAppendedToTheShapefileAreIndexedOneAfterAnother()
        {
            NewJobFolder();
            Assert.True(MapJob.CreateNewWork("WORK01", new CPointD(-3.70, 40.41)));
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 30; y++)
            {
                // Sections are on for 7 m and off for 3 m, so strips start at y 0, 10, 20 and 30,
                // and at least three are written.
                Tick(0, y, 0, (ushort)(y % 10 < 7 ? 7 : 0)); // three strips, gaps between them
            }
            StopMap();
            MapJob.SaveListsToFileV0();

            // After the 100-byte headers, each index record gives the offset and length (16-bit
            // words, big-endian) of a record that starts where the one before it ends.
            byte[] shp = File.ReadAllBytes(MapJob.PathWorks + "/WORK01.shp");
            byte[] shx = File.ReadAllBytes(MapJob.PathWorks + "/WORK01.shx");
            int records = MapJob.DiscrPolygonAll;
            Assert.True(records >= 3);
            // The .shx is a 100-byte header plus 8 bytes per record.
            Assert.Equal(100 + records * 8, shx.Length);
            // The 100-byte header is 50 words, so the first record starts at word 50.
            int end = 50;
            for (int i = 0; i < records; i++)
            {
                int offset = ShpSupport.ExtractInt32(shx, 100 + 8 * i, true);
                int length = ShpSupport.ExtractInt32(shx, 104 + 8 * i, true);
                Assert.Equal(end, offset);
                // Record numbers are 1-based. Offsets are in words, so they are doubled to get
                // bytes.
                Assert.Equal(i + 1, ShpSupport.ExtractInt32(shp, 2 * offset, true));
                Assert.Equal(length, ShpSupport.ExtractInt32(shp, 2 * offset + 4, true));
                // With one part there are 48 bytes ahead of the points, the point count read at
                // byte 48 of the record, then 16 bytes per point. For example, 20 points make (48
                // + 320) / 2 = 184 words.
                Assert.Equal((48 + 16 * BitConverter.ToInt32(shp, 2 * offset + 48)) / 2, length);
                // Four words of record header come before the content.
                end = offset + 4 + length;
            }
            // The last record ends exactly at the end of the file.
            Assert.Equal(2 * end, shp.Length);
            MapJob.CloseMap();
            Directory.Delete(MapJob.PathWorks, true);
        }

        [Fact]
        public void AStripThatNoLongerFitsTheMapIsLeftOutAndStopsTheMapping()
        {
            // A job of 59800 points far away, then a pass of some 220 points (a pair every 1.5 m).
            string dir = NewJobFolder();
            MapJob.DistanceMaximumTwoPoint = 1;
            Directory.CreateDirectory(dir);
            using (BinaryWriter shp = new BinaryWriter(File.Create(Path.Combine(dir, "FULL.shp"))))
            {
                shp.Write(new byte[100]);
                for (int i = 0; i < 59800; i++)
                {
                    // Points come in pairs 1 m apart across and 0.01 m apart along, far from the
                    // new pass.
                    shp.Write(5000.0 + i % 2);
                    shp.Write(5000.0 + i / 2 * 0.01);
                }
            }
            // A single count in the .shx means all 59800 points form one strip.
            File.WriteAllBytes(Path.Combine(dir, "FULL.shx"), BitConverter.GetBytes(59800));
            Assert.True(MapJob.LoadListsFromFileV1("FULL"));
            // The loaded job alone is under the limit; the new pass is what crosses it.
            Assert.False(MapJob.LimitCapacityReached);
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 110; y++)
            {
                Tick(0, 1.5f * y, 0, 7);
            }
            StopMap();
            Assert.True(MapJob.LimitCapacityReached);
            // The new strip is left out, so only the loaded one remains.
            Assert.Equal(1, MapJob.DiscrPolygonAll);
            MapJob.CloseMap();
            Directory.Delete(dir, true);
        }

        // The job files as MapJob writes them: 100-byte header, then (x, y)
        // doubles; the .shx holds one point count per strip.
        private static List<CPointF[]> ReadStrips(string path)
        {
            byte[] shp = File.ReadAllBytes(path + ".shp");
            byte[] shx = File.ReadAllBytes(path + ".shx");
            List<CPointF[]> strips = new List<CPointF[]>();
            int at = 100;
            for (int i = 0; i < shx.Length; i += 4)
            {
                // The counts come from the .shx, 4 bytes each, and are consumed in order.
                CPointF[] strip = new CPointF[BitConverter.ToInt32(shx, i)];
                for (int j = 0; j < strip.Length; j++, at += 16)
                {
                    strip[j] = new CPointF((float)BitConverter.ToDouble(shp, at), (float)BitConverter.ToDouble(shp, at + 8));
                }
                strips.Add(strip);
            }
            // Every byte of the file is accounted for by points, with no trailing data.
            Assert.Equal(shp.Length, at);
            return strips;
        }

        [Fact]
        public void AutomaticSectionsGoOffOverCoveredGroundAndOnAgainBeyondIt()
        {
            NewJobFolder();
            Assert.True(MapJob.CreateNewWork("WORK01", new CPointD(-3.70, 40.41)));
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 40; y++)
            {
                Tick(0, y, 0, 7);
            }
            // A tick with no sections ends the first pass's strip.
            Tick(0, 40, 0, 0);

            // Second pass 1.5 m to the right: sections 0 and 1 fall on the first pass, section 2
            // reaches 1.5 m past its edge.
            MapJob.ProcessSects.ModeAuto = true;
            Dictionary<int, ushort> seen = new Dictionary<int, ushort>();
            // The bits are read before each tick, so seen[y] is the choice made on arriving at y.
            for (int y = -20; y <= 55; y++)
            {
                ushort bits = AutoSections();
                seen[y] = bits;
                Tick(1.5f, y, 0, bits);
            }
            // At y = -10 and y = 50 the pass lies beyond the first pass's ends, so all three
            // sections are on. At y = 20 only section 2 (mask 4) stays on.
            Assert.Equal(7, seen[-10]);
            Assert.Equal(4, seen[20]);
            Assert.Equal(7, seen[50]);
            StopMap();
            MapJob.CloseMap();
            Directory.Delete(MapJob.PathWorks, true);
        }

        [Fact]
        public void WithTheMapViewFixedAStripAfterASectionChangeStartsAtTheMachine()
        {
            NewJobFolder();
            // The map view is held fixed instead of following the GPS.
            MapJob.ToReferenceToGps = false;
            Assert.True(MapJob.CreateNewWork("WORK02", new CPointD(-3.70, 40.41)));
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 40; y++)
            {
                Tick(0, y, 0, 7);
            }
            StopMap();
            MapJob.SaveListsToFileV1(true); // the timer's save; the map centre is now (0, 20)

            // A second pass 30 m east drops the right section at y = 20.
            MapJob.PlayMapeo = true;
            for (int y = 0; y <= 40; y++)
            {
                Tick(30, y, 0, (ushort)(y < 20 ? 7 : 3));
            }
            StopMap();
            MapJob.UpdateHectares();
            // The first pass is 40 m at 9 m, which is 360. The second pass gives 19 m at 9 m (171)
            // plus 21 m at 6 m (126), for 657 m² in all. The step into y = 20 already uses two
            // sections.
            Assert.Equal(40 * 9 + 19 * 9 + 21 * 6, MapJob.AreaM2, 1);
            MapJob.CloseMap();
            Directory.Delete(MapJob.PathWorks, true);
        }

        private static void RestartAntenna()
        {
            // The flag is private and static, so it is set through reflection; the antenna's state
            // outlives each test.
            typeof(VirtualAntenna).GetField("__FlagInitVar", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            VirtualAntenna.Status.IsReverse = false;
            // The result point lies 3 m behind the fix along the heading: northbound at (0, 10),
            // it is at (0, 7).
            VirtualAntenna.Setup.OffsetVertical = 3;
            VirtualAntenna.Setup.ResuAzimutRadAverageCount = 3;
        }

        private static void AssertNorthAndBehind(float x, float y)
        {
            Assert.True(VirtualAntenna.Status.IsValid);
            // Requiring cos > 0.999 keeps the heading within about 2.6° of north, on either side
            // of zero.
            Assert.True(Math.Cos(VirtualAntenna.ResuAzimutRad) > 0.999, "heading " + VirtualAntenna.ResuAzimutGrade);
            Assert.Equal(x, VirtualAntenna.ResuPoint.X, 2);
            Assert.Equal(y, VirtualAntenna.ResuPoint.Y, 2);
        }

        [Fact]
        public void TheVirtualAntennaFollowsTheAxisAndKeepsTheHeadingInReverse()
        {
            RestartAntenna();
            for (int y = 0; y <= 10; y++)
            {
                VirtualAntenna.UpdatePoint(new CPointF(0, y), true);
            }
            AssertNorthAndBehind(0, 7);
            Assert.False(VirtualAntenna.Status.IsReverse);

            // A stop, then backing up: the implement stays on the south side, facing north.
            VirtualAntenna.UpdatePoint(new CPointF(0, 10), false);
            for (int y = 9; y >= 6; y--)
            {
                VirtualAntenna.UpdatePoint(new CPointF(0, y), true);
            }
            Assert.True(VirtualAntenna.Status.IsReverse);
            // Backing to y = 6 while still facing north puts the point at 6 - 3 = 3.
            AssertNorthAndBehind(0, 3);

            VirtualAntenna.UpdatePoint(new CPointF(0, 6), false);
            // Moving north again after a stop is forward, with the point at 7 - 3 = 4.
            VirtualAntenna.UpdatePoint(new CPointF(0, 7), true);
            Assert.False(VirtualAntenna.Status.IsReverse);
            AssertNorthAndBehind(0, 4);

            // Heading west by a little south (an arc tangent below zero), then backing up
            // 160 degrees off it: reverse as well.
            RestartAntenna();
            CPointF at = new CPointF(0, 0);
            // A heading of -2.9 rad is about -166°, that is west by a little south.
            for (int i = 0; i <= 10; i++, at = new CPointF(at.X + (float)Math.Cos(-2.9), at.Y + (float)Math.Sin(-2.9)))
            {
                VirtualAntenna.UpdatePoint(at, true);
            }
            Assert.False(VirtualAntenna.Status.IsReverse);
            VirtualAntenna.UpdatePoint(at, false);
            // A heading of -0.08 rad is about 161° away from -2.9 rad.
            VirtualAntenna.UpdatePoint(new CPointF(at.X + (float)Math.Cos(-0.08), at.Y + (float)Math.Sin(-0.08)), true);
            Assert.True(VirtualAntenna.Status.IsReverse);
        }

        [Fact]
        public void AFixOffTheAxisDoesNotLeaveTheHeadingNaN()
        {
            RestartAntenna();
            for (int y = 0; y <= 5; y++)
            {
                VirtualAntenna.UpdatePoint(new CPointF(0, y), true);
            }
            // A 5 m sideways jump leaves the antenna reporting invalid instead of a NaN heading.
            VirtualAntenna.UpdatePoint(new CPointF(5, 6), true);
            Assert.False(VirtualAntenna.Status.IsValid);
            VirtualAntenna.UpdatePoint(new CPointF(5, 7), true);
            VirtualAntenna.UpdatePoint(new CPointF(5, 8), true);
            // Two fixes north along x = 5 recover it: (5, 8) less 3 m gives (5, 5).
            AssertNorthAndBehind(5, 5);
        }

        [Fact]
        public void ShapefileHeaderRoundTripsWithItsByteOrderAndDegreesBecomeMetres()
        {
            string file = Path.Combine(Path.GetTempPath(), "hdr" + Guid.NewGuid().ToString("N") + ".shp");
            MainFileHeader header = new MainFileHeader
            {
                iFileCode = 9994, ColDosis = 3, TypeFile = TypeFile.ShpApp, iFileLength = 50, iVerssion = 1000,
                iShapeType = 5, BoundingBoxXmin = -3.71, BoundingBoxYmin = 40.40, BoundingBoxXmax = -3.69, BoundingBoxYmax = 40.42
            };
            Assert.True(header.SaveMainFileHeader(file));
            Assert.False(header.SaveMainFileHeader(Path.Combine(file + ".none", "hdr.shp"))); // no such folder
            byte[] raw = File.ReadAllBytes(file);
            // The file code 9994 is 0x270A, written big-endian.
            Assert.Equal(new byte[] { 0, 0, 0x27, 0x0A }, new[] { raw[0], raw[1], raw[2], raw[3] });
            // The version at byte 28 is written little-endian.
            Assert.Equal(1000, BitConverter.ToInt32(raw, 28));

            MainFileHeader again = new MainFileHeader();
            Assert.Equal(TypeFile.ShpApp, again.LoadMainFileHeader(file));
            Assert.Equal(3, again.ColDosis);
            Assert.Equal(50, again.iFileLength);
            Assert.Equal(5, again.iShapeType);
            // The central point is the middle of the bounding box: (-3.71 + -3.69) / 2 = -3.70 and
            // (40.40 + 40.42) / 2 = 40.41.
            Assert.Equal(-3.70, again.PointCentral.X, 6);
            Assert.Equal(40.41, again.PointCentral.Y, 6);
            // A missing file gives ErrorFile rather than throwing.
            Assert.Equal(TypeFile.ErrorFile, again.LoadMainFileHeader(file + ".none"));
            File.Delete(file);

            CPointF m = ShpSupport.ConvertGradeToUtmV0(new CPointD(-3.70, 40.41), new CPointD(-3.69, 40.42));
            // 0.01° of latitude is about 1110 m. 0.01° of longitude at 40.41° is about 1113 × cos
            // 40.41°, roughly 848 m.
            Assert.InRange(m.Y, 1105, 1115);
            Assert.InRange(m.X, 840, 855);

            CPointF[] ring = { new CPointF(0, 0), new CPointF(0, 10), new CPointF(5, 10), new CPointF(5, 0), new CPointF(0, 0) };
            // The closed 5 × 10 ring becomes a strip with an area of 50.
            Assert.Equal(50f, GeometryGua.PolygonAreaByTriangule(ShpSupport.ConvertPolygonShpToStrip(ring)), 3);
        }

        [Fact]
        public void GeometryUsesCompassAzimuthsAndStripOrder()
        {
            CPointF east = GeometryGua.GetNewPointOrgRadLong(new CPointF(1, 1), (float)(Math.PI / 2), 2);
            // Azimuths are compass ones, measured clockwise from north, so π/2 from (1, 1) over 2
            // m lands at (3, 1).
            Assert.Equal(3f, east.X, 4);
            Assert.Equal(1f, east.Y, 4);
            Assert.Equal(Math.PI / 2, GeometryGua.GetRadianFromTwoPoint(new CPointF(1, 1), east), 4);
            // The result is the first angle minus the second: 0.1 - 0.3 = -0.2.
            Assert.Equal(-0.2, GeometryGua.GetDeltaRadFromTwoAngle(0.1f, 0.3f), 4);
            // 6.1831856 is 2π - 0.1, so the difference wraps to -0.1 - 0.1 = -0.2, not 6.08.
            Assert.Equal(-0.2, GeometryGua.GetDeltaRadFromTwoAngle(6.1831856f, 0.1f), 4);

            CPointF[] strip = { new CPointF(-1, 0), new CPointF(1, 0), new CPointF(-1, 4), new CPointF(1, 4) };
            // Strip points alternate sides, pair after pair, so a strip 2 m wide and 4 m long
            // gives 8.
            Assert.Equal(8f, GeometryGua.PolygonAreaByTriangule(strip), 4);
            // The same points walked around the edge form a ring.
            CPointF[] ring = { strip[1], strip[3], strip[2], strip[0] };
            Assert.True(GeometryGua.IsPointInPolygonV1(new CPointF(0, 2), ring));
            Assert.False(GeometryGua.IsPointInPolygonV1(new CPointF(2, 2), ring));

            float[] buffer = new float[6];
            GeometryGua.Angle.AverageRadian360(buffer, 2, 6.2f);
            // 6.2 and 0.1 lie on either side of 2π. Their average wraps to near 0 instead of the
            // plain mean of 3.15.
            Assert.InRange(GeometryGua.Angle.AverageRadian360(buffer, 2, 0.1f), 0f, 0.1f);
            // The count is held to the buffer's six slots, so 12 over six gives 2.
            Assert.Equal(2f, GeometryGua.AverageStdFloat(new float[6], 12, 12f)); // a count from the registry larger than the buffer
            // A 90° turn exceeds 45°.
            Assert.True(GeometryGua.GetChangeGradeformArrayV1(new[] { new CPointF(0, 0), new CPointF(0, 5), new CPointF(5, 5) }, 45));
            // A bend of about 5.7° (0.5 across over 5 along) stays under 45°.
            Assert.False(GeometryGua.GetChangeGradeformArrayV1(new[] { new CPointF(0, 0), new CPointF(0, 5), new CPointF(0.5f, 10) }, 45));
        }
    }
}
