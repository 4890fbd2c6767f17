using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using TypesPoint;
using _GeometryWelvobex;
using _OpenGL;

namespace _Banderas
{
    /// <summary>
    /// Flags marked in the field (local metres), saved with the job one per line "X;Y" and drawn
    /// standing up on the map: base, mast and pennant.
    /// </summary>
    public static class Bandera
    {
        /// <summary>Extension of the job's flag file in PathWorks.</summary>
        public const string ExtensionFile = ".BAN";
        /// <summary>Height of the mast (m) at FactorScale 1.</summary>
        private const float SizeFlag = 30f;

        public static string PathWorks = string.Empty;
        public static float FactorScale = 0.1f;
        public static float AlfaBanderin = 0.7f, AlfaBase = 0.7f, AlfaMastil = 0.7f;
        public static Color ColorBanderin = Color.Red, ColorMastil = Color.Black, ColorBase = Color.Brown;

        internal static List<CPointF> listBanderas = new List<CPointF>();

        public static void SumarBandera(CPointF point)
        {
            listBanderas.Add(point);
        }

        public static void ClearListBanderas()
        {
            listBanderas.Clear();
        }

        /// <summary>A new job starts with no flags and an empty flag file.</summary>
        public static void CreateNewWork(string file)
        {
            listBanderas.Clear();
            SaveToFile1(file);
        }

        public static void SaveToFile1(string file)
        {
            try
            {
                using (StreamWriter escribe = new StreamWriter(PathWorks + "\\" + file + ExtensionFile, false))
                {
                    foreach (CPointF p in listBanderas)
                    {
                        escribe.WriteLine(p.X.ToString("R", CultureInfo.InvariantCulture) + ";" + p.Y.ToString("R", CultureInfo.InvariantCulture));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>The job's flags; a missing file gives none.</summary>
        public static void LoadFromFile1(string file)
        {
            listBanderas.Clear();
            try
            {
                foreach (string line in File.ReadAllLines(PathWorks + "\\" + file + ExtensionFile))
                {
                    string[] xy = line.Split(';');
                    if (xy.Length == 2)
                    {
                        listBanderas.Add(new CPointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>The mast points along the heading (grades), which the camera shows as up.</summary>
        public static void DrawFlag(float grades)
        {
            float rad = (float)(grades * Math.PI / 180.0);
            float right = rad + (float)(Math.PI / 2);
            float size = SizeFlag * FactorScale;
            foreach (CPointF p in listBanderas)
            {
                CPointF top = GeometryGua.GetNewPointOrgRadLong(p, rad, size);
                CPointF mid = GeometryGua.GetNewPointOrgRadLong(p, rad, size * 0.6f);
                OpenGl.DibujarPoligono(new CPointF[] { GeometryGua.GetNewPointOrgRadLong(p, right, -size * 0.2f),
                    GeometryGua.GetNewPointOrgRadLong(p, right, size * 0.2f), GeometryGua.GetNewPointOrgRadLong(p, rad, size * 0.1f) },
                    ColorBase, AlfaBase);
                OpenGl.DibujarPoligono(new CPointF[] { p, GeometryGua.GetNewPointOrgRadLong(p, right, size * 0.04f),
                    top, GeometryGua.GetNewPointOrgRadLong(top, right, size * 0.04f) }, ColorMastil, AlfaMastil);
                OpenGl.DibujarPoligono(new CPointF[] { top, mid, GeometryGua.GetNewPointOrgRadLong(GeometryGua.GetNewPointOrgRadLong(p, rad, size * 0.8f), right, size * 0.4f) },
                    ColorBanderin, AlfaBanderin);
            }
        }
    }
}
