using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using NetTopologySuite.IO.Esri.Dbf;
using TypesPoint;
using _ShpSupport;

namespace _ShpApp
{
    /// <summary>What the loaded application map holds.</summary>
    public class InfoShpApp
    {
        public int CountShapes;
        public TypeFile TypeFile = TypeFile.ErrorFile;
    }

    /// <summary>
    /// The application (prescription) map: polygons in WGS84 degrees (a shapefile's .shp) with
    /// their dose in a column of its .dbf. Each dose is drawn into Grf in a colour of its own, so
    /// the colour of the pixel under the machine gives the dose back (GetDosisFromColorV2).
    /// </summary>
    public static class ShpApp
    {
        public static Graphics Grf;
        public static string PathWorks = string.Empty;
        public static Size SizeImage = new Size(253, 264);
        /// <summary>
        /// Opacity of the filled shapes, 0 to 1. Blend uses the same value, so the dose lookup
        /// stays matched to what is drawn: 0.6 gives alpha 153.
        /// </summary>
        public static float Alfa = 0.6f;
        /// <summary>Pixels per metre while the map follows the machine.</summary>
        public static float ZoomGrf = 1f;
        public static bool ToReferenceToCentro = true;
        public static bool ToReferenceToGps;
        public static bool MaquinaShow;
        public static int DosisCol;
        public static float DosisNoColor;
        /// <summary>
        /// Metres; in the machine view a shape is skipped when its box is farther than this from
        /// the anchor.
        /// </summary>
        public static float MaxDistanceToDraw = 500;
        /// <summary>Pixel of the machine in the image while the map follows it.</summary>
        public static Point PositionMachine;
        public static InfoShpApp InfoMap = new InfoShpApp();
        public static Color ColorFondo = Color.LightGray;

        // Per shape: its rings in metres from the job's reference and from the map's centre,
        // its box (job reference) and the index of its dose.
        private static List<CPointF[][]> shapesGps = new List<CPointF[][]>();
        private static List<CPointF[][]> shapesCentro = new List<CPointF[][]>();
        private static List<RectangleF> boxesGps = new List<RectangleF>();
        private static List<int> shapeDosis = new List<int>();
        private static List<float> tableDosis = new List<float>();
        private static List<Color> tableColor = new List<Color>();
        private static RectangleF boxCentro;

        /// <summary>
        /// Loads PathWorks\file.shp and its .dbf. The positions are taken in metres both from the
        /// job's reference (to follow the machine) and from the map's centre (to see it whole).
        /// </summary>
        public static void LoadListsFromFile(string file, bool toReferenceToGps, CPointD pointReference)
        {
            ToReferenceToGps = toReferenceToGps;
            shapesGps.Clear();
            shapesCentro.Clear();
            boxesGps.Clear();
            shapeDosis.Clear();
            tableDosis.Clear();
            tableColor.Clear();
            InfoMap = new InfoShpApp();
            string path = PathWorks + "\\" + file;
            try
            {
                MainFileHeader header = new MainFileHeader();
                InfoMap.TypeFile = header.LoadMainFileHeader(path + ".shp");
                // 9994 is the shapefile file code; any other value makes the map count as not
                // loaded.
                if (InfoMap.TypeFile == TypeFile.ErrorFile || header.iFileCode != 9994)
                {
                    InfoMap.TypeFile = TypeFile.ErrorFile;
                    return;
                }
                List<float> dosisRecords = new List<float>();
                using (DbfReader dbf = new DbfReader(path + ".dbf", null))
                {
                    while (dbf.Read())
                    {
                        // One dose per .dbf row, taken from column DosisCol with invariant
                        // parsing. Row n belongs to .shp record n. A bad column or a bad value
                        // ends in the catch, which leaves an empty map.
                        dosisRecords.Add(Convert.ToSingle(dbf.Fields[DosisCol].Value, CultureInfo.InvariantCulture));
                    }
                }
                byte[] data = File.ReadAllBytes(path + ".shp");
                int record = 0;
                // Records start after the 100-byte main header. The loop requires the 8-byte
                // record header plus the shape type to be readable.
                for (int pos = 100; pos + 12 <= data.Length; record++)
                {
                    /// <summary>
                    /// The content length is big-endian and counted in 16-bit words, hence the
                    /// doubling.
                    /// </summary>
                    int length = ShpSupport.ExtractInt32(data, pos + 4, true) * 2;
                    int start = pos + 8;
                    /// <summary>
                    /// pos advances before any skip, so a skipped record still moves the loop to
                    /// the next one.
                    /// </summary>
                    pos = start + length;
                    /// <summary>
                    /// Only polygon records (type 5) are kept. record still counts the skipped
                    /// ones, so doses stay aligned with .dbf rows. Records beyond the .dbf row
                    /// count are ignored.
                    /// </summary>
                    if (ShpSupport.ExtractInt32(data, start, false) != 5 || record >= dosisRecords.Count)
                    {
                        continue;
                    }
                    /// <summary>
                    /// Polygon layout: type (4 bytes), box (32), part count at 36, point count at
                    /// 40, part start indices at 44. Points follow those indices at 16 bytes each,
                    /// so with 2 parts the points begin at start + 52.
                    /// </summary>
                    int countParts = ShpSupport.ExtractInt32(data, start + 36, false);
                    int countPoints = ShpSupport.ExtractInt32(data, start + 40, false);
                    int first = start + 44 + 4 * countParts;
                    CPointF[][] ringsGps = new CPointF[countParts][];
                    CPointF[][] ringsCentro = new CPointF[countParts][];
                    float xMin = float.MaxValue, yMin = float.MaxValue, xMax = float.MinValue, yMax = float.MinValue;
                    for (int part = 0; part < countParts; part++)
                    {
                        int from = ShpSupport.ExtractInt32(data, start + 44 + 4 * part, false);
                        // A ring ends where the next one starts; the last ring ends at the point
                        // count.
                        int to = part + 1 < countParts ? ShpSupport.ExtractInt32(data, start + 48 + 4 * part, false) : countPoints;
                        ringsGps[part] = new CPointF[to - from];
                        ringsCentro[part] = new CPointF[to - from];
                        for (int i = from; i < to; i++)
                        {
                            CPointD grades = new CPointD(ShpSupport.ExtractDouble(data, first + 16 * i, false), ShpSupport.ExtractDouble(data, first + 16 * i + 8, false));
                            // Only the job-reference copy feeds the box, because culling is done
                            // only in the machine view.
                            CPointF p = ShpSupport.ConvertGradeToUtmV0(pointReference, grades);
                            ringsGps[part][i - from] = p;
                            ringsCentro[part][i - from] = ShpSupport.ConvertGradeToUtmV0(header.PointCentral, grades);
                            xMin = Math.Min(xMin, p.X);
                            yMin = Math.Min(yMin, p.Y);
                            xMax = Math.Max(xMax, p.X);
                            yMax = Math.Max(yMax, p.Y);
                        }
                    }
                    shapesGps.Add(ringsGps);
                    shapesCentro.Add(ringsCentro);
                    boxesGps.Add(new RectangleF(xMin, yMin, xMax - xMin, yMax - yMin));
                    float dosis = dosisRecords[record];
                    /// <summary>
                    /// tableDosis holds each distinct dose once, in first-seen order, compared by
                    /// exact float equality. shapeDosis holds each shape's index into it.
                    /// </summary>
                    if (!tableDosis.Contains(dosis))
                    {
                        tableDosis.Add(dosis);
                    }
                    shapeDosis.Add(tableDosis.IndexOf(dosis));
                }
                // The full view is fitted to the header's box, not to the boxes of the kept
                // shapes.
                CPointF min = ShpSupport.ConvertGradeToUtmV0(header.PointCentral, new CPointD(header.BoundingBoxXmin, header.BoundingBoxYmin));
                CPointF max = ShpSupport.ConvertGradeToUtmV0(header.PointCentral, new CPointD(header.BoundingBoxXmax, header.BoundingBoxYmax));
                boxCentro = new RectangleF(min.X, min.Y, max.X - min.X, max.Y - min.Y);
                // Colours are built after every dose is known, because each hue depends on the
                // dose's rank.
                BuildTableColor();
                InfoMap.CountShapes = shapesGps.Count;
            }
            catch
            {
                shapesGps.Clear();
                shapesCentro.Clear();
                boxesGps.Clear();
                shapeDosis.Clear();
                InfoMap = new InfoShpApp();
            }
        }

        /// <summary>The whole map, fitted to the image.</summary>
        public static void DrawPolygonsGrfLight()
        {
            // The larger side of the map fills 90% of the image, and Max(1f) avoids dividing by
            // zero for a flat box. A 1000 x 500 m map in 253 x 264 gives min(0.253, 0.528) * 0.9 =
            // 0.228 px/m.
            float scale = Math.Min(SizeImage.Width / Math.Max(1f, boxCentro.Width), SizeImage.Height / Math.Max(1f, boxCentro.Height)) * 0.9f;
            CPointF centre = new CPointF(boxCentro.X + boxCentro.Width / 2, boxCentro.Y + boxCentro.Height / 2);
            // Here there is no rotation and no culling.
            Draw(shapesCentro, centre, 0f, scale, new PointF(SizeImage.Width / 2f, SizeImage.Height / 2f), float.MaxValue);
        }

        /// <summary>The map around the machine (at PositionMachine), heading up.</summary>
        public static void DrawPolygonsGrfLight(CPointF anchor, float grades)
        {
            // The machine is always at the image centre in this view.
            PositionMachine = new Point(SizeImage.Width / 2, SizeImage.Height / 2);
            Draw(shapesGps, anchor, grades, ZoomGrf, PositionMachine, MaxDistanceToDraw);
            if (MaquinaShow)
            {
                // A ring around the machine's pixel, which itself keeps the map's colour.
                Grf.DrawEllipse(Pens.Black, PositionMachine.X - 5, PositionMachine.Y - 5, 10, 10);
            }
        }

        /// <summary>The dose drawn in the colour nearest argb, or DosisNoColor where no shape is.</summary>
        public static float GetDosisFromColorV2(int argb)
        {
            Color pixel = Color.FromArgb(argb);
            float result = DosisNoColor;
            // A colour must lie within a squared RGB distance below 432 of the pixel. Off by 12 on
            // every channel is exactly 432 and gives DosisNoColor.
            int best = 3 * 12 * 12;
            for (int i = 0; i < tableColor.Count; i++)
            {
                // The pixel shows the fill over the background, so the comparison is against the
                // blended colour, not the raw one.
                Color c = Blend(tableColor[i]);
                int dr = c.R - pixel.R, dg = c.G - pixel.G, db = c.B - pixel.B;
                int d = dr * dr + dg * dg + db * db;
                if (d < best)
                {
                    best = d;
                    result = tableDosis[i];
                }
            }
            return result;
        }

        private static void Draw(List<CPointF[][]> shapes, CPointF centre, float grades, float scale, PointF origin, float maxDistance)
        {
            Grf.Clear(ColorFondo);
            double rad = grades * Math.PI / 180.0;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            for (int s = 0; s < shapes.Count; s++)
            {
                // Culling uses boxesGps, whose indices and coordinates match shapesGps only.
                if (maxDistance < float.MaxValue && DistanceToBox(boxesGps[s], centre) > maxDistance)
                {
                    continue;
                }
                // With Alternate fill, inner rings (holes) are left unfilled.
                using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                {
                    foreach (CPointF[] ring in shapes[s])
                    {
                        PointF[] pts = new PointF[ring.Length];
                        for (int i = 0; i < ring.Length; i++)
                        {
                            float dx = ring[i].X - centre.X, dy = ring[i].Y - centre.Y;
                            // The point is rotated by grades about centre and scaled. Y is
                            // subtracted because image Y grows downward.
                            pts[i] = new PointF(origin.X + (dx * cos - dy * sin) * scale, origin.Y - (dx * sin + dy * cos) * scale);
                        }
                        // AddPolygon needs at least 3 points; shorter rings are left out.
                        if (pts.Length >= 3)
                        {
                            path.AddPolygon(pts);
                        }
                    }
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(Alfa * 255), tableColor[shapeDosis[s]])))
                    {
                        Grf.FillPath(brush, path);
                    }
                }
            }
        }

        private static float DistanceToBox(RectangleF box, CPointF p)
        {
            float dx = Math.Max(0, Math.Max(box.Left - p.X, p.X - box.Right));
            float dy = Math.Max(0, Math.Max(box.Top - p.Y, p.Y - box.Bottom));
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        // A colour per dose, from blue (lowest) to red (highest), around the hue circle.
        private static void BuildTableColor()
        {
            List<float> sorted = new List<float>(tableDosis);
            sorted.Sort();
            tableColor.Clear();
            foreach (float dosis in tableDosis)
            {
                int index = sorted.IndexOf(dosis);
                // Hue runs from 240 (blue) for the lowest dose to 0 (red) for the highest; a
                // single dose gets 120 (green). Three doses give 240, 120 and 0.
                float hue = sorted.Count > 1 ? 240f * (1f - index / (float)(sorted.Count - 1)) : 120f;
                tableColor.Add(FromHue(hue));
            }
        }

        private static Color FromHue(float hue)
        {
            // Full saturation and value. Hues here stay in 0..240, so the last branch covers
            // 180..240. For example, 240 gives x = 0, which is pure blue.
            float x = 1f - Math.Abs(hue / 60f % 2f - 1f);
            float r = 0, g = 0, b = 0;
            if (hue < 60) { r = 1; g = x; }
            else if (hue < 120) { r = x; g = 1; }
            else if (hue < 180) { g = 1; b = x; }
            else { g = x; b = 1; }
            return Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
        }

        // The colour as it shows over the background with the map's transparency.
        private static Color Blend(Color c)
        {
            // Red at 0.6 over LightGray (211,211,211) gives (237, 84, 84).
            return Color.FromArgb((int)(c.R * Alfa + ColorFondo.R * (1 - Alfa)), (int)(c.G * Alfa + ColorFondo.G * (1 - Alfa)),
                (int)(c.B * Alfa + ColorFondo.B * (1 - Alfa)));
        }
    }
}
