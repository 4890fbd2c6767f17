using System;
using System.Drawing;
using System.Windows.Forms;
using _CargarNum;
using _GetStringIdioma;

namespace _TeclaConfIbTd
{
    /// <summary>
    /// Setting tile of the touch screen (190x116): two title lines, the value (Dato) and its unit.
    /// With Idioma -1 the titles and the unit show their Text; with a language, each one whose
    /// Num is 0 or more shows that text of the language table. A Y below 0 hides its line.
    /// </summary>
    public class TeclaConfIbTd : UserControl
    {
        private string dato = "";
        private Color datoColor = Color.Black;
        private Color title0Color = Color.White;
        private Color title1Color = Color.White;
        private Color unitColor = Color.Black;
        private Font datoFont = new Font("Arial", 28F, FontStyle.Bold);
        private Font title0Font = new Font("Arial", 12F, FontStyle.Bold);
        private Font title1Font = new Font("Arial", 12F, FontStyle.Bold);
        private Font unitFont = new Font("Arial", 14F, FontStyle.Bold);
        private int datoY = 55;
        private int title0Y = 5;
        private int title1Y = 25;
        private int unitY = 72;
        private int idioma = -1;
        private Image imageBack0;
        private int margenDatoUnit = 1;
        private int title0Num = -1;
        private int title1Num = -1;
        private int unitNum = -1;
        private string title0Text = "";
        private string title1Text = "";
        private string unitText = "";
        private bool title1Enabled = true;

        public TeclaConfIbTd()
        {
            // All drawing is done in OnPaint into a double buffer, so the tile does not flicker
            // while its properties change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(190, 116);
        }

        /// <summary>
        /// A null value becomes empty, so measuring and drawing always get a string.
        /// </summary>
        public string Dato { get { return dato; } set { dato = value == null ? "" : value; Invalidate(); } }
        public Color DatoColor { get { return datoColor; } set { datoColor = value; Invalidate(); } }
        public Color Title0Color { get { return title0Color; } set { title0Color = value; Invalidate(); } }
        public Color Title1Color { get { return title1Color; } set { title1Color = value; Invalidate(); } }
        public Color UnitColor { get { return unitColor; } set { unitColor = value; Invalidate(); } }
        public Font DatoFont { get { return datoFont; } set { datoFont = value; Invalidate(); } }
        public Font Title0Font { get { return title0Font; } set { title0Font = value; Invalidate(); } }
        public Font Title1Font { get { return title1Font; } set { title1Font = value; Invalidate(); } }
        public Font UnitFont { get { return unitFont; } set { unitFont = value; Invalidate(); } }
        public int DatoY { get { return datoY; } set { datoY = value; Invalidate(); } }
        public int Title0Y { get { return title0Y; } set { title0Y = value; Invalidate(); } }
        public int Title1Y { get { return title1Y; } set { title1Y = value; Invalidate(); } }
        public int UnitY { get { return unitY; } set { unitY = value; Invalidate(); } }
        public int Idioma { get { return idioma; } set { idioma = value; Invalidate(); } }
        public Image ImageBack0 { get { return imageBack0; } set { imageBack0 = value; Invalidate(); } }
        public int MargenDatoUnit { get { return margenDatoUnit; } set { margenDatoUnit = value; Invalidate(); } }
        public int Title0Num { get { return title0Num; } set { title0Num = value; Invalidate(); } }
        public int Title1Num { get { return title1Num; } set { title1Num = value; Invalidate(); } }
        public int UnitNum { get { return unitNum; } set { unitNum = value; Invalidate(); } }
        public string Title0Text { get { return title0Text; } set { title0Text = value; Invalidate(); } }
        public string Title1Text { get { return title1Text; } set { title1Text = value; Invalidate(); } }
        public string UnitText { get { return unitText; } set { unitText = value; Invalidate(); } }
        public bool Title1Enabled { get { return title1Enabled; } set { title1Enabled = value; Invalidate(); } }

        /// <summary>Text of a title or unit line in the tile's language.</summary>
        private string GetText(int num, string text)
        {
            // Both are needed: with Idioma -1 the Text is shown even if Num is set, and a Num
            // below 0 shows the Text in any language.
            if (idioma >= 0 && num >= 0)
            {
                return GetStringIdioma.GetString(idioma, num);
            }
            return text;
        }

        /// <summary>
        /// Asks for a number on the keypad, starting from currentValue. On OK the typed text
        /// becomes Dato and the result is true; the caller parses Dato.
        /// </summary>
        public bool EditNumber(string title, string currentValue)
        {
            using (CargarNum teclado = new CargarNum(title, currentValue))
            {
                // This blocks until the keypad closes.
                teclado.ShowDialog();
                if (teclado.Resu)
                {
                    // Only OK changes Dato, and setting it repaints the tile; Cancel leaves the
                    // value as it was.
                    Dato = teclado.ResuValue;
                    return true;
                }
            }
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (imageBack0 != null)
            {
                // The background is stretched to the whole client area.
                g.DrawImage(imageBack0, ClientRectangle);
            }
            DrawCentered(g, GetText(title0Num, title0Text), title0Font, title0Color, title0Y);
            if (title1Enabled)
            {
                DrawCentered(g, GetText(title1Num, title1Text), title1Font, title1Color, title1Y);
            }
            // The value and its unit are centred together, MargenDatoUnit pixels apart.
            string unit = unitY < 0 ? "" : GetText(unitNum, unitText);
            float datoWidth = g.MeasureString(dato, datoFont).Width;
            // The margin counts only when a unit is shown. With Width 190, value 80 and unit 30, x
            // = (190 - 80 - 31) / 2 = 39.5 and the unit starts at 120.5.
            float unitWidth = unit.Length > 0 ? g.MeasureString(unit, unitFont).Width + margenDatoUnit : 0;
            float x = (Width - datoWidth - unitWidth) / 2;
            // A negative DatoY hides the value, but its width still counts in the centring, so the
            // unit stays in its place.
            if (datoY >= 0)
            {
                using (SolidBrush brush = new SolidBrush(datoColor))
                {
                    g.DrawString(dato, datoFont, brush, x, datoY);
                }
            }
            if (unit.Length > 0)
            {
                using (SolidBrush brush = new SolidBrush(unitColor))
                {
                    g.DrawString(unit, unitFont, brush, x + datoWidth + margenDatoUnit, unitY);
                }
            }
            // The base call raises Paint after the tile is drawn, so Paint handlers draw on top.
            base.OnPaint(e);
        }

        private void DrawCentered(Graphics g, string text, Font font, Color color, int y)
        {
            // A negative Y or an empty text draws nothing, which is how a line is hidden.
            if (y < 0 || string.IsNullOrEmpty(text))
            {
                return;
            }
            float width = g.MeasureString(text, font).Width;
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.DrawString(text, font, brush, (Width - width) / 2, y);
            }
        }
    }
}
