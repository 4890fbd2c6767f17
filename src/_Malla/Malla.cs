using System;
using System.Collections.Generic;
using System.Drawing;
using TypesPoint;
using _OpenGL;

namespace _Malla
{
    /// <summary>
    /// The background grid of the map: lines every SizeSquare metres over a square of SizeMalla
    /// metres around the machine, moved when the machine nears its edge.
    /// </summary>
    public static class Malla
    {
        public static int SizeMalla = 550;
        public static float SizeSquare = 15;
        public static Color ColorLine = Color.Black;
        public static float AlfaLine = 0.3f;
        /// <summary>The grid moves when the machine is this fraction of SizeMalla from its centre.</summary>
        public static float FactorCheckDistance = 0.3f;

        private static CPointF centre;
        private static bool valid;
        private static List<CPointF[]> lines = new List<CPointF[]>();

        /// <summary>Centres the grid on the point if forced or if the machine is far from its centre.</summary>
        public static void CheckPoint(CPointF point, bool force)
        {
            if (!force && valid && Math.Abs(point.X - centre.X) < SizeMalla * FactorCheckDistance
                && Math.Abs(point.Y - centre.Y) < SizeMalla * FactorCheckDistance)
            {
                return;
            }
            if (SizeSquare <= 0)
            {
                return;
            }
            // On whole squares, so the lines stay put when the grid moves.
            centre = new CPointF((float)Math.Round(point.X / SizeSquare) * SizeSquare, (float)Math.Round(point.Y / SizeSquare) * SizeSquare);
            valid = true;
            lines.Clear();
            float half = SizeMalla / 2f;
            float width = SizeSquare / 50f;
            int count = (int)(half / SizeSquare);
            for (int i = -count; i <= count; i++)
            {
                float x = centre.X + i * SizeSquare;
                float y = centre.Y + i * SizeSquare;
                lines.Add(new CPointF[] { new CPointF(x - width, centre.Y - half), new CPointF(x + width, centre.Y - half),
                    new CPointF(x - width, centre.Y + half), new CPointF(x + width, centre.Y + half) });
                lines.Add(new CPointF[] { new CPointF(centre.X - half, y - width), new CPointF(centre.X - half, y + width),
                    new CPointF(centre.X + half, y - width), new CPointF(centre.X + half, y + width) });
            }
        }

        public static void Draw()
        {
            foreach (CPointF[] line in lines)
            {
                OpenGl.DibujarPoligono(line, ColorLine, AlfaLine);
            }
        }
    }
}
