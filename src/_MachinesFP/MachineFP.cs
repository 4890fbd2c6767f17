using System;
using System.Collections.Generic;
using System.Drawing;
using TypesPoint;
using _GeometryWelvobex;
using _OpenGL;

namespace _MachinesFP
{
    /// <summary>
    /// The machine on the map: the tractor ahead of the implement point, a triangle showing the
    /// direction of travel, and the boom across the work width, in sections when they are used.
    /// </summary>
    public static class MachineFP
    {
        private const float LengthTractor = 4f, WidthTractor = 2.5f, DepthBar = 0.6f;

        public static float AnchoLabor;
        public static float AlfaTractor = 1f, AlfaTriangle = 1f, AlfaBar = 1f;
        public static Color ColorTractor = Color.Yellow, ColorTriangle = Color.Yellow, ColorBarA = Color.Yellow, ColorBarB = Color.Transparent;
        public static int SectionsCount;
        public static bool SectionsToUse;

        // Left edge of each section from the left end of the boom, and the boom's end.
        private static List<float> sectionsStart = new List<float>();
        private static float lengthBar;

        /// <summary>The first SectionsCount lengths, laid from the left end of the boom.</summary>
        public static void SectionsUpdateLists(float[] lengths)
        {
            sectionsStart.Clear();
            lengthBar = 0;
            for (int i = 0; i < SectionsCount && i < lengths.Length; i++)
            {
                sectionsStart.Add(lengthBar);
                lengthBar += lengths[i];
            }
        }

        /// <summary>At (x, y) with the machine's heading grades; the triangle points along gradesTravel.</summary>
        public static void DrawMachine(float x, float y, float grades, float gradesTravel)
        {
            CPointF p = new CPointF(x, y);
            float rad = (float)(grades * Math.PI / 180.0);
            float right = rad + (float)(Math.PI / 2);
            CPointF front = GeometryGua.GetNewPointOrgRadLong(p, rad, LengthTractor);
            OpenGl.DibujarPoligono(new CPointF[] { GeometryGua.GetNewPointOrgRadLong(p, right, -WidthTractor / 2), GeometryGua.GetNewPointOrgRadLong(p, right, WidthTractor / 2),
                GeometryGua.GetNewPointOrgRadLong(front, right, -WidthTractor / 2), GeometryGua.GetNewPointOrgRadLong(front, right, WidthTractor / 2) }, ColorTractor, AlfaTractor);

            float radTravel = (float)(gradesTravel * Math.PI / 180.0);
            CPointF centre = GeometryGua.GetNewPointOrgRadLong(p, rad, LengthTractor / 2);
            OpenGl.DibujarPoligono(new CPointF[] { GeometryGua.GetNewPointOrgRadLong(centre, radTravel + (float)(Math.PI / 2), -WidthTractor / 3),
                GeometryGua.GetNewPointOrgRadLong(centre, radTravel + (float)(Math.PI / 2), WidthTractor / 3),
                GeometryGua.GetNewPointOrgRadLong(centre, radTravel, LengthTractor / 3) }, ColorTriangle, AlfaTriangle);

            if (SectionsToUse && sectionsStart.Count > 0 && lengthBar > 0)
            {
                float scale = AnchoLabor > 0 ? AnchoLabor / lengthBar : 1f;
                for (int i = 0; i < sectionsStart.Count; i++)
                {
                    float end = i + 1 < sectionsStart.Count ? sectionsStart[i + 1] : lengthBar;
                    DrawBar(p, rad, (sectionsStart[i] - lengthBar / 2) * scale, (end - lengthBar / 2) * scale, i % 2 == 0 ? ColorBarA : ColorBarB);
                }
            }
            else
            {
                DrawBar(p, rad, -AnchoLabor / 2, AnchoLabor / 2, ColorBarA);
            }
        }

        // The piece of boom from left to right metres across the heading.
        private static void DrawBar(CPointF p, float rad, float left, float right, Color color)
        {
            float side = rad + (float)(Math.PI / 2);
            CPointF back = GeometryGua.GetNewPointOrgRadLong(p, rad, -DepthBar);
            OpenGl.DibujarPoligono(new CPointF[] { GeometryGua.GetNewPointOrgRadLong(back, side, left), GeometryGua.GetNewPointOrgRadLong(p, side, left),
                GeometryGua.GetNewPointOrgRadLong(back, side, right), GeometryGua.GetNewPointOrgRadLong(p, side, right) }, color, AlfaBar);
        }
    }
}
