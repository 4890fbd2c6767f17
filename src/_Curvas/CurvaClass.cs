using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using TypesPoint;
using _GeometryWelvobex;
using _OpenGL;

namespace _Curvas
{
    /// <summary>
    /// Guide lines and curves of the job: the A-B line, the recorded curve (AB: parallels offset
    /// from each piece; ID: the same curve moved sideways), the headland ring with its area and
    /// perimeter, and the segment of the parallel nearest the machine for the light bar. Points
    /// are local metres (X east, Y north); headings are compass degrees.
    /// </summary>
    public static class CurvaClass
    {
        /// <summary>Extension of the job's guide file in PathWorks.</summary>
        public const string ExtensionFile = ".CRV";
        /// <summary>
        /// The local search looks this many pieces either side of the last piece found, so it
        /// covers at most 41 pieces per tick. A machine that moves further between searches is
        /// found again by CheckIfInCurveReference.
        /// </summary>
        private const int SearchWindow = 20;

        // ==================== configuration ====================
        public static string PathWorks = string.Empty;
        public static float AnchoLabor;
        public static float GuieCurveAnchoLine = 0.2f, GuieHeadAnchoLine = 0.2f, GuieLineAnchoLine = 0.2f, GuieParallelAnchoLine = 0.2f;
        public static Color GuieCurveColor = Color.Yellow, GuieHeadColor = Color.Yellow, GuieLineColor = Color.Yellow, GuieParallelColor = Color.Yellow;
        public static double GuieCurveZoomInfo = 1, GuieHeadZoomInfo = 1, GuieLineZoomInfo = 1, GuieParallelZoomInfo = 1;
        public static double UmbralCurveDistanceToRect = 0.8, UmbralCurveDistanceToPointMin = 5, UmbralCurveDistanceToPointMax = 2.5, UmbralCurveGradesToRect = 18;
        public static double UmbralHeadDistanceToRect = 0.8, UmbralHeadDistanceToPointMin = 5, UmbralHeadDistanceToPointMax = 2.5, UmbralHeadGradesToRect = 18;
        public static bool GuieCorrectionA, GuieCorrectionB;
        /// <summary>The guide type is the setting's own: the guide keys set it, the guidance reads it.</summary>
        public static TypeCuves ModoGuia
        {
            // The mode is stored in BackInfoSect, so setting it here changes the setting itself.
            get { return _BackInfoSect.BackInfoSect.TypeOfGuie; }
            set { _BackInfoSect.BackInfoSect.TypeOfGuie = value; }
        }
        public static float ExtendGuie = 300;
        public static bool GuieModoA, GuieModoB, GuieModoC;
        public static double ControlDoubleA, ControlDoubleB, ControlDoubleC;

        // ==================== per tick ====================
        public static CPointF PointCurrentRelative;
        public static double Grados;
        public static bool NewChangeOfSegment;
        public static CPointF SegmentPointA, SegmentPointB;
        /// <summary>Azimuth of the current segment, in degrees (G) and radians (R).</summary>
        public static float SegmentTrajectoryG, SegmentTrajectoryR;
        /// <summary>Number of the parallel the machine is on: 0 is the guide, positive to its right.</summary>
        public static int ParallelGuieAbsolute;

        // ==================== lists and results ====================
        public static List<CPointF> ListPointsHead = new List<CPointF>();
        /// <summary>Area of the headland ring in hectares, and its perimeter in metres.</summary>
        public static float Hectareas, Perimetro;

        private static string fileJob = string.Empty;
        private static CPointF pointA, pointB, pointAInProcess;
        private static bool lineLoaded;
        private static List<CPointF> listPointsCurve = new List<CPointF>();
        private static TypeCuves curveType = TypeCuves.CURVE_AB;
        private static List<CPointF> listCurveInProcess = new List<CPointF>();
        private static List<CPointF> listHeadInProcess = new List<CPointF>();
        private static bool isProcessCurve, isProcessLine, isProcessHead;
        private static TypeReferToGenerateCurve headRefer = TypeReferToGenerateCurve.CENTER;
        private static CSearchSeg searchSeg = new CSearchSeg();
        private static bool segmentValid;
        private static CPointF segmentNormal;
        private static int lastParallel, lastSegment = -1;

        public static bool IsProcessCurve { get { return isProcessCurve; } }
        public static bool IsProcessLine { get { return isProcessLine; } }
        public static bool IsProcessHead { get { return isProcessHead; } }

        public static bool IsLineABLoad()
        {
            return lineLoaded;
        }

        public static bool IsLineCurveLoad()
        {
            // A curve needs at least two points to have one piece. Its kind is fixed when it is
            // recorded or loaded, not taken from the current mode.
            return listPointsCurve.Count >= 2 && curveType == TypeCuves.CURVE_AB;
        }

        public static bool IsLineCurveIdentyLoad()
        {
            return listPointsCurve.Count >= 2 && curveType == TypeCuves.CURVE_ID;
        }

        public static CPointF GetPointA()
        {
            return pointA;
        }

        public static CPointF GetPointB()
        {
            return pointB;
        }

        /// <summary>
        /// A point of the guide being recorded. The headland takes the implement's edge on the side
        /// chosen at HEAD_BEGIN (HEAD_END keeps that side whatever it is given).
        /// </summary>
        public static void ProcessTypePoint(CPointF point, TypePointCuves type, TypeReferToGenerateCurve refer)
        {
            switch (type)
            {
                case TypePointCuves.HEAD_BEGIN:
                    // The side is set before SidePoint so the first point is already on the chosen
                    // edge.
                    headRefer = refer;
                    listHeadInProcess.Clear();
                    listHeadInProcess.Add(SidePoint(point));
                    isProcessHead = true;
                    break;
                case TypePointCuves.HEAD_END:
                    if (!isProcessHead)
                    {
                        break;
                    }
                    listHeadInProcess.Add(SidePoint(point));
                    isProcessHead = false;
                    // This is a copy, so clearing the list in process below leaves the headland
                    // intact.
                    ListPointsHead = new List<CPointF>(listHeadInProcess);
                    listHeadInProcess.Clear();
                    // Area and perimeter are worked out before saving, so the file stores values
                    // that match the ring.
                    CalculateAreaAndPerimeter();
                    SaveListsToFile();
                    break;
                case TypePointCuves.CURVE_BEGIN:
                    listCurveInProcess.Clear();
                    listCurveInProcess.Add(point);
                    isProcessCurve = true;
                    break;
                case TypePointCuves.CURVE_END:
                    if (!isProcessCurve)
                    {
                        break;
                    }
                    listCurveInProcess.Add(point);
                    isProcessCurve = false;
                    if (listCurveInProcess.Count >= 2)
                    {
                        listPointsCurve = new List<CPointF>(listCurveInProcess);
                        // The kind comes from the mode when recording ends; any mode other than
                        // CURVE_ID stores an AB curve.
                        curveType = ModoGuia == TypeCuves.CURVE_ID ? TypeCuves.CURVE_ID : TypeCuves.CURVE_AB;
                        // Resets the search so the next tick looks over the whole new curve.
                        LoadCurveGuie();
                        SaveListsToFile();
                    }
                    listCurveInProcess.Clear();
                    break;
                case TypePointCuves.LINE_POINT_A:
                    // A repeated point A replaces the pending one; the loaded line stays until
                    // point B closes the new one.
                    pointAInProcess = point;
                    isProcessLine = true;
                    break;
                case TypePointCuves.LINE_POINT_B:
                    if (!isProcessLine)
                    {
                        break;
                    }
                    isProcessLine = false;
                    pointA = pointAInProcess;
                    pointB = point;
                    lineLoaded = true;
                    // No move here; the call only makes the next tick raise NewChangeOfSegment.
                    LoadLineGuie(0f, 0f);
                    SaveListsToFile();
                    break;
            }
        }

        /// <summary>
        /// This also drops a line in process. The headland is cancelled separately.
        /// </summary>
        public static void CancelProcessLoadCurve()
        {
            isProcessCurve = false;
            isProcessLine = false;
            listCurveInProcess.Clear();
        }

        public static void CancelProcessLoadHead()
        {
            isProcessHead = false;
            listHeadInProcess.Clear();
        }

        /// <summary>The loaded curve becomes the guide: the next search runs over all of it.</summary>
        public static void LoadCurveGuie()
        {
            searchSeg = new CSearchSeg();
            // IndexB is the index of the last piece, Count - 2; with fewer than two points it
            // stays at 0.
            searchSeg.IndexB = Math.Max(0, listPointsCurve.Count - 2);
            // -1 matches no segment, so the next tick raises NewChangeOfSegment.
            lastSegment = -1;
        }

        /// <summary>The loaded A-B line becomes the guide, moved by (deltaX, deltaY) metres.</summary>
        public static void LoadLineGuie(float deltaX, float deltaY)
        {
            pointA = new CPointF(pointA.X + deltaX, pointA.Y + deltaY);
            pointB = new CPointF(pointB.X + deltaX, pointB.Y + deltaY);
            // As in LoadCurveGuie, the next tick raises NewChangeOfSegment.
            lastSegment = -1;
        }

        /// <summary>Full search of the curve for the piece nearest the machine (once a second).</summary>
        public static void CheckIfInCurveReference()
        {
            if (listPointsCurve.Count >= 2)
            {
                // The next SearchSegment covers the whole curve and then narrows the window again.
                searchSeg.IndexA = 0;
                searchSeg.IndexB = listPointsCurve.Count - 2;
            }
        }

        /// <summary>
        /// Each frame: records the guide in process, then finds the parallel and the segment of it
        /// nearest the machine. NewChangeOfSegment is raised when either changes.
        /// </summary>
        public static void CheckChangeSegemntAndThreeParallel()
        {
            // Recording runs whatever the guide mode is, and whether or not a guide is loaded.
            if (isProcessCurve)
            {
                AddPointRecord(listCurveInProcess, PointCurrentRelative, UmbralCurveDistanceToRect, UmbralCurveDistanceToPointMin, UmbralCurveDistanceToPointMax, UmbralCurveGradesToRect);
            }
            if (isProcessHead)
            {
                AddPointRecord(listHeadInProcess, SidePoint(PointCurrentRelative), UmbralHeadDistanceToRect, UmbralHeadDistanceToPointMin, UmbralHeadDistanceToPointMax, UmbralHeadGradesToRect);
            }

            CPointF a, b;
            int segment;
            // With no usable guide for the mode, the segment is marked invalid. The parallel,
            // lastSegment and NewChangeOfSegment keep their values.
            if (ModoGuia == TypeCuves.LINE_AB && lineLoaded)
            {
                a = pointA;
                b = pointB;
                segment = 0;
            }
            else if ((ModoGuia == TypeCuves.CURVE_AB || ModoGuia == TypeCuves.CURVE_ID) && listPointsCurve.Count >= 2)
            {
                segment = SearchSegment();
                a = listPointsCurve[segment];
                b = listPointsCurve[segment + 1];
            }
            else
            {
                segmentValid = false;
                return;
            }
            float rad = GeometryGua.GetRadianFromTwoPoint(a, b);
            // With rad a compass azimuth the heading is (sin, cos), so (cos, -sin) is the unit
            // normal to its right. Positive offsets and parallels lie to the right of the guide.
            CPointF normal = new CPointF((float)Math.Cos(rad), -(float)Math.Sin(rad));
            CPointF shiftNormal = normal;
            // An ID curve is moved as a whole along the normal of its first-to-last chord, so
            // every piece of a parallel gets the same shift. An AB parallel moves each piece along
            // its own normal.
            if (ModoGuia == TypeCuves.CURVE_ID)
            {
                float chord = GeometryGua.GetRadianFromTwoPoint(listPointsCurve[0], listPointsCurve[listPointsCurve.Count - 1]);
                shiftNormal = new CPointF((float)Math.Cos(chord), -(float)Math.Sin(chord));
            }
            // Signed distance of the machine from the piece's infinite line, not from the piece
            // itself.
            float offset = (PointCurrentRelative.X - a.X) * normal.X + (PointCurrentRelative.Y - a.Y) * normal.Y;
            // Nearest whole parallel. Example: a 6 m width and a 14.2 m offset give 2.37, so
            // parallel 2, shifted 12 m. Math.Round sends halves to the even number: 9 m gives 1.5,
            // so parallel 2. A zero or negative width keeps parallel 0.
            int parallel = AnchoLabor > 0 ? (int)Math.Round(offset / AnchoLabor) : 0;
            float shift = parallel * AnchoLabor;
            a = new CPointF(a.X + shift * shiftNormal.X, a.Y + shift * shiftNormal.Y);
            b = new CPointF(b.X + shift * shiftNormal.X, b.Y + shift * shiftNormal.Y);
            // The line, and the end pieces of a curve, go on ExtendGuie metres past their ends.
            bool first = ModoGuia == TypeCuves.LINE_AB || segment == 0;
            bool last = ModoGuia == TypeCuves.LINE_AB || segment == listPointsCurve.Count - 2;
            SegmentPointA = first ? GeometryGua.GetNewPointOrgRadLong(a, rad, -ExtendGuie) : a;
            SegmentPointB = last ? GeometryGua.GetNewPointOrgRadLong(b, rad, ExtendGuie) : b;
            SegmentTrajectoryR = rad;
            SegmentTrajectoryG = GeometryGua.ConvertRadToGrades(rad);
            segmentNormal = normal;
            segmentValid = true;
            ParallelGuieAbsolute = parallel;
            // NewChangeOfSegment is only set here, and this class never clears it.
            if (parallel != lastParallel || segment != lastSegment)
            {
                lastParallel = parallel;
                lastSegment = segment;
                NewChangeOfSegment = true;
            }
        }

        public static void CreateNewWork(string file)
        {
            fileJob = file;
            ClearAllList();
            // Saving at once replaces any existing job file of that name with an empty one.
            SaveListsToFile();
        }

        public static void ClearAllList()
        {
            lineLoaded = false;
            pointA = pointB = new CPointF(0, 0);
            listPointsCurve.Clear();
            ListPointsHead.Clear();
            CancelProcessLoadCurve();
            CancelProcessLoadHead();
            Hectareas = 0;
            Perimetro = 0;
            segmentValid = false;
            lastSegment = -1;
            ParallelGuieAbsolute = 0;
        }

        /// <summary>Loads the job's line, curve and headland; a missing file leaves them empty.</summary>
        public static void LoadListsFromFile(string file)
        {
            fileJob = file;
            // ClearAllList does not touch fileJob, so the name set just before is kept.
            ClearAllList();
            // Any read error is dropped, including a missing file. Values read before the error
            // stay, so a short file can leave the line loaded but the lists partly filled.
            try
            {
                // Fields are read in the same order SaveListsToFile writes them.
                using (BinaryReader lee = new BinaryReader(File.OpenRead(FilePath())))
                {
                    lineLoaded = lee.ReadInt32() != 0;
                    pointA = new CPointF(lee.ReadSingle(), lee.ReadSingle());
                    pointB = new CPointF(lee.ReadSingle(), lee.ReadSingle());
                    curveType = (TypeCuves)lee.ReadInt32();
                    ReadList(lee, listPointsCurve);
                    ReadList(lee, ListPointsHead);
                    Hectareas = lee.ReadSingle();
                    Perimetro = lee.ReadSingle();
                }
            }
            catch
            {
            }
            // This runs after a failed read too, so the search window always fits the curve now
            // held.
            LoadCurveGuie();
        }

        public static void DrawCurveInProcess()
        {
            if (isProcessCurve)
            {
                // The open end follows the machine, so the piece being driven shows before it is
                // recorded.
                DrawPolyline(listCurveInProcess, PointCurrentRelative, GuieCurveAnchoLine, GuieCurveColor);
            }
            if (isProcessHead)
            {
                DrawPolyline(listHeadInProcess, SidePoint(PointCurrentRelative), GuieHeadAnchoLine, GuieHeadColor);
            }
            if (isProcessLine)
            {
                DrawSegment(pointAInProcess, PointCurrentRelative, GuieLineAnchoLine, GuieLineColor);
            }
        }

        /// <summary>The parallel segment the machine is on and the two beside it.</summary>
        public static void DrawThreeParalell()
        {
            if (!segmentValid)
            {
                return;
            }
            // Draws parallels -1, 0 and +1 around the current one, offset along the piece normal.
            // This applies to ID curves too, whose own shift used the chord normal.
            for (int i = -1; i <= 1; i++)
            {
                float d = i * AnchoLabor;
                DrawSegment(new CPointF(SegmentPointA.X + d * segmentNormal.X, SegmentPointA.Y + d * segmentNormal.Y),
                    new CPointF(SegmentPointB.X + d * segmentNormal.X, SegmentPointB.Y + d * segmentNormal.Y),
                    GuieParallelAnchoLine, GuieParallelColor);
            }
        }

        public static void DrawGuieHead()
        {
            if (ListPointsHead.Count >= 2)
            {
                // Ending at the first point closes the ring, as the area calculation does.
                DrawPolyline(ListPointsHead, ListPointsHead[0], GuieHeadAnchoLine, GuieHeadColor);
            }
        }

        public static void DrawGuieCurve()
        {
            if ((ModoGuia == TypeCuves.CURVE_AB || ModoGuia == TypeCuves.CURVE_ID) && listPointsCurve.Count >= 2)
            {
                DrawPolyline(listPointsCurve, listPointsCurve[listPointsCurve.Count - 1], GuieCurveAnchoLine, GuieCurveColor);
            }
        }

        public static void DrawGuieLine()
        {
            if (ModoGuia == TypeCuves.LINE_AB && lineLoaded)
            {
                float rad = GeometryGua.GetRadianFromTwoPoint(pointA, pointB);
                // Drawn with the same ExtendGuie extension as the tracked segment.
                DrawSegment(GeometryGua.GetNewPointOrgRadLong(pointA, rad, -ExtendGuie),
                    GeometryGua.GetNewPointOrgRadLong(pointB, rad, ExtendGuie), GuieLineAnchoLine, GuieLineColor);
            }
        }

        // Local search in the window of the last search, which then moves to the piece found.
        private static int SearchSegment()
        {
            // count is the number of pieces. Piece i runs from point i to point i + 1, so the
            // indices go from 0 to count - 1.
            int count = listPointsCurve.Count - 1;
            // Clamped because the window may come from a longer earlier curve. Example: a window
            // of 30..70 on 60 pieces searches 30..59.
            int from = Math.Max(0, Math.Min(searchSeg.IndexA, count - 1));
            int to = Math.Max(from, Math.Min(searchSeg.IndexB, count - 1));
            searchSeg.DistanceMin = float.MaxValue;
            for (int i = from; i <= to; i++)
            {
                float d = DistanceToSegment(PointCurrentRelative, listPointsCurve[i], listPointsCurve[i + 1]);
                // The comparison is strict, so on a tie the earlier piece wins.
                if (d < searchSeg.DistanceMin)
                {
                    searchSeg.DistanceMin = d;
                    searchSeg.Index = i;
                }
            }
            searchSeg.IndexA = Math.Max(0, searchSeg.Index - SearchWindow);
            searchSeg.IndexB = Math.Min(count - 1, searchSeg.Index + SearchWindow);
            return searchSeg.Index;
        }

        private static float DistanceToSegment(CPointF p, CPointF a, CPointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            // t is where the foot of the perpendicular falls along the piece: 0 at a, 1 at b. A
            // zero-length piece measures to a.
            float t = len2 > 0 ? ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2 : 0;
            // Clamped so points past either end measure to the nearer end.
            t = Math.Max(0, Math.Min(1, t));
            return GeometryGua.GetDistanceTwoAbsPointF(p, new CPointF(a.X + t * dx, a.Y + t * dy));
        }

        // Records a point when it is far enough from the last one (the larger threshold), or when
        // past the smaller one the path bends (heading or distance from the last piece's line).
        private static void AddPointRecord(List<CPointF> list, CPointF p, double distanceToRect, double distanceMin, double distanceMax, double gradesToRect)
        {
            if (list.Count == 0)
            {
                list.Add(p);
                return;
            }
            CPointF last = list[list.Count - 1];
            float d = GeometryGua.GetDistanceTwoAbsPointF(last, p);
            // Using Max and Min makes the order of the two thresholds irrelevant. With the
            // defaults 5 and 2.5: at 5 m or more a point is always recorded. Between 2.5 and 5 m
            // it is recorded only on a bend over 18°, or when it lies more than 0.8 m off the last
            // piece's line. Under 2.5 m it is never recorded.
            if (d >= Math.Max(distanceMin, distanceMax))
            {
                list.Add(p);
            }
            else if (d >= Math.Min(distanceMin, distanceMax) && list.Count >= 2)
            {
                CPointF prev = list[list.Count - 2];
                float radLast = GeometryGua.GetRadianFromTwoPoint(prev, last);
                float grades = Math.Abs(GeometryGua.ConvertRadToGrades(GeometryGua.GetDeltaRadFromTwoAngle(GeometryGua.GetRadianFromTwoPoint(last, p), radLast)));
                // Distance of p from the line through the last point along the last piece's
                // heading. It uses the same (cos, -sin) normal as the guidance.
                float offRect = Math.Abs((p.X - last.X) * (float)Math.Cos(radLast) - (p.Y - last.Y) * (float)Math.Sin(radLast));
                if (grades > gradesToRect || offRect > distanceToRect)
                {
                    list.Add(p);
                }
            }
        }

        // The implement's edge on the headland side: half the work width left or right.
        private static CPointF SidePoint(CPointF p)
        {
            // Grados is the machine heading in degrees; the edge lies at right angles to it.
            // Example: a 6 m width puts the point 3 m to the side.
            float rad = (float)(Grados * Math.PI / 180.0);
            switch (headRefer)
            {
                case TypeReferToGenerateCurve.LEFT:
                    return GeometryGua.GetNewPointOrgRadLong(p, rad - (float)(Math.PI / 2), AnchoLabor / 2);
                case TypeReferToGenerateCurve.RIGHT:
                    return GeometryGua.GetNewPointOrgRadLong(p, rad + (float)(Math.PI / 2), AnchoLabor / 2);
            }
            // CENTER, and any other reference, keeps the antenna point.
            return p;
        }

        private static void CalculateAreaAndPerimeter()
        {
            double area = 0, perimeter = 0;
            for (int i = 0; i < ListPointsHead.Count; i++)
            {
                CPointF p = ListPointsHead[i];
                // The modulo closes the ring from the last point back to the first.
                CPointF q = ListPointsHead[(i + 1) % ListPointsHead.Count];
                // Shoelace term, summed in double.
                area += (double)p.X * q.Y - (double)q.X * p.Y;
                perimeter += GeometryGua.GetDistanceTwoAbsPointF(p, q);
            }
            // Half the absolute sum is in m²; dividing by 10 000 gives hectares. Example: a 100 m
            // square gives 1 ha and a 400 m perimeter. Fewer than three points give an area of 0.
            Hectareas = (float)(Math.Abs(area) / 2 / 10000);
            Perimetro = (float)perimeter;
        }

        private static void DrawPolyline(List<CPointF> list, CPointF end, float width, Color color)
        {
            for (int i = 0; i + 1 < list.Count; i++)
            {
                DrawSegment(list[i], list[i + 1], width, color);
            }
            if (list.Count > 0)
            {
                // The extra piece runs from the last point to end. An empty list draws nothing.
                DrawSegment(list[list.Count - 1], end, width, color);
            }
        }

        // A line of the given width drawn as a 4-point triangle strip.
        private static void DrawSegment(CPointF a, CPointF b, float width, Color color)
        {
            float rad = GeometryGua.GetRadianFromTwoPoint(a, b);
            float hx = (float)Math.Cos(rad) * width / 2, hy = -(float)Math.Sin(rad) * width / 2;
            // Corners in strip order: left of a, right of a, left of b, right of b. Each lies half
            // the width from the centre line.
            OpenGl.DibujarPoligono(new CPointF[] { new CPointF(a.X - hx, a.Y - hy), new CPointF(a.X + hx, a.Y + hy),
                new CPointF(b.X - hx, b.Y - hy), new CPointF(b.X + hx, b.Y + hy) }, color, 1f);
        }

        private static string FilePath()
        {
            return PathWorks + "\\" + fileJob + ExtensionFile;
        }

        private static void SaveListsToFile()
        {
            // Write errors are dropped; the guides in memory are kept either way.
            try
            {
                // FileMode.Create truncates, so every save rewrites the whole job file.
                using (BinaryWriter escribe = new BinaryWriter(new FileStream(FilePath(), FileMode.Create, FileAccess.Write)))
                {
                    // Layout: flag, A, B, curve kind, curve list, headland list, hectares,
                    // perimeter. LoadListsFromFile reads in this order.
                    escribe.Write(lineLoaded ? 1 : 0);
                    escribe.Write(pointA.X);
                    escribe.Write(pointA.Y);
                    escribe.Write(pointB.X);
                    escribe.Write(pointB.Y);
                    escribe.Write((int)curveType);
                    WriteList(escribe, listPointsCurve);
                    WriteList(escribe, ListPointsHead);
                    escribe.Write(Hectareas);
                    escribe.Write(Perimetro);
                }
            }
            catch
            {
            }
        }

        private static void WriteList(BinaryWriter escribe, List<CPointF> list)
        {
            // Count first, then X and Y of each point as floats, which is what ReadList expects.
            escribe.Write(list.Count);
            foreach (CPointF p in list)
            {
                escribe.Write(p.X);
                escribe.Write(p.Y);
            }
        }

        private static void ReadList(BinaryReader lee, List<CPointF> list)
        {
            int count = lee.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                list.Add(new CPointF(lee.ReadSingle(), lee.ReadSingle()));
            }
        }
    }
}
