using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TypesPoint;

namespace _AreaPerimetral
{
    /// <summary>
    /// Perimeter view: records the machine's positions (local metres) while the field edge is
    /// driven, and shows the track as a strip AnchoLabor wide in ColorLine (opaque: the device
    /// ignored alpha), ZoomGeneral pixels per metre, with the machine at PositionMachine. It shows
    /// the area enclosed by the track (Hectareas), the length driven (Distancia, metres) and the
    /// number of points.
    /// </summary>
    public class AreaPerimetralFP : UserControl
    {
        public double AnchoLabor { get; set; }
        public Color DatosColor { get; set; }
        public Font DatosFont { get; set; }
        public Color PuntosColor { get; set; }
        public Font PuntosFont { get; set; }
        public int DistanciaY { get; set; }
        public int HectareasY { get; set; }
        public int PuntosX { get; set; }
        public int PuntosY { get; set; }
        public Point PositionMachine { get; set; }
        public double Hectareas { get; set; }
        public double Distancia { get; set; }
        public float Grades { get; set; }

        Color mColorLine = Color.Green;
        public Color ColorLine
        {
            get { return mColorLine; }
            set { mColorLine = value; Invalidate(); }
        }

        double mZoomGeneral = 1;
        public double ZoomGeneral
        {
            get { return mZoomGeneral; }
            set { mZoomGeneral = value; Invalidate(); }
        }

        List<CPointF> mPoints = new List<CPointF>();

        public AreaPerimetralFP()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            DatosColor = Color.Black;
            DatosFont = new Font("Segoe UI", 14F, FontStyle.Bold);
            PuntosColor = Color.LightGray;
            PuntosFont = new Font("Segoe UI", 8F);
        }

        public void Reset()
        {
            mPoints.Clear();
            Hectareas = 0;
            Distancia = 0;
            Invalidate();
        }

        /// <summary>
        /// Adds the machine's position and heading (degrees) and recomputes length and area.
        /// </summary>
        public void UpdateInfo(CPointF position, float grades)
        {
            if (mPoints.Count > 0)
            {
                CPointF last = mPoints[mPoints.Count - 1];
                Distancia += Math.Sqrt((position.X - last.X) * (position.X - last.X) + (position.Y - last.Y) * (position.Y - last.Y));
            }

            mPoints.Add(position);
            Grades = grades;

            // Shoelace formula over the track closed back to its first point.
            double area = 0;
            for (int cnt = 0; cnt < mPoints.Count; cnt++)
            {
                CPointF a = mPoints[cnt];
                CPointF b = mPoints[(cnt + 1) % mPoints.Count];
                area += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            Hectareas = Math.Abs(area) / 2 / 10000;

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.Clear(BackColor);

            if (mPoints.Count > 0)
            {
                CPointF current = mPoints[mPoints.Count - 1];
                PointF[] track = new PointF[mPoints.Count];

                for (int cnt = 0; cnt < mPoints.Count; cnt++)
                {
                    track[cnt] = new PointF((float)(PositionMachine.X + (mPoints[cnt].X - current.X) * mZoomGeneral),
                                            (float)(PositionMachine.Y - (mPoints[cnt].Y - current.Y) * mZoomGeneral));
                }

                if (track.Length > 1)
                {
                    using (Pen pen = new Pen(Color.FromArgb(255, mColorLine), (float)Math.Max(1, AnchoLabor * mZoomGeneral)))
                    {
                        g.DrawLines(pen, track);
                    }
                }

                // The machine: a triangle pointing along the heading (degrees from north, clockwise).
                GraphicsState state = g.Save();
                g.TranslateTransform(PositionMachine.X, PositionMachine.Y);
                g.RotateTransform(Grades);
                g.FillPolygon(Brushes.Red, new PointF[] { new PointF(0, -6), new PointF(4, 4), new PointF(-4, 4) });
                g.Restore(state);
            }

            using (SolidBrush brush = new SolidBrush(DatosColor))
            {
                DrawCentred(g, Hectareas.ToString("0.00") + " ha", DatosFont, brush, HectareasY);
                DrawCentred(g, Distancia.ToString("0") + " m", DatosFont, brush, DistanciaY);
            }

            using (SolidBrush brush = new SolidBrush(PuntosColor))
            {
                g.DrawString(mPoints.Count.ToString(), PuntosFont, brush, PuntosX, PuntosY);
            }

            base.OnPaint(e);
        }

        void DrawCentred(Graphics g, string text, Font font, Brush brush, int y)
        {
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, brush, (Width - size.Width) / 2, y);
        }
    }
}
