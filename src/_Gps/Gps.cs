using System;
using System.Globalization;
using System.IO;
using TypesPoint;
using _FuncionesRS232;
using _GeometryWelvobex;
using _ShpSupport;

namespace _Gps
{
    /// <summary>
    /// The GPS: parses the NMEA sentences (GGA, RMC, GSA, VTG) into fix, time, speed (km/h),
    /// heading (compass degrees) and the position in metres from the job's reference point; the
    /// distance from the machine to the guide segment for the light bar; and the simulator that
    /// replays an NMEA file. Positions are local metres, X east and Y north.
    /// </summary>
    public static class Gps
    {
        /// <summary>Beyond this distance (m) from the job's reference the position is no longer trusted.</summary>
        public const float DistanceReferenceMaximum = 20000f;

        // ==================== configuration ====================
        public static bool ReadGradesEnableWithSpeed = true;
        public static int ReadGradesConditionSpeed = 1;
        public static float AnchoLabor;
        public static int SpeedAverageCount = 5;
        public static int GradesAverageCount = 3;
        public static int Apertura = 45;
        public static string PathWorks = string.Empty;
        public static bool FiltroSpeedCeroEnable = true;
        public static float SpeedUmbralMin = 0.5f;
        public static bool ToForceInitFvc = true;
        public static float DistanceOutReference;
        public static float PointOffsetAntenaX;
        public static float PointOffsetAntenaY;

        // ==================== signal and time ====================
        public static bool IsSignAvailable;
        public static string TypeSignAvailable = string.Empty;
        public static int NumberOfGpsUsed;
        public static string HorizontalDilutionPresicion = string.Empty;
        public static int TimeAnio, TimeMes, TimeDia, TimeHora, TimeMin, TimeSeg;

        // ==================== position, speed and heading ====================
        public static CPointD PointCurrentGradesAbolute;
        public static CPointF PointCurrentUtmRelativeFiltered;
        public static bool ReferenceActive;
        public static bool ReferenceDistanceOk = true;
        /// <summary>Speed in km/h, averaged; 0 while stopped when the zero-speed filter is on.</summary>
        public static float Speed;
        /// <summary>Heading in compass degrees [0, 360).</summary>
        public static float Grados;
        public static float GradosInvert;
        public static bool PlayMapeo;

        /// <summary>Sum of the guide shifts of the job, added to every position.</summary>
        public static CPointF CorrectionAcum;
        /// <summary>Sum of the drift measured during stops, added to every position.</summary>
        public static CPointF PointSpeedEdgeDelta;

        // ==================== guidance ====================
        /// <summary>Signed distance (m) from the machine to the guide segment: positive to its left.</summary>
        public static double DistanciaBar;
        /// <summary>The side of the guide the machine is on, seen in its direction of travel: true left.</summary>
        public static bool SignBar = true;
        public static CPointF GuiePointA;
        public static CPointF GuiePointB;

        // ==================== simulator ====================
        public static bool SimulatorEnable;
        public static bool SimulatorAutoRef = true;
        public static bool SimulatorEventEndFile;
        public static int SimulatorMsnCount;
        public static StreamReader StreamReaderSimulator;

        private static CPointD pointReferenceGrade;
        private static CPointF correction;
        private static CPointF pointRaw;
        private static CPointF pointStopStart;
        private static bool isStopped;
        private static CPointF point3Seconds;
        private static bool point3SecondsValid;
        private static bool initGrades;
        private static bool directionAB = true;
        private static bool rectLoaded;
        private static float rectRad;
        private static readonly float[] bufferSpeed = new float[10];
        private static readonly float[] bufferGrades = new float[10];

        public static CPointD PointReferenceGrade
        {
            get { return pointReferenceGrade; }
            set
            {
                pointReferenceGrade = value;
                ReferenceActive = true;
            }
        }

        /// <summary>A guide shift in metres: it is added to the job's accumulated correction.</summary>
        public static CPointF Correction
        {
            get { return correction; }
            set
            {
                correction = value;
                CorrectionAcum.X += value.X;
                CorrectionAcum.Y += value.Y;
                UpdatePointFiltered();
            }
        }

        /// <summary>The current fix becomes the job's reference point.</summary>
        public static void SetPointReference()
        {
            PointReferenceGrade = PointCurrentGradesAbolute;
            UpdatePosition();
        }

        // $--GGA,hhmmss.ss,llll.ll,a,yyyyy.yy,a,q,nn,h.h,alt,M,...*hh
        public static void ProcessMsnGGA(string msn)
        {
            string[] f = Fields(msn);
            if (f == null || f.Length < 9)
            {
                return;
            }
            int quality = ToInt(f[6]);
            IsSignAvailable = quality > 0;
            switch (quality)
            {
                case 1: TypeSignAvailable = "GPS"; break;
                case 2: TypeSignAvailable = "DGPS"; break;
                case 4: TypeSignAvailable = "RTK"; break;
                case 5: TypeSignAvailable = "FRTK"; break;
                case 6: TypeSignAvailable = "EST"; break;
                default: TypeSignAvailable = string.Empty; break;
            }
            NumberOfGpsUsed = ToInt(f[7]);
            HorizontalDilutionPresicion = f[8];
            SetTime(f[1]);
        }

        // $--RMC,hhmmss.ss,A,llll.ll,a,yyyyy.yy,a,knots,course,ddmmyy,...*hh
        public static void ProcessMsnRMC(string msn)
        {
            string[] f = Fields(msn);
            if (f == null || f.Length < 10)
            {
                return;
            }
            IsSignAvailable = f[2] == "A";
            if (!IsSignAvailable)
            {
                return;
            }
            SetTime(f[1]);
            if (f[9].Length >= 6)
            {
                TimeDia = ToInt(f[9].Substring(0, 2));
                TimeMes = ToInt(f[9].Substring(2, 2));
                TimeAnio = 2000 + ToInt(f[9].Substring(4, 2));
            }
            PointCurrentGradesAbolute = new CPointD(ToGrades(f[5], f[6], 3), ToGrades(f[3], f[4], 2));
            UpdateSpeedAndGrades(ToFloat(f[7]) * 1.852f, f[8]);
            UpdatePosition();
        }

        // $--GSA,A,3,sv,sv,...(12),pdop,hdop,vdop*hh
        public static void ProcessMsnGSA(string msn)
        {
            string[] f = Fields(msn);
            if (f == null || f.Length < 17)
            {
                return;
            }
            int count = 0;
            for (int i = 3; i < 15; i++)
            {
                if (f[i].Length > 0)
                {
                    count++;
                }
            }
            NumberOfGpsUsed = count;
            HorizontalDilutionPresicion = f[16];
        }

        // $--VTG,course,T,course,M,knots,N,kmh,K,...*hh
        public static void ProcessMsnVTG(string msn)
        {
            string[] f = Fields(msn);
            if (f == null || f.Length < 8 || f[7].Length == 0)
            {
                return;
            }
            UpdateSpeedAndGrades(ToFloat(f[7]), f[1]);
        }

        /// <summary>
        /// Every 3 s: keeps the position of the last call. At low speed, when the receiver's course
        /// is not read, the heading comes from this 3-second displacement once it is over 1 m.
        /// </summary>
        public static void UpdatePointEach3Sencod()
        {
            if (ReadGradesEnableWithSpeed && Speed <= ReadGradesConditionSpeed && Speed > 0 && point3SecondsValid
                && GeometryGua.GetDistanceTwoAbsPointF(point3Seconds, pointRaw) > 1f)
            {
                SetGrades(GeometryGua.GetRadianFromTwoPoint(point3Seconds, pointRaw));
            }
            point3Seconds = pointRaw;
            point3SecondsValid = true;
        }

        /// <summary>The guide segment for the light bar, and its azimuth in degrees and radians.</summary>
        public static void LoadNewRect(CPointF pointA, CPointF pointB, float grades, float rad)
        {
            GuiePointA = pointA;
            GuiePointB = pointB;
            rectRad = rad;
            rectLoaded = true;
        }

        /// <summary>
        /// DistanciaBar = signed distance from the point to the guide line, positive to the left of
        /// A to B; SignBar = the side seen in the direction of travel (see GetSignDirection).
        /// </summary>
        public static void UpdateDistanceToRectAB0(CPointF point)
        {
            if (!rectLoaded)
            {
                DistanciaBar = 0;
                return;
            }
            double dx = GuiePointB.X - GuiePointA.X;
            double dy = GuiePointB.Y - GuiePointA.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            DistanciaBar = (dx * (point.Y - GuiePointA.Y) - dy * (point.X - GuiePointA.X)) / length;
            SignBar = (DistanciaBar >= 0) == directionAB;
        }

        /// <summary>
        /// Whether the machine travels from A to B, for SignBar. It changes only while the heading
        /// lies within Apertura degrees of the guide's direction or of its opposite (not in a turn).
        /// </summary>
        public static void GetSignDirection()
        {
            if (!rectLoaded)
            {
                return;
            }
            float delta = Math.Abs(GeometryGua.ConvertRadToGrades(GeometryGua.GetDeltaRadFromTwoAngle(
                GeometryGua.ConvertGradesToRadFull(Grados), rectRad)));
            if (delta <= Apertura)
            {
                directionAB = true;
            }
            else if (delta >= 180 - Apertura)
            {
                directionAB = false;
            }
        }

        /// <summary>Opens the NMEA file to replay (a new one, or again when refresh is asked).</summary>
        public static bool LoadFileForSimulator(string file, bool refresh)
        {
            if (StreamReaderSimulator != null && !refresh)
            {
                SimulatorEnable = true;
                return true;
            }
            if (StreamReaderSimulator != null)
            {
                StreamReaderSimulator.Dispose();
                StreamReaderSimulator = null;
            }
            try
            {
                StreamReaderSimulator = new StreamReader(PathWorks + "\\" + file);
            }
            catch
            {
                SimulatorEnable = false;
                return false;
            }
            SimulatorMsnCount = 0;
            SimulatorEventEndFile = false;
            SimulatorEnable = true;
            return true;
        }

        /// <summary>Back to the start of the file.</summary>
        public static void ResetSimulator()
        {
            if (StreamReaderSimulator != null)
            {
                StreamReaderSimulator.BaseStream.Position = 0;
                StreamReaderSimulator.DiscardBufferedData();
            }
            SimulatorMsnCount = 0;
            SimulatorEventEndFile = false;
        }

        public static void GetInfoStreamSimulator(out long position, out long length)
        {
            position = 0;
            length = 1;
            if (StreamReaderSimulator != null)
            {
                position = StreamReaderSimulator.BaseStream.Position;
                length = Math.Max(1, StreamReaderSimulator.BaseStream.Length);
            }
        }

        private static void UpdateSpeedAndGrades(float kmh, string course)
        {
            if (ToForceInitFvc)
            {
                ToForceInitFvc = false;
                initGrades = true;
                for (int i = 0; i < bufferSpeed.Length; i++)
                {
                    bufferSpeed[i] = kmh;
                }
            }
            Speed = GeometryGua.AverageStdFloat(bufferSpeed, SpeedAverageCount, kmh);
            if (FiltroSpeedCeroEnable && Speed < SpeedUmbralMin)
            {
                Speed = 0;
            }
            if (course.Length > 0 && (!ReadGradesEnableWithSpeed || Speed > ReadGradesConditionSpeed))
            {
                SetGrades(GeometryGua.ConvertGradesToRadFull(ToFloat(course)));
            }
        }

        private static void SetGrades(float rad)
        {
            if (initGrades)
            {
                initGrades = false;
                for (int i = 0; i < bufferGrades.Length; i++)
                {
                    bufferGrades[i] = rad;
                }
            }
            float average = GeometryGua.Angle.AverageRadian360(bufferGrades, GradesAverageCount, rad);
            Grados = GeometryGua.ConvertRadToGrades(average);
            GradosInvert = (Grados + 180f) % 360f;
        }

        // Position from the reference; while stopped (zero-speed filter) it is held, and the drift
        // between the start and the end of the stop is added to PointSpeedEdgeDelta.
        private static void UpdatePosition()
        {
            CPointF raw = ShpSupport.ConvertGradeToUtmV0(pointReferenceGrade, PointCurrentGradesAbolute);
            ReferenceDistanceOk = !ReferenceActive ||
                GeometryGua.GetDistanceTwoAbsPointF(new CPointF(0, 0), raw) <= DistanceReferenceMaximum;
            if (FiltroSpeedCeroEnable && Speed == 0)
            {
                if (!isStopped)
                {
                    isStopped = true;
                    pointStopStart = raw;
                }
            }
            else if (isStopped)
            {
                isStopped = false;
                PointSpeedEdgeDelta.X += pointStopStart.X - pointRaw.X;
                PointSpeedEdgeDelta.Y += pointStopStart.Y - pointRaw.Y;
            }
            pointRaw = raw;
            UpdatePointFiltered();
        }

        private static void UpdatePointFiltered()
        {
            CPointF p = isStopped ? pointStopStart : pointRaw;
            double rad = Grados * Math.PI / 180.0;
            // Antenna offset: X to the right of the heading, Y forward.
            float offX = (float)(PointOffsetAntenaX * Math.Cos(rad) + PointOffsetAntenaY * Math.Sin(rad));
            float offY = (float)(-PointOffsetAntenaX * Math.Sin(rad) + PointOffsetAntenaY * Math.Cos(rad));
            PointCurrentUtmRelativeFiltered = new CPointF(
                p.X + CorrectionAcum.X + PointSpeedEdgeDelta.X + offX,
                p.Y + CorrectionAcum.Y + PointSpeedEdgeDelta.Y + offY);
        }

        // The fields of a sentence with a good checksum (when it carries one), else null.
        private static string[] Fields(string msn)
        {
            if (string.IsNullOrEmpty(msn) || msn.Length < 7)
            {
                return null;
            }
            msn = msn.TrimEnd('\r', '\n');
            int star = msn.IndexOf('*');
            if (star >= 0)
            {
                if (CFuncionesRS232.ChecksumNMEAExtract(msn) !=
                    byte.Parse(CFuncionesRS232.ChecksumNMEAGenerar(msn), NumberStyles.HexNumber))
                {
                    return null;
                }
                msn = msn.Substring(0, star);
            }
            return msn.Split(',');
        }

        private static void SetTime(string hhmmss)
        {
            if (hhmmss.Length >= 6)
            {
                TimeHora = ToInt(hhmmss.Substring(0, 2));
                TimeMin = ToInt(hhmmss.Substring(2, 2));
                TimeSeg = ToInt(hhmmss.Substring(4, 2));
            }
        }

        // ddmm.mmmm (or dddmm.mmmm) and hemisphere to signed degrees.
        private static double ToGrades(string value, string hemisphere, int degreeDigits)
        {
            if (value.Length <= degreeDigits)
            {
                return 0;
            }
            double grades = ToInt(value.Substring(0, degreeDigits)) +
                double.Parse(value.Substring(degreeDigits), CultureInfo.InvariantCulture) / 60.0;
            return (hemisphere == "S" || hemisphere == "W") ? -grades : grades;
        }

        private static int ToInt(string s)
        {
            int value;
            int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static float ToFloat(string s)
        {
            float value;
            float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
