using System;
using TypesPoint;

namespace _GeometryWelvobex
{
    /// <summary>
    /// Plane geometry in local metres. Angles are compass azimuths in radians, clockwise from
    /// north (+Y): a point len away along rad is (X + len*sin rad, Y + len*cos rad).
    /// </summary>
    public static class GeometryGua
    {
        private const float DosPi = (float)(2 * Math.PI);

        public static CPointF GetNewPointOrgRadLong(CPointF org, float rad, float len)
        {
            return new CPointF(org.X + len * (float)Math.Sin(rad), org.Y + len * (float)Math.Cos(rad));
        }

        public static float GetDistanceTwoAbsPointF(CPointF a, CPointF b)
        {
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        public static float DistanceTwoPointF(CPointF a, CPointF b)
        {
            return GetDistanceTwoAbsPointF(a, b);
        }

        public static float ConvertRadToGrades(float rad)
        {
            return (float)(rad * 180.0 / Math.PI);
        }

        /// <summary>Degrees to radians in [0, 2 pi).</summary>
        public static float ConvertGradesToRadFull(float grades)
        {
            return ToRad360((float)(grades * Math.PI / 180.0));
        }

        /// <summary>Azimuth of b seen from a, in [0, 2 pi).</summary>
        public static float GetRadianFromTwoPoint(CPointF a, CPointF b)
        {
            return ToRad360((float)Math.Atan2(b.X - a.X, b.Y - a.Y));
        }

        /// <summary>cur - prev wrapped to (-pi, pi].</summary>
        public static float GetDeltaRadFromTwoAngle(float cur, float prev)
        {
            double d = Math.IEEERemainder(cur - prev, 2 * Math.PI);
            if (d <= -Math.PI)
            {
                d += 2 * Math.PI;
            }
            return (float)d;
        }

        /// <summary>Shifts v into buf and returns the mean of the first count values.</summary>
        public static float AverageStdFloat(float[] buf, int count, float v)
        {
            count = Shift(buf, count, v);
            float sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += buf[i];
            }
            return sum / count;
        }

        /// <summary>
        /// True when the heading of the last segment of the path differs from that of the first
        /// by more than grades (0..180); false with fewer than 3 points.
        /// </summary>
        public static bool GetChangeGradeformArrayV1(CPointF[] path, float grades)
        {
            if (path == null || path.Length < 3)
            {
                return false;
            }
            float first = GetRadianFromTwoPoint(path[0], path[1]);
            float last = GetRadianFromTwoPoint(path[path.Length - 2], path[path.Length - 1]);
            return Math.Abs(ConvertRadToGrades(GetDeltaRadFromTwoAngle(last, first))) > grades;
        }

        public static void GetFourPointBoundAndCenterFromArray(CPointF[] p, ref CPointF minMin, ref CPointF maxMin,
            ref CPointF maxMax, ref CPointF minMax, ref CPointF center)
        {
            if (p.Length == 0)
            {
                return;
            }
            float xMin = p[0].X, xMax = p[0].X, yMin = p[0].Y, yMax = p[0].Y;
            for (int i = 1; i < p.Length; i++)
            {
                xMin = Math.Min(xMin, p[i].X);
                xMax = Math.Max(xMax, p[i].X);
                yMin = Math.Min(yMin, p[i].Y);
                yMax = Math.Max(yMax, p[i].Y);
            }
            minMin = new CPointF(xMin, yMin);
            maxMin = new CPointF(xMax, yMin);
            maxMax = new CPointF(xMax, yMax);
            minMax = new CPointF(xMin, yMax);
            center = new CPointF((xMin + xMax) / 2f, (yMin + yMax) / 2f);
        }

        /// <summary>Area in m2 of a triangle strip: the sum of triangles (i, i+1, i+2).</summary>
        public static float PolygonAreaByTriangule(CPointF[] strip)
        {
            double area = 0;
            for (int i = 0; i + 2 < strip.Length; i++)
            {
                area += Math.Abs((strip[i + 1].X - strip[i].X) * (double)(strip[i + 2].Y - strip[i].Y)
                    - (strip[i + 2].X - strip[i].X) * (double)(strip[i + 1].Y - strip[i].Y)) / 2.0;
            }
            return (float)area;
        }

        /// <summary>Even-odd ray casting; ring is the closed outline (last joins first).</summary>
        public static bool IsPointInPolygonV1(CPointF p, CPointF[] ring)
        {
            bool inside = false;
            for (int i = 0, j = ring.Length - 1; i < ring.Length; j = i++)
            {
                if ((ring[i].Y > p.Y) != (ring[j].Y > p.Y) &&
                    p.X < (ring[j].X - ring[i].X) * (p.Y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        private static float ToRad360(float rad)
        {
            rad = (float)Math.IEEERemainder(rad, 2 * Math.PI);
            if (rad < 0)
            {
                rad += DosPi;
            }
            return rad >= DosPi ? 0 : rad;
        }

        // Shifts v in at slot 0 and returns count clamped to 1..buf.Length.
        private static int Shift(float[] buf, int count, float v)
        {
            Array.Copy(buf, 0, buf, 1, buf.Length - 1);
            buf[0] = v;
            return Math.Max(1, Math.Min(count, buf.Length));
        }

        public static class Angle
        {
            /// <summary>Shifts v into buf and returns the circular mean of the first count values in [0, 2 pi).</summary>
            public static float AverageRadian360(float[] buf, int count, float v)
            {
                count = Shift(buf, count, v);
                double s = 0, c = 0;
                for (int i = 0; i < count; i++)
                {
                    s += Math.Sin(buf[i]);
                    c += Math.Cos(buf[i]);
                }
                return ToRad360((float)Math.Atan2(s, c));
            }
        }

        /// <summary>Segment intersection by orientations, as on GeeksforGeeks, collinear cases included.</summary>
        public static class GeetsForGeeks
        {
            public static bool doIntersect(CPointF p1, CPointF q1, CPointF p2, CPointF q2)
            {
                int o1 = orientation(p1, q1, p2);
                int o2 = orientation(p1, q1, q2);
                int o3 = orientation(p2, q2, p1);
                int o4 = orientation(p2, q2, q1);
                if (o1 != o2 && o3 != o4)
                {
                    return true;
                }
                return (o1 == 0 && onSegment(p1, p2, q1)) || (o2 == 0 && onSegment(p1, q2, q1))
                    || (o3 == 0 && onSegment(p2, p1, q2)) || (o4 == 0 && onSegment(p2, q1, q2));
            }

            private static bool onSegment(CPointF p, CPointF q, CPointF r)
            {
                return q.X <= Math.Max(p.X, r.X) && q.X >= Math.Min(p.X, r.X)
                    && q.Y <= Math.Max(p.Y, r.Y) && q.Y >= Math.Min(p.Y, r.Y);
            }

            private static int orientation(CPointF p, CPointF q, CPointF r)
            {
                double val = (q.Y - p.Y) * (double)(r.X - q.X) - (q.X - p.X) * (double)(r.Y - q.Y);
                if (val == 0)
                {
                    return 0;
                }
                return val > 0 ? 1 : 2;
            }
        }
    }
}
