// Stand-in for the OpenGL ES renderer of the device (namespace _OpenGL, class OpenGl): the map
// view's camera, model view and polygon fill. It keeps the values it is given and draws nothing.
using System.Drawing;
using System.Windows.Forms;
using TypesPoint;

namespace _OpenGL
{
    public static class OpenGl
    {
        public static float OffsetMachineY;
        public static Rectangle Pantalla;
        public static Color ColorFondo;

        public static void OpenGlAux(Control control, Color fondo)
        {
            ColorFondo = fondo;
        }

        public static void EstablecerTamañoPantalla(int x, int y, int width, int height)
        {
            Pantalla = new Rectangle(x, y, width, height);
        }

        public static void MoveCamara(float x, float y, float zoom, double grades)
        {
        }

        public static void OpenModelView()
        {
        }

        public static void CloseModelView()
        {
        }

        /// <summary>The points come in triangle-strip order (L0, R0, L1, R1, ...).</summary>
        public static void DibujarPoligono(CPointF[] pts, Color color, float alfa)
        {
        }
    }
}
