/*
 * Records the ground a machine covers as polygon strips, keeps them in fixed-size arrays, draws
 * them, and saves them to .shp and .shx files. Each new position goes through
 * PointCurrentRelative. While any section is on, BasicProccess decides whether each open Track in
 * ProcessSects.TrackUse gets a new cross line or has its last cross line moved; otherwise
 * PointsVirtual only updates the section points and the virtual corrector.
 * ProcessSects.UpdateSectionsPaint rebuilds the tracks whenever the section bits change, and
 * LoadPolygoneInPorccessToMain moves a finished track into pointsX/pointsY with its bounds, area
 * and index entries. ProccessDiscrinate picks the stored polygons near enough to draw and to test
 * for overlap. All of this state is static and shared, so SectionsUpdateLists must fill the
 * section lists before positions arrive, and a work must be created or loaded before any save
 * writes anything.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CMensajesFP;
using _GeometryWelvobex;
using TypesPoint;

namespace _MapJob
{

    /// <summary>
    /// Every field and method of MapJob itself is static, so the program holds one map at a time.
    /// Only the nested Sects and Track are created as objects.
    /// </summary>
    public class MapJob
    {

        #region Variables

        /// <summary>
        /// Summed area of the tracks still open. It is rebuilt from zero on each UpdateHectares
        /// call.
        /// </summary>
        private static float areaInProcess;
        public static bool MapJobEnableMarkAnticipo = false;

        /// <summary>
        /// Total area, set by UpdateHectares as areaStored plus areaInProcess and zeroed by
        /// ClearHectares. It does not change on its own when points are added.
        /// </summary>
        public static float AreaM2;
        /// <summary>
        /// Area of the strips already moved into the stored arrays. LoadPolygoneInPorccessToMain
        /// adds to it, SetHectares replaces it, and ClearAllLists zeroes it through ClearHectares.
        /// </summary>
        private static float areaStored = 0;
        private static string fileName;
        /// <summary>
        /// Full path without extension: pathWorks, a backslash, then fileName. Each file access
        /// appends ".shp", ".shx" or ".myvl".
        /// </summary>
        private static string filePath = "c:\\";
        private static string pathWorks = "c:\\";
        private static bool enabledRefresh = true;
        private static bool enabledPaintBack = true;


        public static float FactorAjustmentSpeedAngular = 0.74f;


        /// <summary>
        /// Working width times factorOverlap. It stays 0 until the WidthWork or FactorOverlap
        /// setter runs, because neither default is combined at start.
        /// </summary>
        private static float widthWithOverlap;
        /// <summary>
        /// Set when mapping is switched on. The first track rebuild in UpdateSectionsPaint then
        /// skips seeding the new tracks with a cross line, and clears this flag.
        /// </summary>
        private static bool justStarted = false;
        private static bool playMapeo = false;
        private static TypesPoint.CPointD pointReference = new TypesPoint.CPointD(0, 0);
        private static bool fileOpenOk = false;
        /// <summary>
        /// Used by IsOutOfLine: how far the current point must lie from the line through the last
        /// two recorded points before the path counts as bending.
        /// </summary>
        public static float DesDistanceRectToPoint = 0.4F; //Metros
        /// <summary>
        /// Used by IsOverDistanceMinimum. BasicProccess records a new cross line only when this
        /// distance is exceeded and the point is also off the line.
        /// </summary>
        public static float DistanceMinimumTwoPoint = 1; //Metros
        /// <summary>
        /// Used by IsOverDistanceMaximum. Exceeding it records a new cross line even on a straight
        /// path.
        /// </summary>
        public static float DistanceMaximumTwoPoint = 1; //Metros
        /// <summary>
        /// Turn threshold passed to GetChangeGradeformArrayV1 in AddPointsToTracks, and compared in
        /// IsAngleChanged.
        /// </summary>
        public static float DesAngular = 5; //Grados
        public static string ExceptionString;
        public static bool NewDataWasAdded = false;
        public static bool EnableTextsInfo = true;
        public static bool EnableSaveToFile = true;
        public static CPointF PointCentralUtmShape;
        public static ErrorsMap Errors;
        /// <summary>
        /// Once true, AddPointsToTracks stops adding or moving points. It is set near the array
        /// sizes, and only ClearAllLists resets it.
        /// </summary>
        public static bool LimitCapacityReached = false;

        /// <summary>
        /// Header that is written to and read back from the first 100 bytes of the .shp file. Its M
        /// fields carry pointReference, and its XY box gives PointCentralUtmShape.
        /// </summary>
        public static _ShpSupport.MainFileHeader MainFileHeader = new _ShpSupport.MainFileHeader();
        private static System.Collections.Generic.List<string> textLines = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Screen point of the machine. SetWorkRectangle builds its rectangle around it.
        /// </summary>
        private static System.Drawing.Point positionMachine;
        /// <summary>
        /// Screen centre used by DrawAllPolygonesGrf. Setting SizeImage puts it at the middle of
        /// the image.
        /// </summary>
        private static System.Drawing.Point positionMachineOther;
        private static float rotationGrades;
        /// <summary>
        /// Last position that became a cross line in the tracks. The distance and line tests
        /// measure the current point against it.
        /// </summary>
        private static TypesPoint.CPointF pointLast;
        /// <summary>
        /// Position recorded before pointLast. Together with pointLast it defines the line that
        /// IsOutOfLine measures against.
        /// </summary>
        private static TypesPoint.CPointF pointPrevious;
        /// <summary>
        /// Derived in UpdateDiscriminationDistance and compared by ProccessDiscrinate against the
        /// distance from the current point to each polygon's corners and centre.
        /// </summary>
        private static float discriminationDistance; //Este la distancia de discriminacion en medidas graficas
        private static float graphicDelta;
        private static System.Drawing.Point rotatedPoint;
        public static float MaximExtensionField;
        private static System.Drawing.Rectangle workRectangle;
        /// <summary>
        /// Public field and property at once. Writing the field directly skips the
        /// UpdateDiscriminate call that the FactorAjusteDiscriminacion setter makes.
        /// </summary>
        public static float factorAjusteDiscriminacion = 1;
        /// <summary>
        /// How many entries at the front of polygonsActive are valid. Only ProccessDiscrinate sets
        /// it.
        /// </summary>
        private static int polygonsActiveCount = 0;
        public static int ExceptionCounter = 0;


        private static float zoomAllScreen = 1;
        private static Size sizeImage = new System.Drawing.Size(200, 200); //El tamaño de la imagen generada de 200 x 200 por defecto
        static private int typeOfOverlap = 0;
        static private float alfa = 0.6F;
        /// <summary>
        /// When true, ProccessDiscrinate keeps every stored polygon active whatever its distance.
        /// </summary>
        static private bool allScreen = false; //Si es true all screen
        static private bool enableAllScreen = false;
        static private bool referenceToGps = false;
        /// <summary>
        /// Latest machine position, written by the PointCurrentRelative setter before any
        /// processing of that position.
        /// </summary>
        static private CPointF pointCurrent;

        public static int TrajectoryAverageCount = 3;
        private static float[] trajectoryAverageBuffer = new float[6];
        public static int SpAnAverageCount = 3;
        private static float[] speedAngularAverageBuffer = new float[6];

        /// <summary>
        /// With the default width of 20 this gives 24. It only reaches widthWithOverlap when one of
        /// the two setters runs.
        /// </summary>
        private static float factorOverlap = 1.2F;
        private static float widthWork = 20F;
        private static System.Drawing.Color colorFondo = Color.FromArgb(0, 64, 0);
        private static System.Drawing.Color colorNoOverlap = Color.FromArgb(7857585);
        private static System.Drawing.SolidBrush brushGray = new System.Drawing.SolidBrush(Color.Gray);
        private static Font fontInfo = new Font("Calibri", 8, FontStyle.Bold);

        /// <summary>
        /// Created only by the ColorNoOverlap setter, and DrawAllPolygonesGrf fills with it, so
        /// that setter must run before drawing with GDI+.
        /// </summary>
        private static System.Drawing.SolidBrush brushNoOverlap;
        private static System.Drawing.Color colorPolygonInProcess = Color.FromArgb(7857585);
        private static System.Drawing.SolidBrush brushPolygonInProcess;
        private static float zoomGeneral = 1;
        private static bool view3D = false;
        private static float zoomAllScreenStd = 1; //Zoom para que toda al mostrar toda la parcela
        private static float distanceToLast = 0;
        public static bool EnableDrawFlags = false;
        private static bool angleChangeDetected = false;
        public static bool EnableCorrectionSalapado = true;
        /// <summary>
        /// Virtual section corrector shared by the point, overlap and section-state methods. It
        /// receives positions, angle, speeds, section lengths and the in-polygon results for its
        /// special points.
        /// </summary>
        public static VirtualCorrection.VirtualCorrector CorVirPro1 = new VirtualCorrection.VirtualCorrector();
        public static bool SectionsToUse = true;
        public static bool SectionsEnablePaint = false;
        /// <summary>
        /// Optional field boundary. When it has more than 4 points, IsInOtherPolygon treats any
        /// point outside it as already covered.
        /// </summary>
        public static System.Collections.Generic.List<TypesPoint.CPointF> ListPointsHead = new System.Collections.Generic.List<TypesPoint.CPointF>();

        private static float anticipoOnTimerMs = 200; //Distancia para que encienda los sectores
        private static float anticipoOffTimerMs = 200; //distancia par que se apague los sectores por superponerse
        private static float angleCurrent = 0;//Angulo Actual
        private static float anglePrevious = 0; //Anterior
        /// <summary>
        /// TickCount of the previous UpdateSpeeds call. It starts at 0, so the first call divides
        /// by the time since TickCount 0.
        /// </summary>
        private static int lastTickCount;
        public static float SpeedAngularFromMap = 0; //Rads per second 
        public static bool ToUseCurveMachine = false;

        /// <summary>
        /// Three-point buffer reused by DrawAnticipoMarks for each small triangle.
        /// </summary>
        private static TypesPoint.CPointF[] markPoints = new TypesPoint.CPointF[3];
        private static int[] auxIndexes = new int[78];
        /// <summary>
        /// X coordinates of every stored polygon, laid out back to back. pointsY holds the matching
        /// Y values at the same index, and polygonStart/polygonLength say where each polygon lies.
        /// </summary>
        private static float[] pointsX = new float[60000];
        private static float[] pointsY = new float[60000];
        /// <summary>
        /// Index in pointsX where each polygon begins. Entry polygonCount is also filled, as the
        /// start of the next polygon to be stored.
        /// </summary>
        private static int[] polygonStart = new int[2500];
        /// <summary>
        /// Indexes of stored polygons chosen for drawing and overlap tests, newest first, copied
        /// from polygonsActiveWork once that list is complete.
        /// </summary>
        private static int[] polygonsActive = new int[2500];
        private static int[] polygonsActiveWork = new int[2500];
        private static int polygonCount = 0;
        private static System.Collections.Generic.List<TypesPoint.CPointF> pathPoints = new System.Collections.Generic.List<TypesPoint.CPointF>();
        private static float[] auxX = new float[60000];
        private static float[] auxY = new float[60000];
        /// <summary>
        /// Number of points in each stored polygon. The points alternate between the two edges of
        /// the strip.
        /// </summary>
        private static int[] polygonLength = new int[2500];
        /// <summary>
        /// The four bound arrays hold each polygon's box corners: min X/min Y, max X/min Y, max
        /// X/max Y and min X/max Y. polygonCenter holds the middle of that box.
        /// </summary>
        private static TypesPoint.CPointF[] boundMinMin = new TypesPoint.CPointF[2500];
        private static TypesPoint.CPointF[] boundMaxMin = new TypesPoint.CPointF[2500];
        private static TypesPoint.CPointF[] boundMaxMax = new TypesPoint.CPointF[2500];
        private static TypesPoint.CPointF[] boundMinMax = new TypesPoint.CPointF[2500];
        private static TypesPoint.CPointF[] polygonCenter = new TypesPoint.CPointF[2500];
        /// <summary>
        /// Number of valid entries in pointsX/pointsY, which is also where the next stored point
        /// goes.
        /// </summary>
        private static int pointCount = 0;

        #endregion

        /// <summary>
        /// Saves the stored polygons, clears every list and stops mapping. Tracks still open are
        /// dropped by ClearAllLists rather than stored.
        /// </summary>
        public static void CloseMap()
        {
            // Saving happens before the lists are cleared, so the stored polygons are written out
            // first; a save that fails is reported before they are cleared.
            if (!SaveListsToFileV1(true))
            {
                CMensajeOK M = new CMensajeOK("Error al grabar", "No se pudo grabar el trabajo " + fileName);
                M.ShowDialog();
                M.Close();
            }
            ClearAllLists();
            playMapeo = false;
            fileOpenOk = false;
        }

        /// <summary>
        /// Switching on only marks the start. Switching off moves every open track into the stored
        /// arrays, so no strip stays half-open, and clears ThereIsSomeActive so that later
        /// positions go to PointsVirtual.
        /// </summary>
        public static bool PlayMapeo
        {
            get { return playMapeo; }
            set
            {
                playMapeo = value;
                if (playMapeo == true)
                {
                    justStarted = true;
                }
                else
                {
                    for (int a = 0; a < ProcessSects.TrackUse.Count; a++)
                    {
                        // The false argument makes each track's point list clear after storing.
                        // The TrackUse list itself keeps its entries.
                        LoadPolygoneInPorccessToMain(false, a);
                    }
                    ProcessSects.ThereIsSomeActive = false;
                }
            }
        }



        public static CPointD PointReference
        {
            get { return pointReference; }
            set { pointReference = value; }
        }

        public static bool IsFileOpenOk
        {
            get { return fileOpenOk; }
        }

        #region Working Files functions


        /// <summary>
        /// Setting it creates the folder if missing and rebuilds filePath with the current
        /// fileName. Before any work is named, fileName is null and concatenates as empty.
        /// </summary>
        public static string PathWorks
        {
            get { return pathWorks; }
            set
            {
                pathWorks = value;
                if (!Directory.Exists(pathWorks))
                {
                    Directory.CreateDirectory(pathWorks);
                }
                filePath = pathWorks + "\\" + fileName;
            }

        }

        public static bool EnabledRefresh
        {
            get { return enabledRefresh; }
            set { enabledRefresh = value; }
        }

        public static bool EnabledPaintBack
        {
            get { return enabledPaintBack; }
            set { enabledPaintBack = value; }
        }





        public static string FileName
        {
            get { return fileName; }
        }

        public static float ZoomAllScreen
        {
            get { return zoomAllScreen; }
        }

        /// <summary>
        /// Changing the image size also re-centres PositionMachineOther. For example, 200x200 puts
        /// it at (100,100).
        /// </summary>
        public static Size SizeImage
        {
            get { return sizeImage; }
            set
            {
                sizeImage = value;
                PositionMachineOther = new System.Drawing.Point(sizeImage.Width / 2, sizeImage.Height / 2);
            }
        }

        public static int DiscrPolygonActives
        {
            get { return polygonsActiveCount; }
        }

        public static int DiscrPolygonAll
        {
            get { return polygonCount; }
        }

        public static bool CreateMiniMapBmp(int Ancho, int ALto)
        {
            return true;
        }

        /// <summary>
        /// Discriminacion visual que se realiza a los poligonos
        /// </summary>
        public static float FactorAjusteDiscriminacion
        {
            get { return factorAjusteDiscriminacion; }
            set
            {
                factorAjusteDiscriminacion = value;
                UpdateDiscriminate();
            }
        }


        public static int TypeOfZolapamiento
        {
            get { return typeOfOverlap; }
            set { typeOfOverlap = value; }
        }

        public static float Alfa
        {
            get { return alfa; }
            set { alfa = value; }
        }

        public static bool EnableAllScreen
        {
            get { return enableAllScreen; }
            set
            {
                enableAllScreen = value;
                allScreen = value;
            }
        }

        public static bool ToReferenceToGps
        {
            get { return referenceToGps; }
            set
            {
                referenceToGps = value;

            }
        }

        public static Point PositionMachine
        {
            get { return positionMachine; }
            set
            {
                positionMachine = value;

            }
        }

        public static Point PositionMachineOther
        {
            get { return positionMachineOther; }
            set
            {
                positionMachineOther = value;

            }
        }

        /// <summary>
        /// Recomputes widthWithOverlap but not the discrimination distance. That is refreshed at
        /// the next UpdateDiscriminate or polygon store.
        /// </summary>
        public static float FactorOverlap
        {
            get { return factorOverlap; }
            set
            {
                factorOverlap = value;
                widthWithOverlap = widthWork * factorOverlap;
            }
        }

        /// <summary>
        /// Sets the working width, the width with overlap, and the active polygon list. For
        /// example, 20 with factor 1.2 gives 24.
        /// </summary>
        public static float WidthWork
        {
            get { return widthWork; }
            set
            {
                widthWork = value;
                widthWithOverlap = widthWork * factorOverlap;
                UpdateDiscriminate();
            }
        }

        public static System.Drawing.Color ColorFondo
        {
            get { return colorFondo; }
            set
            {
                colorFondo = value;

            }
        }

        /// <summary>
        /// Replacing the colour also creates a new brush for DrawAllPolygonesGrf.
        /// </summary>
        public static System.Drawing.Color ColorNoOverlap
        {
            get { return colorNoOverlap; }
            set
            {
                colorNoOverlap = value;
                brushNoOverlap = new SolidBrush(colorNoOverlap);
            }
        }

        public static System.Drawing.Color ColorPolygonInProcess
        {
            get { return colorPolygonInProcess; }
            set
            {
                colorPolygonInProcess = value;
                brushPolygonInProcess = new SolidBrush(colorPolygonInProcess);

            }
        }

        /// <summary>
        /// Zoom feeds UpdateDiscriminationDistance, so a larger zoom widens the radius in which
        /// stored polygons stay active.
        /// </summary>
        public static float ZoomGeneral
        {
            get { return zoomGeneral; }
            set
            {
                zoomGeneral = value;

                UpdateDiscriminate();
            }
        }

        public static bool View3D
        {
            get { return view3D; }
            set
            {
                view3D = value;
            }
        }

        public static float ZoomAllScreenStd
        {
            get { return zoomAllScreenStd; }
        }

        #endregion


        /// <summary>
        /// Corrige los dos ultimos puntos del track cuando se cruzan
        /// </summary>
        static void FixCrossedPoints(int Sec)
        {
            int Count1 = ProcessSects.TrackUse[Sec].Points.Count;
            if (Count1 > 3)
            {
                if (GeometryGua.GeetsForGeeks.doIntersect(ProcessSects.TrackUse[Sec].Points[Count1 - 4],
                    ProcessSects.TrackUse[Sec].Points[Count1 - 3], ProcessSects.TrackUse[Sec].Points[Count1 - 2], ProcessSects.TrackUse[Sec].Points[Count1 - 1]))
                {
                    float D4 = GeometryGua.GetDistanceTwoAbsPointF(ProcessSects.TrackUse[Sec].Points[Count1 - 4], ProcessSects.TrackUse[Sec].Points[Count1 - 2]);
                    float D31 = GeometryGua.GetDistanceTwoAbsPointF(ProcessSects.TrackUse[Sec].Points[Count1 - 3], ProcessSects.TrackUse[Sec].Points[Count1 - 1]);
                    if (D4 < D31)
                    {
                        ProcessSects.TrackUse[Sec].Points[Count1 - 2] = ProcessSects.TrackUse[Sec].Points[Count1 - 4];
                    }
                    else
                    {
                        ProcessSects.TrackUse[Sec].Points[Count1 - 1] = ProcessSects.TrackUse[Sec].Points[Count1 - 3];
                    }
                }
            }
        }

        /// <summary>
        /// Calcula los puntos de las secciones y los agrega o actualiza en los tracks en proceso
        /// </summary>
        /// <param name="addPoint">true agrega puntos nuevos, false actualiza los ultimos</param>
        /// <param name="fromLastPoint">true usa el ultimo punto grabado, false el punto actual</param>
        private static void AddPointsToTracks(bool addPoint, bool fromLastPoint)
        {
            TypesPoint.CPointF origin = new TypesPoint.CPointF();
            if (!LimitCapacityReached)
            {
                if (fromLastPoint)
                {
                    origin = pointLast;
                }
                else
                {
                    origin = pointCurrent;
                }
                float angle = angleCurrent;
                // A quarter turn added to the heading gives the direction across the strip.
                // Subtracting it, as on the next line, gives the opposite side.
                float angleAcross = angle + 1.5707964f;
                TypesPoint.CPointF leftPoint = GeometryGua.GetNewPointOrgRadLong(origin, angle - 1.5707964f, widthWork / 2f);
                if (SectionsToUse)
                {
                    // In auto mode the corrector and the in-polygon flags of its special points
                    // are refreshed first, from the same origin and angle.
                    if (ProcessSects.ModeAuto)
                    {
                        CorVirPro1.UpdatePoints(origin, angleCurrent);
                        UpdatePointsInPolygons();
                    }
                    ProcessSects.PointSect[0] = leftPoint;
                    for (int i = 1; i < ProcessSects.PointSect.Count; i++)
                    {
                        ProcessSects.PointSect[i] = GeometryGua.GetNewPointOrgRadLong(leftPoint, angleAcross, ProcessSects.PtLengthLeftToRight[i]);
                    }
                }
                else
                {
                    ProcessSects.PointSect[0] = leftPoint;
                    ProcessSects.PointSect[1] = GeometryGua.GetNewPointOrgRadLong(leftPoint, angleAcross, widthWork);
                }

                if (addPoint)
                {
                    NewDataWasAdded = true;
                    // pathPoints keeps each recorded origin for the turn test below. Its last
                    // entry is the reference for the 10-unit distance check in the update branch.
                    pathPoints.Add(origin);
                    if (SectionsToUse)
                    {
                        for (int t = 0; t < ProcessSects.TrackUse.Count; t++)
                        {
                            // Each track takes the point at its first section edge, then the one
                            // at its last edge. Its list therefore alternates up, down, up, down,
                            // which IsInOtherPolygon relies on when it rebuilds the outline.
                            ProcessSects.TrackUse[t].Points.Add(ProcessSects.PointSect[ProcessSects.TrackUse[t].InPoUp]);
                            ProcessSects.TrackUse[t].Points.Add(ProcessSects.PointSect[ProcessSects.TrackUse[t].InPoDown]);
                        }
                    }
                    else
                    {
                        ProcessSects.TrackUse[0].Points.Add(ProcessSects.PointSect[0]);
                        ProcessSects.TrackUse[0].Points.Add(ProcessSects.PointSect[1]);
                    }
                    if (SectionsToUse)
                    {
                        for (int t = 0; t < ProcessSects.TrackUse.Count; t++)
                        {
                            FixCrossedPoints(t);
                        }
                    }
                    else
                    {
                        FixCrossedPoints(0);
                    }
                    // A detected turn is remembered here and acted on later, in the update branch,
                    // once the machine has moved far enough.
                    if (GeometryGua.GetChangeGradeformArrayV1(pathPoints.ToArray(), DesAngular))
                    {
                        angleChangeDetected = true;
                    }
                }
                else
                {
                    if (SectionsToUse)
                    {
                        for (int t = 0; t < ProcessSects.TrackUse.Count; t++)
                        {
                            // Only tracks that already hold a pair have their last pair moved.
                            // This makes the open end of each strip follow the machine between
                            // recorded points.
                            if (ProcessSects.TrackUse[t].Points.Count > 1)
                            {
                                ProcessSects.TrackUse[t].Points[ProcessSects.TrackUse[t].Points.Count - 2] = ProcessSects.PointSect[ProcessSects.TrackUse[t].InPoUp];
                                ProcessSects.TrackUse[t].Points[ProcessSects.TrackUse[t].Points.Count - 1] = ProcessSects.PointSect[ProcessSects.TrackUse[t].InPoDown];
                            }
                        }
                    }
                    else
                    {
                        ProcessSects.TrackUse[0].Points[ProcessSects.TrackUse[0].Points.Count - 2] = ProcessSects.PointSect[0];
                        ProcessSects.TrackUse[0].Points[ProcessSects.TrackUse[0].Points.Count - 1] = ProcessSects.PointSect[1];
                    }
                    if (angleChangeDetected)
                    {
                        float distance = GeometryGua.GetDistanceTwoAbsPointF(pathPoints[pathPoints.Count - 1], pointCurrent);
                        // After a turn, once the machine is more than 10 units past the last
                        // recorded origin, forceRebuild makes the next UpdateSectionsPaint close
                        // the current tracks and start new ones.
                        if (distance > 10f)
                        {
                            angleChangeDetected = false;
                            if (ProcessSects.TrackUse.Count > 0)
                            {
                                ProcessSects.forceRebuild = true;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Indica si la distancia al ultimo punto supera la distancia minima
        /// </summary>
        private static bool IsOverDistanceMinimum()
        {
            // Also stores the distance in distanceToLast for later use.
            distanceToLast = (float)Math.Sqrt(Math.Pow(pointLast.Y - pointCurrent.Y, 2) + Math.Pow(pointLast.X - pointCurrent.X, 2));
            distanceToLast = Math.Abs(distanceToLast);
            if (distanceToLast > DistanceMinimumTwoPoint)
            {
                return true;
            }
            else { return false; }
        }


        /// <summary>
        /// Indica si la distancia al ultimo punto supera la distancia maxima
        /// </summary>
        private static bool IsOverDistanceMaximum()
        {
            float distance = (float)Math.Sqrt(Math.Pow(pointLast.Y - pointCurrent.Y, 2) + Math.Pow(pointLast.X - pointCurrent.X, 2));
            distance = Math.Abs(distanceToLast);
            if (distance > DistanceMaximumTwoPoint)
            {
                return true;
            }
            else { return false; }
        }


        /// <summary>
        /// Obtiene la distancia entre 2 puntos del sistema de coordenada UTM
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static float GetDistanceUtm(CPointSInt16 a, CPointSInt16 b)
        {
            float X = (float)Math.Sqrt(Math.Pow(a.Y - b.Y, 2) + Math.Pow(a.X - b.X, 2));
            X = Math.Abs(X) / 10;
            return X;

        }

        /// <summary>
        /// Indica si el punto actual se desvia de la recta de los dos ultimos puntos
        /// </summary>
        private static bool IsOutOfLine()
        {
            // Cross-product form of the distance from pointCurrent to the line through
            // pointPrevious and pointLast. For pointPrevious (0,0), pointLast (10,0) and current
            // (15,2), the numerator is 10 * (0 - 2) - (0 - 15) * 0 = -20, and dividing by 10 gives
            // |2|.
            double DesRecta = ((pointLast.X - pointPrevious.X) * (pointPrevious.Y - pointCurrent.Y) - (pointPrevious.X - pointCurrent.X)
                 * (pointLast.Y - pointPrevious.Y)) / Math.Sqrt(Math.Pow(pointLast.X - pointPrevious.X, 2) + Math.Pow(pointLast.Y - pointPrevious.Y, 2));
            DesRecta = Math.Abs(DesRecta);
            if (DesRecta > DesDistanceRectToPoint)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Indica si el cambio de angulo entre tres puntos supera la desviacion angular
        /// </summary>
        private static bool IsAngleChanged(TypesPoint.CPointF a, TypesPoint.CPointF b, TypesPoint.CPointF c)
        {
            // Each Atan gives the slope angle of one segment within plus or minus 90 degrees. A
            // vertical segment divides by zero in double and gives an infinite ratio, so Atan
            // returns plus or minus pi/2.
            double DAtanlPant = Math.Atan((b.Y - a.Y) / (b.X - a.X));
            double DAtanlAct = Math.Atan((c.Y - b.Y) / (c.X - b.X));
            // The radian difference times 57.2957 is the change in degrees. For example, 0.1 rad
            // becomes about 5.73, which exceeds the default DesAngular of 5.
            double DesAngular = Math.Abs((DAtanlAct - DAtanlPant) * 57.2957);
            if (DesAngular > MapJob.DesAngular)
            {
                return true;
            }
            else { return false; }

        }

        /// <summary>
        /// Indica si la posicion actual es distinta a la posicion anterior
        /// </summary>
        /// <returns></returns>

        private static bool IsPositionChanged()
        {
            // Only an exact change of X or Y counts. Repeating the same coordinates is ignored by
            // BasicProccess and PointsVirtual.
            if (pointCurrent.X != pointLast.X || pointCurrent.Y != pointLast.Y)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Obtiene el punto central del poligono
        /// </summary>
        /// <param name="center"></param>
        /// <param name="Sec"></param>
        private static void GetTrackCenter(out TypesPoint.CPointF center, int Sec)
        {
            int a;
            float Xmin = 0;
            float Ymin = 0;
            float Xmax = 0;
            float Ymax = 0;

            if (ProcessSects.TrackUse[Sec].Points.Count > 0)
            {
                Xmin = ProcessSects.TrackUse[Sec].Points[0].X;
                Ymin = ProcessSects.TrackUse[Sec].Points[0].Y;
                Xmax = ProcessSects.TrackUse[Sec].Points[0].X;
                Ymax = ProcessSects.TrackUse[Sec].Points[0].Y;

                for (a = 0; a < ProcessSects.TrackUse[Sec].Points.Count; a++)
                {
                    if (ProcessSects.TrackUse[Sec].Points[a].X < Xmin)
                    {
                        Xmin = ProcessSects.TrackUse[Sec].Points[a].X;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[a].Y < Ymin)
                    {
                        Ymin = ProcessSects.TrackUse[Sec].Points[a].Y;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[a].X > Xmax)
                    {
                        Xmax = ProcessSects.TrackUse[Sec].Points[a].X;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[a].Y > Ymax)
                    {
                        Ymax = ProcessSects.TrackUse[Sec].Points[a].Y;
                    }
                }
            }
            center.X = (Xmin + Xmax) / 2;
            center.Y = (Ymin + Ymax) / 2;
        }

        /// <summary>
        /// Actualiza los limites del poligono
        /// </summary>
        /// <param name="Sec"></param>
        static void UpdateBoundsFromTrack(int Sec)
        {

            TypesPoint.CPointD Ext_A = new TypesPoint.CPointD(MainFileHeader.BoundingBoxXmin, MainFileHeader.BoundingBoxYmin);
            TypesPoint.CPointD Ext_B = new TypesPoint.CPointD(MainFileHeader.BoundingBoxXmax, MainFileHeader.BoundingBoxYmax);

            if (ProcessSects.TrackUse[Sec].Points.Count > 0)
            {
                for (int i = 0; i < ProcessSects.TrackUse[Sec].Points.Count; i++)
                {
                    if (ProcessSects.TrackUse[Sec].Points[i].X < Ext_A.X)
                    {
                        Ext_A.X = ProcessSects.TrackUse[Sec].Points[i].X;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[i].Y < Ext_A.Y)
                    {
                        Ext_A.Y = ProcessSects.TrackUse[Sec].Points[i].Y;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[i].X > Ext_B.X)
                    {
                        Ext_B.X = ProcessSects.TrackUse[Sec].Points[i].X;
                    }
                    if (ProcessSects.TrackUse[Sec].Points[i].Y > Ext_B.Y)
                    {
                        Ext_B.Y = ProcessSects.TrackUse[Sec].Points[i].Y;
                    }
                }

                MapJob.MainFileHeader.BoundingBoxXmax = Ext_B.X;
                MainFileHeader.BoundingBoxYmax = Ext_B.Y;
                MainFileHeader.BoundingBoxXmin = Ext_A.X;
                MainFileHeader.BoundingBoxYmin = Ext_A.Y;

                PointCentralUtmShape.X = (float)((MapJob.MainFileHeader.BoundingBoxXmin + MapJob.MainFileHeader.BoundingBoxXmax) / 2);
                PointCentralUtmShape.Y = (float)((MapJob.MainFileHeader.BoundingBoxYmin + MapJob.MainFileHeader.BoundingBoxYmax) / 2);
            }

        }

        /// <summary>
        /// Aplica la discriminacion a todos los poligonos existentes, analiza si estan a un radio conocido y genera la parte activa
        /// </summary>
        public static void UpdateDiscriminate()
        {
            UpdateDiscriminationDistance();
            ProccessDiscrinate();
        }

        /// <summary>
        /// Generate the diferente lists of Polgons
        /// </summary>
        public static void ProccessDiscrinate()
        {
            int a;
            int b = 0;
            float d1, d2, d3, d4, d5;
            bool enter;
            for (a = 0; a < polygonCount; a++)
            {
                if (b < 10)
                {
                    // polygonCount - 1 - a turns the loop counter into a newest-first index. With
                    // 12 polygons, a = 0 picks polygon 11.
                    polygonsActiveWork[b] = polygonCount - 1 - a;
                    b = b + 1;
                }
                else
                {
                    d1 = GeometryGua.GetDistanceTwoAbsPointF(pointCurrent, boundMinMin[polygonCount - 1 - a]);
                    d2 = GeometryGua.GetDistanceTwoAbsPointF(pointCurrent, boundMaxMin[polygonCount - 1 - a]);
                    d3 = GeometryGua.GetDistanceTwoAbsPointF(pointCurrent, boundMaxMax[polygonCount - 1 - a]);
                    d4 = GeometryGua.GetDistanceTwoAbsPointF(pointCurrent, boundMinMax[polygonCount - 1 - a]);
                    d5 = GeometryGua.GetDistanceTwoAbsPointF(pointCurrent, polygonCenter[polygonCount - 1 - a]);
                    enter = d1 < discriminationDistance || d2 < discriminationDistance || d3 < discriminationDistance || d4 < discriminationDistance || d5 < discriminationDistance;

                    if (enter || allScreen)
                    {
                        polygonsActiveWork[b] = polygonCount - 1 - a;
                        b = b + 1;
                    }
                }
            }
            polygonsActiveCount = b;
            for (int i = 0; i < polygonsActiveCount; i++)
            {
                polygonsActive[i] = polygonsActiveWork[i];
            }
        }


        /// <summary>
        /// Giro los poligonos. Solo la presnetacion visual
        /// </summary>
        /// <param name="Grades"></param>
        public static void DrawAllPolygones(float Grades)
        {
            rotationGrades = Grades;

            DrawStoredPolygons();//Draws all
            DrawTrackPolygons();

            if (MapJobEnableMarkAnticipo)
            {
                DrawAnticipoMarks();
            }
        }

        private static void RotatePoint()
        {
            float t;

            // Degrees to radians, then the 2-D rotation of rotatedPoint in place, with truncation
            // to int. At 90 degrees, (10,0) becomes (0,-10).
            t = (float)(rotationGrades * Math.PI / 180);
            rotatedPoint = new System.Drawing.Point((int)(rotatedPoint.X * Math.Cos(t) + rotatedPoint.Y * Math.Sin(t)),
                    (int)((-rotatedPoint.X) * Math.Sin(t) + rotatedPoint.Y * Math.Cos(t)));
        }

        /// <summary>
        /// Elimina los archivos existentes
        /// </summary>
        public static void DeleteFiles()
        {
            ClearAllLists();
            if (fileOpenOk == true)
            {
                if (File.Exists(filePath + ".shp"))
                {
                    File.Delete(filePath + ".shp");
                }
                if (File.Exists(filePath + ".shx"))
                {
                    File.Delete(filePath + ".shx");
                }
                if (File.Exists(filePath + ".myvl"))
                {
                    File.Delete(filePath + ".myvl");
                }
                CreateNewWork(fileName, pointReference);
            }
        }

        /// <summary>
        /// Resets all stored polygons, open tracks, counters, the capacity flag and the area.
        /// MainFileHeader and pointReference keep their values.
        /// </summary>
        public static void ClearAllLists()
        {
            textLines.Clear();
            pathPoints.Clear();
            for (int i = 0; i < 60000; i++)
            {
                pointsX[i] = 0;
                pointsY[i] = 0;
            }
            for (int i = 0; i < 2500; i++)
            {
                polygonLength[i] = 0;
                polygonStart[i] = 0;
                boundMinMin[i].X = 0;
                boundMinMin[i].Y = 0;
                boundMaxMin[i].X = 0;
                boundMaxMin[i].Y = 0;
                boundMaxMax[i].X = 0;
                boundMaxMax[i].Y = 0;
                boundMinMax[i].X = 0;
                boundMinMax[i].Y = 0;
            }
            ProcessSects.TrackUse.Clear();
            pointCount = 0;
            polygonCount = 0;
            LimitCapacityReached = false;
            ProcessSects.Have2Points = false;
            ProcessSects.Have1Point = false;
            ClearHectares();

        }

        /// <summary>
        /// Crea un archivo nuevo de parcela. Retorna true o false.
        /// </summary>
        /// <param name="file"></param>
        /// <returns>Retorna true o false</returns>
        public static bool CreateNewWork(string file, CPointD PRef)
        {
            fileOpenOk = false;
            pointReference = PRef;
            if (File.Exists(pathWorks + "\\" + file + ".shp"))
            {
                CMensajeOK M = new CMensajeOK("Nombre del Archivo", "Lo Siento este nombre de Archivo ya está usado, por favor aplique otro");
                M.ShowDialog();
                M.Close();
            }
            else
            {
                try
                {
                    fileName = file;
                    filePath = pathWorks + "\\" + fileName;
                    if (File.Exists(filePath + ".shx"))
                    {
                        File.Delete(filePath + ".shx");
                    }
                    if (File.Exists(filePath + ".myvl"))
                    {
                        File.Delete(filePath + ".myvl");
                    }

                    ClearAllLists();
                    fileOpenOk = true;
                }
                catch
                {
                    fileOpenOk = false;
                    Errors = ErrorsMap.ErrorAlCrearArchivos;
                }
            }
            return fileOpenOk;
        }

        /// <summary>
        /// Grows the header box over the open tracks, then picks the zoom at which the whole box
        /// fits the image. For a 200x200 image and a box 100 wide by 50 high, zoom1 = 200 /
        /// (0.259512 * 100) ≈ 7.71 and zoom2 ≈ 15.41. The smaller, 7.71, is kept so that both sides
        /// fit. A zero extent divides to infinity in float, so the other side decides.
        /// </summary>
        private static void UpdateZoomAllScreen()
        {
            int Count = 0;

            for (Count = 0; Count < MapJob.ProcessSects.TrackUse.Count; Count++)
            {
                UpdateBoundsFromTrack(Count);
            }

            float DeltaX = (float)Math.Abs(MapJob.MainFileHeader.BoundingBoxXmin - MapJob.MainFileHeader.BoundingBoxXmax);
            float DeltaY = (float)Math.Abs(MapJob.MainFileHeader.BoundingBoxYmin - MapJob.MainFileHeader.BoundingBoxYmax);
            MaximExtensionField = DeltaX;
            if (DeltaY > MaximExtensionField)
            {
                MaximExtensionField = DeltaY;
            }
            float zoom1 = sizeImage.Width / (0.259512f * DeltaX);
            float zoom2 = sizeImage.Height / (0.259512f * DeltaY);
            if (zoom1 < zoom2)
            {
                zoomAllScreenStd = zoom1;
            }
            else
            {
                zoomAllScreenStd = zoom2;
            }
        }

        /// <summary>
        /// Guarda la cabecera y todos los puntos en el .shp y las cantidades de puntos en el .shx
        /// Returns false when a file could not be written.
        /// </summary>
        public static bool SaveListsToFileV1(bool FileHeader)
        {
            bool saved = true;
            if (!fileOpenOk) { return saved; }
            try
            {
                if (FileHeader)
                {
                    // Refreshes the box, the centre and the reference point held in the M fields,
                    // so that the header matches the stored points.
                    UpdateHeaderExtremes();
                }

                using (BinaryWriter Escribe = new BinaryWriter(new FileStream(filePath + ".shp", FileMode.Create, FileAccess.Write)))
                {
                    Escribe.Write(MapJob.MainFileHeader.iFileCode);
                    Escribe.Write(MapJob.MainFileHeader.TypeGuie);
                    Escribe.Write(MapJob.MainFileHeader.OffsetSimulator);
                    Escribe.Write(MapJob.MainFileHeader.iNoUsado2);
                    Escribe.Write(MapJob.MainFileHeader.ColDosis);
                    // TypeFile is written as its int value. LoadListsFromFileV1 casts it back from
                    // ReadInt32.
                    Escribe.Write((int)MapJob.MainFileHeader.TypeFile);
                    Escribe.Write(MapJob.MainFileHeader.iFileLength);
                    Escribe.Write(MapJob.MainFileHeader.iVerssion);
                    Escribe.Write(MapJob.MainFileHeader.iShapeType);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxXmin);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxYmin);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxXmax);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxYmax);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxZMin);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxZMax);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxMMin);
                    Escribe.Write(MapJob.MainFileHeader.BoundingBoxMMax);


                    // Points go out polygon by polygon through polygonStart and polygonLength.
                    // Reading them back in sequence therefore rebuilds the same layout once the
                    // .shx lengths are applied.
                    for (int Cont = 0; Cont < polygonCount; Cont++)
                    {
                        for (int Cont2 = 0; Cont2 < polygonLength[Cont]; Cont2++)
                        {
                            int pointIndex = polygonStart[Cont] + Cont2;
                            Escribe.Write((double)pointsX[pointIndex]);
                            Escribe.Write((double)pointsY[pointIndex]);
                        }
                    }
                    Escribe.Close();
                }
            }
            catch
            {
                saved = false;
            }
            try
            {
                using (BinaryWriter Escribe = new BinaryWriter(new FileStream(filePath + ".shx", FileMode.Create, FileAccess.Write)))
                {
                    for (int Cont = 0; Cont < polygonCount; Cont++)
                    {
                        Escribe.Write(polygonLength[Cont]);
                    }
                    Escribe.Close();
                }
            }
            catch
            {
                saved = false;
            }
            return saved;
        }

        /// <summary>
        /// Reads the files that SaveListsToFileV1 writes. The header gives the box, the centre and
        /// pointReference. The rest of the .shp fills pointsX/pointsY in order, and the .shx
        /// lengths rebuild polygonStart. For lengths 4 and 6, the starts become 0, 4 and 10, and
        /// polygonCount becomes 2. Both files must exist, or it returns false without touching the
        /// lists.
        /// </summary>
        public static bool LoadListsFromFileV1(string file)
        {
            fileOpenOk = false;

            fileName = file;
            filePath = pathWorks + "\\" + fileName;
            if (File.Exists(filePath + ".shp") && File.Exists(filePath + ".shx"))
            {
                try
                {

                    using (BinaryReader lee = new BinaryReader(File.OpenRead(filePath + ".shp")))
                    {
                        // A .shp shorter than 100 bytes has its header skipped, and all its bytes
                        // are then read as points.
                        if (lee.BaseStream.Length >= 100)
                        {
                            MainFileHeader.iFileCode = lee.ReadInt32();
                            MainFileHeader.TypeGuie = lee.ReadInt32();
                            MainFileHeader.OffsetSimulator = lee.ReadInt32();
                            MainFileHeader.iNoUsado2 = lee.ReadInt32();
                            MainFileHeader.ColDosis = lee.ReadInt32();
                            MainFileHeader.TypeFile = (_ShpSupport.TypeFile)lee.ReadInt32();
                            MainFileHeader.iFileLength = lee.ReadInt32();
                            MainFileHeader.iVerssion = lee.ReadInt32();
                            MainFileHeader.iShapeType = lee.ReadInt32();
                            MainFileHeader.BoundingBoxXmin = lee.ReadDouble();
                            MainFileHeader.BoundingBoxYmin = lee.ReadDouble();
                            MainFileHeader.BoundingBoxXmax = lee.ReadDouble();
                            MainFileHeader.BoundingBoxYmax = lee.ReadDouble();
                            MainFileHeader.BoundingBoxZMin = lee.ReadDouble();
                            MainFileHeader.BoundingBoxZMax = lee.ReadDouble();
                            MainFileHeader.BoundingBoxMMin = lee.ReadDouble();
                            // The M min/max fields carry the reference point's X and Y, as
                            // UpdateHeaderExtremes stores them.
                            pointReference.X = MainFileHeader.BoundingBoxMMin;
                            MainFileHeader.BoundingBoxMMax = lee.ReadDouble();
                            pointReference.Y = MainFileHeader.BoundingBoxMMax;
                            //Indica que el punto central de la parcela es  el central del PShape
                            PointCentralUtmShape.X = (float)((MainFileHeader.BoundingBoxXmin + MainFileHeader.BoundingBoxXmax) / 2);
                            PointCentralUtmShape.Y = (float)((MainFileHeader.BoundingBoxYmin + MainFileHeader.BoundingBoxYmax) / 2);
                        }

                        // Runs after the header is read, so the header values survive. It also
                        // zeroes the stored area, which this load does not recompute; SetHectares
                        // can restore it.
                        ClearAllLists();
                        pointCount = 0;
                        while (lee.BaseStream.Position < lee.BaseStream.Length)
                        {
                            pointsX[pointCount] = (float)lee.ReadDouble();
                            pointsY[pointCount] = (float)lee.ReadDouble();
                            pointCount++;
                        }


                        lee.Close();
                    }


                }
                // Unreadable or cut-short point data fails the load: the work is not opened with
                // missing points.
                catch { return false; }
                //*****************Lee lo que contiene el SHX**************//
                try
                {
                    using (BinaryReader lee = new BinaryReader(File.OpenRead(filePath + ".shx")))
                    {
                        int i = 0;
                        polygonStart[0] = 0;
                        // Each int is one polygon length. The next start is this start plus this
                        // length, and an index entry is always kept one past the last polygon.
                        while (lee.BaseStream.Position < lee.BaseStream.Length)
                        {
                            polygonLength[i] = lee.ReadInt32();
                            polygonStart[i + 1] = polygonStart[i] + polygonLength[i];
                            i++;
                        }
                        polygonCount = i;
                        lee.Close();
                    }
                    // The work counts as open only when the .shx was read without error. The
                    // bounds and zoom below are computed either way.
                    fileOpenOk = true;
                }
                catch { }

                _GetExtrems();
                UpdateZoomAllScreen();

                // The limit is flagged a few slots short of the 2500-polygon and 60000-point
                // arrays, the same thresholds LoadPolygoneInPorccessToMain uses.
                if (polygonCount >= 2497)
                {
                    LimitCapacityReached = true;
                }
                if (pointCount > 59856)
                {
                    LimitCapacityReached = true;
                }
            }
            return fileOpenOk;
        }

        /// <summary>
        /// Rebuilds the per-polygon box corners and centres that ProccessDiscrinate and
        /// IsInOtherPolygon use, because the files hold only points and lengths.
        /// </summary>
        private static void _GetExtrems()
        {
            int i, a;

            float DX1 = 0;
            float DY1 = 0;
            float DX2 = 0;
            float DY2 = 0;
            for (i = 0; i < polygonCount; i++)
            {
                DX1 = pointsX[polygonStart[i]];
                DY1 = pointsY[polygonStart[i]];
                DX2 = pointsX[polygonStart[i]];
                DY2 = pointsY[polygonStart[i]];
                for (int j = 0; j < polygonLength[i]; j++)
                {
                    a = polygonStart[i] + j;
                    if (pointsX[a] < DX1)
                    {
                        DX1 = pointsX[a];
                    }
                    if (pointsY[a] < DY1)
                    {
                        DY1 = pointsY[a];
                    }
                    if (pointsX[a] > DX2)
                    {
                        DX2 = pointsX[a];
                    }
                    if (pointsY[a] > DY2)
                    {
                        DY2 = pointsY[a];
                    }

                }
                polygonCenter[i].X = (DX1 + DX2) / 2;
                polygonCenter[i].Y = (DY1 + DY2) / 2;
                boundMinMin[i].X = DX1;
                boundMinMin[i].Y = DY1;
                boundMaxMin[i].X = DX2;
                boundMaxMin[i].Y = DY1;
                boundMaxMax[i].X = DX2;
                boundMaxMax[i].Y = DY2;
                boundMinMax[i].X = DX1;
                boundMinMax[i].Y = DY2;
            }

        }


        /// <summary>
        /// Lee del .shx la cantidad de registros y el offset del ultimo registro
        /// </summary>
        static private void ReadShxInfo(out int count, out int lastOffset)
        {
            count = -1;
            Stream data = null;

            // A new work has no index file yet: no records.
            if (!File.Exists(filePath + ".shx"))
            {
                count = 0;
                lastOffset = 50;
                return;
            }
            data = System.IO.File.OpenRead(filePath + ".shx");
            try
            {
                count = (int)(data.Length - 100) / 8;
                if (count < 0)
                {
                    count = -1;
                }
                if (count == 0)
                {
                    lastOffset = 50;
                }
                else
                {
                    data.Seek(-8, SeekOrigin.End);
                    byte[] Puntero = new byte[4];
                    data.Read(Puntero, 0, 4);
                    lastOffset = _ShpSupport.ShpSupport.ExtractInt32(Puntero, 0, true);
                }
            }
            finally
            {
                data.Close();
            }


        }

        /// <summary>
        /// Guarda los archivos actuales en los .shp y .shx en modo copia segun los poligonos que ya existen en el archivo 
        /// </summary>
        public static void SaveListsToFileV0()
        {
            if (fileOpenOk == true && EnableSaveToFile == true)
            {
                int contentLength, a, lastOffset;
                ReadShxInfo(out a, out lastOffset);

                if (polygonCount > a)
                {
                    BinaryWriter Escribe;
                    BinaryWriter Escribe2;
                    FileStream Archivo = new FileStream(filePath + ".shp", FileMode.OpenOrCreate, FileAccess.Write);
                    Escribe = new BinaryWriter(Archivo);
                    FileStream Archivo2 = new FileStream(filePath + ".shx", FileMode.OpenOrCreate, FileAccess.Write);
                    Escribe2 = new BinaryWriter(Archivo2);

                    Escribe.Seek(0, SeekOrigin.End);
                    Escribe2.Seek(0, SeekOrigin.End);
                    // A new file keeps its first 100 bytes for the header that WriteFileHeaders
                    // writes; the first record starts at 50 words.
                    if (Archivo.Length < 100) Escribe.Seek(100, SeekOrigin.Begin);
                    if (Archivo2.Length < 100) Escribe2.Seek(100, SeekOrigin.Begin);
                    for (; polygonCount > a; a++)
                    {
                        // Records are numbered from 1, so polygon a gets record number a + 1.
                        Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(a + 1), 0, true));
                        // Content length in 16-bit words, 16 bytes per point. A polygon of 10 points
                        // gives (48 + 160) / 2 = 104.
                        contentLength = (48 + polygonLength[a] * 16) / 2;//tamaño de los puntos en (16 bits) celda mas los parametros de lecturas
                        Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(contentLength), 0, true));
                        // The fixed part of a record is this int, four doubles, and three more
                        // ints: 4 + 32 + 4 + 4 + 4 = 48 bytes, the 48 in contentLength.
                        Escribe.Write(5);//tipo de dato
                        Escribe.Write((double)(5));//max1
                        Escribe.Write((double)(5));////max2
                        Escribe.Write((double)(5));//max3
                        Escribe.Write((double)(5));//max4
                        Escribe.Write(1);
                        // The point count goes here, and the X,Y doubles follow. Each point takes
                        // 16 bytes, which is the 16 in contentLength.
                        Escribe.Write(polygonLength[a]);
                        Escribe.Write(0);

                        for (int j = 0; j < polygonLength[a]; j++)
                        {
                            Escribe.Write((double)(pointsX[polygonStart[a] + j]));
                            Escribe.Write((double)(pointsY[polygonStart[a] + j]));
                        }
                        //***PARTE DEL SHX *******
                        int offset = 50;

                        if (a > 0)
                        {
                            // Each record's offset follows the previous record, in 16-bit words.
                            // It is based on the offset of record a-1 and on the length of
                            // polygon a-1.
                            offset = lastOffset + (56 + polygonLength[a - 1] * 16) / 2;
                        }

                        Escribe2.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(offset), 0, true));
                        // The next record follows this one.
                        lastOffset = offset;

                        Escribe2.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(contentLength), 0, true));
                    }
                    Escribe.Close();
                    Escribe2.Close();
                    WriteFileHeaders();
                }

            }
        }

        /// <summary>
        /// Recomputes the header from the stored points and the record count in the .shx, then
        /// writes it over the start of both files, leaving the record data after byte 100
        /// untouched. The .shp also gets TypeFile at byte 4. Bytes 8 to 23 are skipped by the seek
        /// to 24 in both files.
        /// </summary>
        static private void WriteFileHeaders()
        {
            BinaryWriter Escribe;
            int recordCount, lastOffset;
            ReadShxInfo(out recordCount, out lastOffset);

            // Length in 16-bit words: 100 header bytes plus 28 bytes per record, halved. Two
            // records give (100 + 56) / 2 = 78.
            MainFileHeader.iFileLength = (100 + recordCount * 28) / 2;
            MainFileHeader.iFileCode = 9994;      //file .shp
            MainFileHeader.TypeFile = (_ShpSupport.TypeFile)12;

            MainFileHeader.iShapeType = 5;
            MainFileHeader.iVerssion = 1000;

            TypesPoint.CPointD Ext_A = new TypesPoint.CPointD();
            TypesPoint.CPointD Ext_B = new TypesPoint.CPointD();

            // The box starts from the first stored point, so that the min and max comparisons work
            // from a real value.
            if (pointCount > 0)
            {
                Ext_A.X = pointsX[0];
                Ext_A.Y = pointsY[0];
                Ext_B = Ext_A;
            }
            for (int i = 0; i < pointCount; i++)
            {
                TypesPoint.CPointF point;
                point.X = pointsX[i];
                point.Y = pointsY[i];
                if (point.X < Ext_A.X)
                {
                    Ext_A.X = point.X;
                }
                if (point.Y < Ext_A.Y)
                {
                    Ext_A.Y = point.Y;
                }
                if (point.X > Ext_B.X)
                {
                    Ext_B.X = point.X;
                }
                if (point.Y > Ext_B.Y)
                {
                    Ext_B.Y = point.Y;
                }
            }
            MainFileHeader.BoundingBoxXmax = Ext_B.X;
            MainFileHeader.BoundingBoxYmax = Ext_B.Y;
            MainFileHeader.BoundingBoxXmin = Ext_A.X;
            MainFileHeader.BoundingBoxYmin = Ext_A.Y;

            PointCentralUtmShape.X = (float)((MapJob.MainFileHeader.BoundingBoxXmin + MapJob.MainFileHeader.BoundingBoxXmax) / 2);
            PointCentralUtmShape.Y = (float)((MapJob.MainFileHeader.BoundingBoxYmin + MapJob.MainFileHeader.BoundingBoxYmax) / 2);


            // The reference point travels in the M range fields, which LoadListsFromFileV1 reads
            // back into pointReference.
            MainFileHeader.BoundingBoxMMin = pointReference.X;
            MainFileHeader.BoundingBoxMMax = pointReference.Y;
            FileStream Archivo = new FileStream(filePath + ".shp", FileMode.OpenOrCreate, FileAccess.Write);
            Escribe = new BinaryWriter(Archivo);
            Archivo.Seek(0, SeekOrigin.Begin);
            Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(MainFileHeader.iFileCode), 0, true));
            Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes((int)MainFileHeader.TypeFile), 0, true));
            Escribe.Seek(24, SeekOrigin.Begin);
            Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(MainFileHeader.iFileLength), 0, true));
            Escribe.Write((MainFileHeader.iVerssion));
            Escribe.Write((MainFileHeader.iShapeType));
            Escribe.Write((MainFileHeader.BoundingBoxXmin));
            Escribe.Write((MainFileHeader.BoundingBoxYmin));
            Escribe.Write((MainFileHeader.BoundingBoxXmax));
            Escribe.Write((MainFileHeader.BoundingBoxYmax));
            Escribe.Write((MainFileHeader.BoundingBoxZMin));
            Escribe.Write((MainFileHeader.BoundingBoxZMax));
            Escribe.Write((MainFileHeader.BoundingBoxMMin));
            Escribe.Write((MainFileHeader.BoundingBoxMMax));

            Archivo.Close();


            Archivo = new FileStream(filePath + ".shx", FileMode.OpenOrCreate, FileAccess.Write);
            Escribe = new BinaryWriter(Archivo);
            Escribe.Seek(0, SeekOrigin.Begin);
            Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(MainFileHeader.iFileCode), 0, true));
            Escribe.Seek(24, SeekOrigin.Begin);
            Escribe.Write(_ShpSupport.ShpSupport.ExtractInt32(BitConverter.GetBytes(MainFileHeader.iFileLength), 0, true));
            Escribe.Write((MainFileHeader.iVerssion));
            Escribe.Write((MainFileHeader.iShapeType));
            Escribe.Write((MainFileHeader.BoundingBoxXmin));
            Escribe.Write((MainFileHeader.BoundingBoxYmin));
            Escribe.Write((MainFileHeader.BoundingBoxXmax));
            Escribe.Write((MainFileHeader.BoundingBoxYmax));
            Escribe.Write((MainFileHeader.BoundingBoxZMin));
            Escribe.Write((MainFileHeader.BoundingBoxZMax));
            Escribe.Write((MainFileHeader.BoundingBoxMMin));
            Escribe.Write((MainFileHeader.BoundingBoxMMax));
            Escribe.Close();
        }

        /// <summary>
        /// Same box, centre and reference update as WriteFileHeaders, but only in memory, for
        /// SaveListsToFileV1. File code, length and version are left as they are.
        /// </summary>
        private static void UpdateHeaderExtremes()
        {
            MainFileHeader.TypeFile = (_ShpSupport.TypeFile)12;

            MainFileHeader.iShapeType = 5;

            TypesPoint.CPointD Ext_A = new TypesPoint.CPointD();
            TypesPoint.CPointD Ext_B = new TypesPoint.CPointD();

            if (pointCount > 0)
            {
                Ext_A.X = pointsX[0];
                Ext_A.Y = pointsY[0];
                Ext_B = Ext_A;
            }
            for (int i = 0; i < pointCount; i++)
            {
                TypesPoint.CPointF point;
                point.X = pointsX[i];
                point.Y = pointsY[i];
                if (point.X < Ext_A.X)
                {
                    Ext_A.X = point.X;
                }
                if (point.Y < Ext_A.Y)
                {
                    Ext_A.Y = point.Y;
                }
                if (point.X > Ext_B.X)
                {
                    Ext_B.X = point.X;
                }
                if (point.Y > Ext_B.Y)
                {
                    Ext_B.Y = point.Y;
                }
            }
            MainFileHeader.BoundingBoxXmax = Ext_B.X;
            MainFileHeader.BoundingBoxYmax = Ext_B.Y;
            MainFileHeader.BoundingBoxXmin = Ext_A.X;
            MainFileHeader.BoundingBoxYmin = Ext_A.Y;

            PointCentralUtmShape.X = (float)((MapJob.MainFileHeader.BoundingBoxXmin + MapJob.MainFileHeader.BoundingBoxXmax) / 2);
            PointCentralUtmShape.Y = (float)((MapJob.MainFileHeader.BoundingBoxYmin + MapJob.MainFileHeader.BoundingBoxYmax) / 2);


            MainFileHeader.BoundingBoxMMin = pointReference.X;
            MainFileHeader.BoundingBoxMMax = pointReference.Y;
        }

        /// <summary>
        /// Cuenta la cantidad de puntos que hay para obtener el area total o areas mapeadas
        /// </summary>
        /// <returns></returns>
        public static int CountPointMap()
        {
            int b = 0;
            for (int a = 0; a < MapJob.ProcessSects.TrackUse.Count; a++)
            {
                b += ProcessSects.TrackUse[a].Points.Count;
            }
            return pointCount + b;
        }

        /// <summary>
        /// Retorna las coordenadas absolutas de el punto central del poligono
        /// </summary>
        /// <returns></returns>
        public static TypesPoint.CPointD GetPointCentroAbsolute()
        {
            TypesPoint.CPointD Pc = new TypesPoint.CPointD();
            Pc.X = pointReference.X + PointCentralUtmShape.X;
            Pc.Y = pointReference.Y + PointCentralUtmShape.Y;
            return Pc;
        }

        /// <summary>
        /// A rectangle X wide, centred on the machine's screen X, running from the machine's screen
        /// Y down to the bottom of the image. With the machine at (100,150), X = 40 and image
        /// height 200, it is (80,150,40,50).
        /// </summary>
        private static void SetWorkRectangle(float X)
        {
            workRectangle.X = positionMachine.X - (int)(X / 2);
            workRectangle.Y = positionMachine.Y;
            workRectangle.Width = (int)X;
            workRectangle.Height = sizeImage.Height - positionMachine.Y;
        }



        /// <summary>
        /// Calcula los valores para discriminar los poligonos y no mostrar los muy distantes
        /// </summary>
        private static void UpdateDiscriminationDistance()
        {
            // The width cancels out. The result is 800 * zoomGeneral * factor / 412, so zoom 1 and
            // factor 1 give about 1.94. While widthWithOverlap is still 0, the division gives
            // infinity times 0, which is NaN. Every distance test in ProccessDiscrinate then
            // fails, and only the newest 10 polygons (or all, with allScreen) stay active.
            graphicDelta = 412 * widthWithOverlap / zoomGeneral;

            float FactorEscala = 800 / graphicDelta;
            discriminationDistance = widthWithOverlap * FactorEscala * factorAjusteDiscriminacion;
        }

        /// <summary>
        /// Carga los valores de un poligon en proceso de mapeo a la lista de puntos de la parcela
        /// </summary>
        public static void LoadPolygoneInPorccessToMain(bool ForOverFlow, int IndexTrack)
        {


            try
            {
                // A strip is stored only while it fits in the arrays; one that no longer fits
                // is left out and marks the limit reached.
                if (ProcessSects.TrackUse[IndexTrack].Points.Count > 1 && (polygonCount + 1 >= polygonStart.Length || pointCount + ProcessSects.TrackUse[IndexTrack].Points.Count > pointsX.Length))
                {
                    LimitCapacityReached = true;
                }
                else if (ProcessSects.TrackUse[IndexTrack].Points.Count > 1)
                {
                    GeometryGua.GetFourPointBoundAndCenterFromArray(ProcessSects.TrackUse[IndexTrack].Points.ToArray(),
                        ref boundMinMin[polygonCount], ref boundMaxMin[polygonCount], ref boundMaxMax[polygonCount], ref boundMinMax[polygonCount], ref polygonCenter[polygonCount]);

                    areaStored += GeometryGua.PolygonAreaByTriangule(ProcessSects.TrackUse[IndexTrack].Points.ToArray());

                    for (int m = 0; m < ProcessSects.TrackUse[IndexTrack].Points.Count; m++)
                    {
                        pointsX[pointCount] = ProcessSects.TrackUse[IndexTrack].Points[m].X;
                        pointsY[pointCount] = ProcessSects.TrackUse[IndexTrack].Points[m].Y;
                        pointCount++;
                    }
                    polygonLength[polygonCount] = ProcessSects.TrackUse[IndexTrack].Points.Count;
                    // Records where the next polygon will begin, which keeps the invariant that
                    // polygonStart[polygonCount] equals pointCount.
                    polygonStart[polygonCount + 1] = pointCount;
                    polygonCount++;

                    if (polygonCount >= 2497)
                    {
                        LimitCapacityReached = true;
                    }
                    if (pointCount > 59856)
                    {
                        LimitCapacityReached = true;
                    }

                }
                if (ForOverFlow)
                {
                    ProcessSects.Have1Point = true;
                    ProcessSects.Have2Points = false;
                    // With one point kept and none recorded, the next position makes BasicProccess
                    // seed the new strip from here. Clearing pathPoints also restarts the turn
                    // test.
                    pointLast = PointCurrentRelative;
                    pointPrevious = PointCurrentRelative;
                    pathPoints.Clear();
                }
                else
                {
                    ProcessSects.Have2Points = false;
                    ProcessSects.Have1Point = false;
                    ProcessSects.TrackUse[IndexTrack].Points.Clear();
                }
                UpdateDiscriminationDistance();

                ProccessDiscrinate();

            }
            catch (IOException s)
            {
                ExceptionCounter++;
                ExceptionString = "Error:" + s.Message;

            }
        }

        public static void ConvertToBmp()
        {
            System.Drawing.Image Im1 = new Bitmap(200, 200);
            System.Drawing.Graphics g = Graphics.FromImage(Im1);
            g.Dispose();
            Im1.Dispose();
        }

        /// <summary>
        /// Computed on request from the open tracks plus the stored area. An open track's area
        /// moves into areaStored when it is stored and leaves this sum when its points are cleared.
        /// </summary>
        public static void UpdateHectares()
        {
            areaInProcess = 0;
            for (int Sec = 0; Sec < ProcessSects.TrackUse.Count; Sec++)
            {
                areaInProcess += (GeometryGua.PolygonAreaByTriangule(ProcessSects.TrackUse[Sec].Points.ToArray()));
            }

            AreaM2 = areaStored + areaInProcess;
        }

        public static void ClearHectares()
        {
            AreaM2 = 0;
            areaStored = 0;
        }

        /// <summary>
        /// Replaces only the stored part. The next UpdateHectares adds the open tracks on top.
        /// </summary>
        public static void SetHectares(float Value)
        {
            areaStored = Value;
        }



        #region "Sections part"


        /// <summary>
        /// Retorna o Fija el punto actual de la maquina
        /// </summary>
        public static TypesPoint.CPointF PointCurrentRelative
        {
            get { return pointCurrent; }
            set
            {
                pointCurrent = value;
                if (ProcessSects.ThereIsSomeActive)
                {
                    BasicProccess();
                }
                else if (SectionsToUse)
                {
                    PointsVirtual();
                }
            }
        }

        /// <summary>
        /// Este es el proceso basico para generar todos los poligonos de mapeo
        /// </summary>
        private static void BasicProccess()
        {


            if (ProcessSects.Have1Point)
            {
                if (IsPositionChanged())
                {
                    if (ProcessSects.Have2Points)
                    {
                        bool ChgDis = IsOutOfLine();
                        bool ChgDistMin = IsOverDistanceMinimum();
                        bool ChgDistMax = IsOverDistanceMaximum();



                        // A new cross line is kept when the machine has gone past the minimum
                        // distance and left the line of the last two points, or when it has gone
                        // past the maximum. Otherwise the open end just follows the machine.
                        if ((ChgDistMin == true && ChgDis != false) || ChgDistMax == true)
                        {
                            AddPointsToTracks(true, false);
                            pointPrevious = pointLast;
                            // pointLast moves only when a cross line is recorded, so the distance
                            // and line tests always measure from the last recorded point.
                            pointLast = PointCurrentRelative;
                        }
                        else
                        {
                            AddPointsToTracks(false, false);
                        }
                    }
                    else
                    {
                        // Called before pointLast changes, so this first pair is built at the seed
                        // point and the next pair at the current position.
                        AddPointsToTracks(true, true);

                        AddPointsToTracks(true, false);

                        ProcessSects.Have2Points = true;
                        pointPrevious = pointLast;
                        pointLast = PointCurrentRelative;
                    }
                }

            }
            else
            {

                pointPrevious = PointCurrentRelative;
                pointLast = PointCurrentRelative;
                ProcessSects.Have1Point = true;
            }
        }

        /// <summary>
        /// Update the lenght section in vector section and list points section
        /// </summary>
        /// <param name="Count"></param>
        /// <param name="SectionsLength"></param>
        public static void SectionsUpdateLists(int Count, float[] SectionsLength)
        {
            CorVirPro1.UpdateLists(Count, SectionsLength);
            ProcessSects.Sections.Clear();
            ProcessSects.PointSect.Clear();
            for (int a = 0; a < Count; a++)
            {
                ProcessSects.Sections.Add(new Sects(SectionsLength[a]));
            }

            ProcessSects.PtLengthLeftToRight = new float[Count + 1];
            for (int i = 0; i < ProcessSects.PtLengthLeftToRight.Length; i++)
            {
                ProcessSects.PointSect.Add(new CPointF());
                if (i == 0)
                {
                    ProcessSects.PtLengthLeftToRight[0] = 0;
                }
                else
                {
                    ProcessSects.PtLengthLeftToRight[i] =
                        ProcessSects.PtLengthLeftToRight[i - 1] + ProcessSects.Sections[i - 1].LengthSection;
                }
            }
        }

        #region  Virtual sections

        /// <summary>
        /// Set or get the Overlap parameter in Virtual Sections
        /// </summary>
        public static float SectionsOverPorcent
        {
            get { return CorVirPro1.OverPorcent; }
            set { CorVirPro1.OverPorcent = value; }
        }

        public static bool SectionsAnyActive
        {
            get { return CorVirPro1.SectionsAnyActive; }
        }

        /// <summary>
        /// Check if a point is in more then one poligon, to detect if is in other pass here discriminates to close areas
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        private static bool IsInOtherPolygon(TypesPoint.CPointF P)
        {
            System.Collections.Generic.List<TypesPoint.CPointF> WorkPol = new System.Collections.Generic.List<TypesPoint.CPointF>();
            System.Collections.Generic.List<TypesPoint.CPointF> WorkPol2 = new System.Collections.Generic.List<TypesPoint.CPointF>();
            if (ListPointsHead.Count > 4)
            {
                if (GeometryGua.IsPointInPolygonV1(P, ListPointsHead.ToArray()) == false)
                {
                    return true;
                }
            }


            int i, b, Count2, e, f;
            for (i = 0; i < polygonsActiveCount; i++)
            {
                int polygon;
                polygon = polygonsActive[i];
                int j = polygonStart[polygon];
                int WorkCount = polygonLength[polygon];


                if (P.X >= boundMinMin[polygon].X && P.X <= boundMaxMax[polygon].X &&
                    P.Y >= boundMinMin[polygon].Y && P.Y <= boundMaxMax[polygon].Y)
                {

                    WorkPol.Clear();
                    WorkPol2.Clear();

                    for (b = 0; b < WorkCount; b = b + 2)
                    {
                        WorkPol.Add(new TypesPoint.CPointF(pointsX[j + WorkCount - 2 - b],
                            pointsY[j + WorkCount - 2 - b]));
                        WorkPol2.Add(new TypesPoint.CPointF(pointsX[j + b + 1],
                            pointsY[j + b + 1]));
                    }
                    WorkPol2.AddRange(WorkPol);
                    if (GeometryGua.IsPointInPolygonV1(P, WorkPol2.ToArray()))
                    {
                        return true;
                    }
                }
            }


            // Open tracks count only with more than 8 points, and their last pair, which
            // AddPointsToTracks keeps moving with the machine, is left out. For 10 points the ring
            // is 1, 3, 5, 7, 6, 4, 2, 0.
            int trackCount = MapJob.ProcessSects.TrackUse.Count;
            for (e = 0; e < trackCount; e++)
            {
                if (MapJob.ProcessSects.TrackUse[e].Points.Count > 8)
                {
                    WorkPol.Clear();
                    WorkPol2.Clear();

                    Count2 = MapJob.ProcessSects.TrackUse[e].Points.Count - 2;
                    for (f = 0; f < Count2; f = f + 2)
                    {
                        WorkPol.Add(MapJob.ProcessSects.TrackUse[e].Points[Count2 - 2 - f]);
                        WorkPol2.Add(MapJob.ProcessSects.TrackUse[e].Points[f + 1]);
                    }

                    WorkPol2.AddRange(WorkPol);

                    if (GeometryGua.IsPointInPolygonV1(P, WorkPol2.ToArray()))
                    {
                        return true;
                    }
                }
            }
            return false;//retornala respuesta
        }


        /// <summary>
        /// For each special point of the corrector, stores whether its current, on and off
        /// positions already lie on covered ground.
        /// </summary>
        private static void UpdatePointsInPolygons()
        {
            for (int a = 0; a < CorVirPro1.PointEspecials.Count; a++)
            {
                CorVirPro1.PointEspecials[a].InPoligoneP = IsInOtherPolygon(CorVirPro1.PointEspecials[a].Position);
                CorVirPro1.PointEspecials[a].InPoligonePon = IsInOtherPolygon(CorVirPro1.PointEspecials[a].OnPosition);
                CorVirPro1.PointEspecials[a].InPoligonePoff = IsInOtherPolygon(CorVirPro1.PointEspecials[a].Poff);
            }
        }

        /// <summary>
        /// Lets the corrector recompute its section states, then returns its own array. The caller
        /// gets the same array object, not a copy.
        /// </summary>
        public static bool[] GetSectionsActiveV0()
        {
            CorVirPro1.UpdateSectionsActive();

            return CorVirPro1.SectionActive;

        }
        /// <summary>
        /// Sets every entry of the corrector's own array to false and returns that same array.
        /// </summary>
        public static bool[] GetSectionsActiveAllZero()
        {
            for (int i = 0; i < CorVirPro1.SectionActive.Length; i++)
            {
                CorVirPro1.SectionActive[i] = false;
            }
            return CorVirPro1.SectionActive;
        }

        public static ushort GetSectionsBitsActive()
        {
            return (ushort)CorVirPro1.SectionBits;
        }

        /// <summary>
        /// Keeps the section points and the corrector following the machine while nothing is being
        /// recorded, using the same cross-line layout as AddPointsToTracks. pointLast and
        /// pointPrevious advance on every change here.
        /// </summary>
        static void PointsVirtual()
        {

            if (IsPositionChanged())
            {
                pointPrevious = pointLast;
                pointLast = PointCurrentRelative;
                float angleAcross = angleCurrent + (float)(Math.PI / 2); // 90 degree for angle left-right
                CPointF leftPoint = GeometryGua.GetNewPointOrgRadLong(pointCurrent,
                    angleCurrent - (float)(Math.PI / 2), widthWork / 2);
                ProcessSects.PointSect[0] = leftPoint;
                for (int i = 1; i < ProcessSects.PointSect.Count; i++)
                {
                    ProcessSects.PointSect[i] = GeometryGua.GetNewPointOrgRadLong(leftPoint,
                        angleAcross, ProcessSects.PtLengthLeftToRight[i]);
                }
                CorVirPro1.UpdatePoints(pointCurrent, angleCurrent);

                UpdatePointsInPolygons();
            }
        }


        #endregion


        /// <summary>
        /// The value is kept here and handed to the corrector at once.
        /// </summary>
        public static float AnticipoOnTimerMs
        {
            get { return anticipoOnTimerMs; }
            set
            {
                anticipoOnTimerMs = value;
                CorVirPro1.AnticipoOnTimerMs = anticipoOnTimerMs;
            }
        }



        public static float AnticipoOffTimerMs
        {
            get { return anticipoOffTimerMs; }
            set
            {
                anticipoOffTimerMs = value;
                CorVirPro1.AnticipoOffTimerMs = anticipoOffTimerMs;
            }
        }


        /// <summary>
        /// Passes the speeds on to the corrector. With ToUseCurveMachine, the angle is taken as
        /// given and the caller's angular speed is used. Otherwise the angle is converted from
        /// degrees, and the angular speed is the change since the last call divided by the elapsed
        /// seconds. For 10 to 12 degrees in 500 ms, that is about 0.0349 / 0.5 = 0.0698 rad/s,
        /// before averaging and the 0.74 factor. Two calls in the same tick give a zero time step
        /// and a non-finite result.
        /// </summary>
        public static void UpdateSpeeds(float speedLineal, float speedAngular, float Angle)
        {
            CorVirPro1.SpeedLineal = speedLineal;
            if (ToUseCurveMachine)
            {
                CorVirPro1.SpeedAngular = speedAngular;
                angleCurrent = Angle;
            }
            else
            {
                //convert to rads
                angleCurrent = GeometryGua.ConvertGradesToRadFull(Angle);
                float DeltaAngle = GeometryGua.GetDeltaRadFromTwoAngle(angleCurrent, anglePrevious);
                anglePrevious = angleCurrent;

                float DeltaT = (Environment.TickCount - lastTickCount) / 1000f;
                lastTickCount = Environment.TickCount;
                SpeedAngularFromMap = DeltaAngle / DeltaT;
                SpeedAngularFromMap = GeometryGua.AverageStdFloat(speedAngularAverageBuffer, MapJob.SpAnAverageCount, SpeedAngularFromMap);
                SpeedAngularFromMap *= FactorAjustmentSpeedAngular;
                CorVirPro1.SpeedAngular = SpeedAngularFromMap;

            }

        }


        public static bool EnableAngularComponent
        {
            get { return CorVirPro1.EnableAngularComponent; }
            set { CorVirPro1.EnableAngularComponent = value; }
        }

        #endregion



        #region ".Net Draw functions"

        /// <summary>
        /// Sends every active stored polygon to OpenGL as one point array in its stored order. Any
        /// exception marks the work as not open, which makes later saves return without writing.
        /// </summary>
        private static void DrawStoredPolygons()
        {
            try
            {
                int PolInTotal, j;
                System.Collections.Generic.List<TypesPoint.CPointF> WorkPt = new System.Collections.Generic.List<TypesPoint.CPointF>();

                for (PolInTotal = 0; PolInTotal < polygonsActiveCount; PolInTotal++)
                {
                    WorkPt.Clear();
                    int start = polygonStart[polygonsActive[PolInTotal]];
                    int WorkCount = polygonLength[polygonsActive[PolInTotal]];
                    for (j = 0; j < WorkCount; j = j + 1)
                    {

                        WorkPt.Add(new TypesPoint.CPointF(pointsX[start + j],
                            pointsY[start + j]));

                    }
                    _OpenGL.OpenGl.DibujarPoligono(WorkPt.ToArray(), colorNoOverlap, Alfa);
                }
            }
            catch
            {
                fileOpenOk = false;
            }
        }
        /// <summary>
        /// Draw Polygons
        /// </summary>
        static private void DrawTrackPolygons()
        {


            for (int m = 0; m < MapJob.ProcessSects.TrackUse.Count; m++)
            {
                if (MapJob.ProcessSects.TrackUse[m].Points.Count > 2)
                {
                    _OpenGL.OpenGl.DibujarPoligono(MapJob.ProcessSects.TrackUse[m].Points.ToArray(), colorNoOverlap, Alfa);
                }
            }

        }

        /// <summary>
        /// This is used to anticipo sections, to detect this point in showing activity
        /// </summary>
        static void DrawAnticipoMarks()
        {
            for (int m = 0; m < CorVirPro1.PointEspecials.Count; m++)
            {
                markPoints[0] = new TypesPoint.CPointF(CorVirPro1.PointEspecials[m].OnPosition.X, CorVirPro1.PointEspecials[m].OnPosition.Y);
                markPoints[1] = new TypesPoint.CPointF(markPoints[0].X, markPoints[0].Y + 0.5F);
                markPoints[2] = new TypesPoint.CPointF(markPoints[0].X + 0.5F, markPoints[0].Y);
                _OpenGL.OpenGl.DibujarPoligono(markPoints, System.Drawing.Color.Red, 1);

                markPoints[0] = new TypesPoint.CPointF(CorVirPro1.PointEspecials[m].Poff.X, CorVirPro1.PointEspecials[m].Poff.Y);
                markPoints[1] = new TypesPoint.CPointF(markPoints[0].X, markPoints[0].Y + 0.5F);
                markPoints[2] = new TypesPoint.CPointF(markPoints[0].X + 0.5F, markPoints[0].Y);
                _OpenGL.OpenGl.DibujarPoligono(markPoints, System.Drawing.Color.Yellow, 1);
            }
        }

        #endregion




        /// <summary>
        /// Draws the active stored polygons with GDI+ into G after clearing it to white. Points are
        /// scaled by the all-screen zoom around PointCentralUtmShape and placed at
        /// positionMachineOther, with Y flipped so that north is up. Each run of three consecutive
        /// points is filled as a triangle, which covers the strip since its points alternate
        /// between the edges. Any exception marks the work as not open.
        /// </summary>
        public static void DrawAllPolygonesGrf(Graphics G)
        {
            try
            {

                int j;
                System.Collections.Generic.List<System.Drawing.Point> WorkPt = new System.Collections.Generic.List<System.Drawing.Point>();
                System.Drawing.Point[] WorkPt3 = new System.Drawing.Point[3];
                G.Clear(System.Drawing.Color.White);
                for (int PolInTotal = 0; PolInTotal < polygonsActiveCount; PolInTotal++)
                {
                    WorkPt.Clear();
                    int start = polygonStart[polygonsActive[PolInTotal]];
                    int WorkCount = polygonLength[polygonsActive[PolInTotal]];
                    for (j = 0; j < WorkCount; j = j + 1)
                    {
                        float screenX = (pointsX[start + j] - PointCentralUtmShape.X) * 0.259512f * zoomAllScreenStd + positionMachineOther.X;
                        float screenY = (PointCentralUtmShape.Y - pointsY[start + j]) * 0.259512f * zoomAllScreenStd + positionMachineOther.Y;
                        WorkPt.Add(new System.Drawing.Point((int)screenX, (int)screenY));
                    }
                    for (j = 0; j < WorkPt.Count - 2; j++)
                    {
                        WorkPt.CopyTo(j, WorkPt3, 0, 3);
                        G.FillPolygon(brushNoOverlap, WorkPt3);
                    }
                }
            }
            catch
            {
                fileOpenOk = false;
            }
        }



        #region Local Class


        /// <summary>
        /// State of one section: its width, whether it is on, and the two event flags that
        /// UpdateSectionsPaint sets on a change.
        /// </summary>
        public class Sects
        {
            public bool EventOn;
            public bool EventOff;
            public bool On;

            public float LengthSection;

            public Sects(float length)
            {
                LengthSection = length;
            }
        }
        /// <summary>
        /// One open strip. InPoUp and InPoDown are indexes into PointSect for its two edges, and
        /// Points holds their pairs in recording order.
        /// </summary>
        public class Track
        {
            public int InPoUp;
            public int InPoDown;
            public System.Collections.Generic.List<TypesPoint.CPointF> Points = new System.Collections.Generic.List<TypesPoint.CPointF>();
            public Track(int inPoUp, int inPoDown)
            {
                InPoUp = inPoUp;
                InPoDown = inPoDown;
            }
        }
        /// <summary>
        /// Shared section and track state, used by MapJob and by whoever reports the section bits.
        /// </summary>
        public static class ProcessSects
        {

            public static float[] PtLengthLeftToRight;
            /// <summary>
            /// Set by AddPointsToTracks after a turn. It makes the next UpdateSectionsPaint rebuild
            /// the tracks even when no bit has changed.
            /// </summary>
            static internal bool forceRebuild = false;
            public static System.Collections.Generic.List<Sects> Sections = new System.Collections.Generic.List<Sects>();
            public static System.Collections.Generic.List<TypesPoint.CPointF> PointSect = new System.Collections.Generic.List<TypesPoint.CPointF>();
            public static System.Collections.Generic.List<Track> TrackUse = new System.Collections.Generic.List<Track>();
            public static int SectionsBitsLast = 0;
            public static int SectionsBitsChange = 0;
            public static bool ThereIsSomeActive = false;
            public static bool ThereIsChange = false;

            public static bool Have2Points = false;
            public static bool Have1Point = false;

            public static bool ModeAuto = false;

            /// <summary>
            /// Takes the section bits, one per section, and updates each section's state and
            /// events. If any bit changed, or a rebuild was forced, it stores the open tracks and
            /// builds new ones: one per run of adjacent sections that are on. While mapping is off,
            /// every section is treated as off.
            /// </summary>
            public static void UpdateSectionsPaint(ushort Sections)
            {


                if (MapJob.playMapeo == false)
                {
                    Sections = 0;
                }
                for (int i = 0; i < MapJob.ProcessSects.Sections.Count; i++)
                {
                    if (_FuncionesRS232.CFuncionesRS232.IsBitSet(Sections, i) && MapJob.ProcessSects.Sections[i].On == false)
                    {
                        MapJob.ProcessSects.Sections[i].EventOff = true;
                    }
                    else if (_FuncionesRS232.CFuncionesRS232.IsBitSet(Sections, i) == false && MapJob.ProcessSects.Sections[i].On == true)
                    {
                        MapJob.ProcessSects.Sections[i].EventOn = true;
                    }
                    MapJob.ProcessSects.Sections[i].On = _FuncionesRS232.CFuncionesRS232.IsBitSet(Sections, i);

                }



                // XOR leaves a 1 wherever a section changed. From 0b0110 to 0b0011 the change is
                // 0b0101.
                SectionsBitsChange = SectionsBitsLast ^ Sections;
                SectionsBitsLast = Sections;



                ThereIsSomeActive = false;
                if (SectionsBitsLast != 0)
                {
                    ThereIsSomeActive = true;
                }

                if (SectionsBitsChange != 0 || forceRebuild == true)
                {//New full polygon when some section change the state

                    ThereIsChange = true;
                    if (MapJob.playMapeo)
                    {
                        for (int i = 0; i < TrackUse.Count; i++)
                        {
                            // While mapping, every open track is stored before the list is
                            // cleared. With ForOverFlow set, recording restarts at the current
                            // position.
                            MapJob.LoadPolygoneInPorccessToMain(true, i);
                        }
                    }
                    TrackUse.Clear();


                    // A run starts at a section that is on after one that is off. It ends at the
                    // first section that is off, or at the point past the last section. For [on,
                    // on, off, on], this gives tracks (0,2) and (3,4). A single section gives
                    // (0,1) directly.
                    if (SectionsBitsLast != 0)
                    {
                        for (int i = 0; i < MapJob.ProcessSects.Sections.Count; i++)
                        {
                            if (i == 0)
                            {
                                if (MapJob.ProcessSects.Sections[0].On)
                                {
                                    TrackUse.Add(new Track(0, MapJob.ProcessSects.Sections.Count == 1 ? 1 : 0));
                                }

                            }
                            else
                            {
                                if (MapJob.ProcessSects.Sections[i].On == true && MapJob.ProcessSects.Sections[i - 1].On == false)
                                {
                                    TrackUse.Add(new Track(i, 0));

                                }
                                else if (MapJob.ProcessSects.Sections[i].On == false && MapJob.ProcessSects.Sections[i - 1].On == true)
                                {
                                    TrackUse[TrackUse.Count - 1].InPoDown = i;

                                }
                                if (i == MapJob.ProcessSects.Sections.Count - 1 &&
                                    MapJob.ProcessSects.Sections[MapJob.ProcessSects.Sections.Count - 1].On == true)
                                {
                                    TrackUse[TrackUse.Count - 1].InPoDown = i + 1;

                                }
                            }
                        }

                        // Except on the first rebuild after mapping starts, each new track begins
                        // with the cross line at the current position. That way the strip starts
                        // where the section switched, not at the next recorded point. Without
                        // sections, this happens only on a forced rebuild.
                        if (MapJob.justStarted == false)
                        {
                            if (MapJob.SectionsToUse)
                            {
                                for (int l = 0; l < TrackUse.Count; l++)
                                {
                                    TrackUse[l].Points.Add(PointSect[TrackUse[l].InPoUp]);
                                    TrackUse[l].Points.Add(PointSect[TrackUse[l].InPoDown]);
                                }
                            }
                            else
                            {
                                if (forceRebuild)
                                {
                                    TrackUse[0].Points.Add(PointSect[0]);
                                    TrackUse[0].Points.Add(PointSect[1]);
                                }

                            }
                        }
                        MapJob.justStarted = false;
                    }
                    // Cleared on every rebuild, so one turn causes one rebuild.
                    forceRebuild = false;

                }

            }

        }

        #endregion




    }
}
