using System;

using _GeometryWelvobex;

using TypesPoint;

namespace _VirtualAntenna;

/// <summary>
///     Provides static data and methods for calculating antenna data, specifically
///     azimuth angle and angular speed.
/// </summary>
/// <remarks>
///     This class is used to track the position of an antenna and calculate its
///     azimuth angle and angular speed based on changes in position over time. The
///     calculations are adjusted for two different approaches to the antenna
///     orientation, based on whether the antenna is moving forward or backward.
///     This class may use the following assembly:
///     <list type="bullet">
///         <item>
///             <description>TypesPoint</description>
///         </item>
///         <item>
///             <description>GeometryWelvobex</description>
///         </item>
///     </list>
/// </remarks>
// ReSharper disable ConvertToConstant.Global
// ReSharper disable ClassCanBeSealed.Global
// ReSharper disable MemberCanBeInternal
// ReSharper disable FieldCanBeMadeReadOnly.Global
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable InconsistentNaming
public static class VirtualAntenna
{
    #region Variables globales en la biblioteca

    /// <summary>
    ///     Represents the calculated global point of the antenna.
    /// </summary>
    public static CPointF ResuPoint = new();

    /// <summary>
    ///     Represents the calculated azimuth angle in grades of the antenna.
    /// </summary>
    /// <remarks>
    ///     The calculated azimuth angle of the virtual antenna in degrees. This
    ///     value is converted from <see cref="ResuAzimutRad" /> by the
    ///     <see cref="UpdatePoint(CPointF, bool)" /> method.
    /// </remarks>
    public static float ResuAzimutGrade;

    /// <summary>
    ///     Contains the average history of the calculated azimuth angle in
    ///     radians of the antenna.
    /// </summary>
    private static float[] __MovingAverageAzimutRad = new float[15];

    /// <summary>
    ///     Represents the calculated azimuth angle in radians of the antenna.
    /// </summary>
    /// <remarks>
    ///     Represents the calculated azimuth angle in radians of the antenna after
    ///     an update by the <see cref="UpdatePoint(CPointF, bool)" /> method.
    ///     <para>
    ///         Note that the result of this variable will be approximate, you will
    ///         be able to refine this result by using the variables available in the
    ///         <see cref="Setup" /> class.
    ///     </para>
    /// </remarks>
    public static float ResuAzimutRad;

    #endregion

    #region Variables estaticas privadas

    /// <summary>
    ///     A boolean flag indicating whether the system is in its initial state
    ///     or not.
    /// </summary>
    /// <remarks>
    ///     If set to <c>true</c>, the system is in its initial state and has not
    ///     performed any previous position updates. If set to <c>false</c>, the
    ///     system has been initialized and is operational.
    /// </remarks>
    private static bool __FlagInitVar = true;

    /// <summary>
    ///     Indicates whether the system is awaiting the second point in its
    ///     processing. This flag is set to <c>true</c> after the first point
    ///     has been captured, and set to <c>false</c> once the second point
    ///     has been used to obtain the initial angle.
    /// </summary>
    /// <remarks>
    ///     The <see cref="__FlagWaitingNextPoint" /> flag is used to control the
    ///     timing of the processing cycle in the <see cref="UpdatePoint(CPointF,
    ///     bool)" /> method.
    /// </remarks>
    private static bool __FlagWaitingNextPoint = false;

    /// <summary>
    ///     Represents the current state of the antenna. Tracks its position and azimuth angle.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///     The <see cref="__CurrentStateAntenna" /> variable represents the current position
    ///     and angle of the antenna, and uses the <see cref="AntennaPose" /> structure.
    ///     </para>
    ///     <para>
    ///     The coordinates of the antenna position can be accessed using the
    ///     <see cref="CPointF.X" /> and <see cref="CPointF.Y" /> properties of
    ///     <see cref="AntennaPose.Position" />.
    ///     </para>
    /// </remarks>
    private static AntennaPose __CurrentStateAntenna = new(-1f, -1f, -1f);

    /// <summary>
    ///     Represents the previous position of the antenna.
    /// </summary>
    /// <remarks>
    ///     This variable is used to detect when the antenna leaves the reverse
    ///     movement. It uses the <see cref="CPointF" /> structure from the
    ///     <see cref="TypesPoint" /> namespace.
    /// </remarks>
    private static CPointF __PreviousPointAntenna = new(0, 0);

    /// <summary>
    ///     Represents the angle of the antenna obtained from the first two points
    ///     in the <see cref="UpdatePoint(CPointF, bool)" /> method.
    /// </summary>
    private static float __AngleInitialAntenna = float.NaN;

    /// <summary>
    ///     Indicates whether the previous update of the antenna was made with speed.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///     While this flag is set to <see langword="true" />, the antenna keeps
    ///     its current forward or reverse state.
    ///     </para>
    ///     <para>
    ///     This flag is used to prevent abrupt changes in the antenna's
    ///     movement while it is transitioning.
    ///     </para>
    /// </remarks>
    private static bool __FlagPreviousWithSpeed = false;

    #endregion

    #region Variables estaticas publicas

    /// <summary>
    ///     Represents the angular speed of the antenna.
    /// </summary>
    /// <remarks>
    ///     The angular speed is calculated but may require additional adjustment
    ///     to refine the accuracy of the calculation.
    ///     <para>
    ///         This variable is typically updated by calling the
    ///         <see cref="UpdateSpeedAngular" /> method.
    ///     </para>
    /// </remarks>
    public static float SpeedAngular;

    #endregion

    #region Variables estaticas privadas para calcular el azimut

    /// <summary>
    ///     An integer that stores the number of milliseconds that elapsed since
    ///     the system was started at the last update to the
    ///     <see cref="SpeedAngular" />.
    /// </summary>
    private static int __TickCountUpdateSpeedAngular = 0;

    /// <summary>
    ///     A static variable that represents the last azimuth angle in radians
    ///     that was updated by the <see cref="UpdateSpeedAngular" /> method.
    /// </summary>
    private static float __LastResuAzimutRadUpdatedSpeedAngular = 0.0F;

    /// <summary>
    ///     Represents the history of average angular speeds for the
    ///     <see cref="UpdateSpeedAngular()" /> method.
    /// </summary>
    /// <remarks>
    ///     The <see cref="__MovingAverageSpeedAngular" /> variable is used to
    ///     store best quality angular speed for the
    ///     <see cref="UpdateSpeedAngular()" /> method.
    /// </remarks>
    private static float[] __MovingAverageSpeedAngular = new float[6];
    // 6 debido a que la diferencia de los valores obtenidos no son congruentes

    #endregion

    #region Metodos estaticos publicos

    /// <summary>
    ///     Updates the virtual antenna's position based on given parameters.
    /// </summary>
    /// <remarks>
    ///     Updates the antenna's position by checking if it's updating it for the first time.
    ///     If so, it will update the first and second points, calculating the initial angle. Otherwise,
    ///     it will simply compute a new angle and position based on the point and speed.
    /// </remarks>
    /// <param name="AntennaPoint">Represents the current antenna position.</param>
    /// <param name="ThereIsSpeed">Indicates if the current speed is valid.</param>
    public static void UpdatePoint(CPointF AntennaPoint, bool ThereIsSpeed)
    {
        if (__FlagInitVar)
        {
            #region Actualizo por primera vez el punto 1

            // No heading can be derived from a single fix, so results are marked invalid and
            // ResuPoint is set to NaN until a second fix arrives.
            VirtualAntenna.Status.IsValid = false;

            __FlagInitVar = false;
            __FlagWaitingNextPoint = true;

            __CurrentStateAntenna.Position =
                new CPointF(AntennaPoint.X, AntennaPoint.Y);
            ResuPoint = new CPointF(float.NaN, float.NaN);

            #endregion
        }
        else
        {
            if (__FlagWaitingNextPoint)
            {
                #region Actualizo por segunda vez el punto 2 calculo para obtner el angulo

                // The first heading is the chord from the first fix to the second; if both fixes
                // are equal Atan2 returns 0.
                __AngleInitialAntenna = __CurrentStateAntenna.Azimuth =
                    (float)Math.Atan2(
                        AntennaPoint.Y - __CurrentStateAntenna.Position.Y,
                        AntennaPoint.X - __CurrentStateAntenna.Position.X);
                    
                __FlagWaitingNextPoint = false;
                #endregion
            }

            // Son 2 veces o mas en el ciclo, ahora si vamos a calcular
            VirtualAntenna.Status.IsValid = true;

            // Calculamos un nuevo punto y un nuevo angulo
            AntennaPose newPose =
                CalculatePointAntenna(
                    __CurrentStateAntenna,
                    AntennaPoint,
                    ThereIsSpeed);

            // A NaN position from the circle-line step marks the output invalid; the heading then
            // keeps its last value and the average is not fed.
            if (float.IsNaN(newPose.Position.X) || float.IsNaN(newPose.Position.Y))
                VirtualAntenna.Status.IsValid = false;

            // The raw fix, not the computed front point, becomes the base position for the next
            // call.
            __CurrentStateAntenna.Position = AntennaPoint;
            __CurrentStateAntenna.Azimuth = newPose.Azimuth;
            ResuPoint = newPose.Position;
            if (!VirtualAntenna.Status.IsValid)
                return;
            // Math.Atan2 gives a mathematical angle, counter-clockwise from the X axis; pi/2 minus
            // it gives a compass azimuth, clockwise from the Y axis. Example: Atan2 = 0 (pointing
            // along +X) gives azimuth pi/2 (90 degrees).
            ResuAzimutRad = 1.5707964f - __CurrentStateAntenna.Azimuth;
            // The subtraction can drop below zero by up to 3/2 pi, so one added turn brings it
            // into 0..2 pi.
            if (ResuAzimutRad < 0f)
            ResuAzimutRad += 6.2831855f;

            // The average is done on the circle so that values around 0 and 2 pi do not cancel to
            // pi; the buffer holds 15 entries but only ResuAzimutRadAverageCount of them are used.
            ResuAzimutRad =
                GeometryGua.Angle.AverageRadian360(
                    __MovingAverageAzimutRad,
                    VirtualAntenna.Setup.ResuAzimutRadAverageCount,
                    ResuAzimutRad);

            ResuAzimutGrade =
                GeometryGua.ConvertRadToGrades(ResuAzimutRad);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    ///     Calculates the azimuth angle and position of the antenna.
    /// </summary>
    /// <param name="currentAntenna">
    ///     Represents the current <see cref="AntennaPose" />
    ///     of the antenna, including its position and angle.
    /// </param>
    /// <param name="newPointAntenna">
    ///     A new <see cref="CPointF" /> structure that
    ///     represents the new position of the antenna.
    /// </param>
    /// <param name="ThereIsSpeed">
    ///     Indicates whether the antenna has a valid speed at the new position.
    /// </param>
    /// <returns>
    ///     An <see cref="AntennaPose" /> object that contains the calculated
    ///     position and angle of the antenna, in either the forward or reverse
    ///     direction, depending on the situation.
    /// </returns>
    private static AntennaPose CalculatePointAntenna(
        AntennaPose currentAntenna,
        CPointF newPointAntenna,
        bool ThereIsSpeed)
    {
        float angleDifference;
        float resultAngle;
        float newAngle;
        float angle;

        bool reverseEnded = false;

        #region Bloque 1: Si ha cambiado la velocidad de signo, es decir, de negativa a positiva

        float distanceToPreviousPoint =
            GeometryGua.GetDistanceTwoAbsPointF(
                newPointAntenna,
                __PreviousPointAntenna);

        // Reverse is left once the vehicle has moved more than MaxDistanceAllowedInReverse from
        // the point where the last state change happened.
        if (Status.IsReverse &&
            distanceToPreviousPoint > VirtualAntenna.Config.MaxDistanceAllowedInReverse)
        {
            Status.IsReverse = false;
            reverseEnded = true;
            __PreviousPointAntenna = newPointAntenna;
            // The stored heading is flipped by pi because, while in reverse, it pointed from front
            // to rear; the forward method needs it pointing the way of travel again.
            currentAntenna.Azimuth += 3.1415927f;
            if (currentAntenna.Azimuth > 6.283185307179586)
                currentAntenna.Azimuth -= 6.2831855f;
        }

        #endregion

        #region Bloqe 2: Efectuamos el calculo como si estuviera en posicion normal. Se calculan los valores predecibles si la velocidad es normal

        AntennaPose result;
        // Calculamos el punto delantero de acuerdo al offset con el angulo normal
        CPointF frontPoint;

        frontPoint.X = currentAntenna.Position.X;
        frontPoint.Y = currentAntenna.Position.Y;
        angle = currentAntenna.Azimuth;

        // Calculamos el punto trasero de acuerdo al offset con el angulo
        // normal
        CPointF rearPoint;

        // The rear point sits OffsetVertical behind the current position along the current
        // heading; with offset 2 and angle 0 it is at X - 2, same Y.
        rearPoint.X =
            currentAntenna.Position.X -
            VirtualAntenna.Setup.OffsetVertical * (float)Math.Cos(angle);

        rearPoint.Y =
            currentAntenna.Position.Y -
            VirtualAntenna.Setup.OffsetVertical * (float)Math.Sin(angle);

        // ;Calculo caso normal de angulo
        if (ThereIsSpeed)
        {
            // arco tangente entre dos puntos
            newAngle =
                (float)Math.Atan2(
                    newPointAntenna.Y - frontPoint.Y,
                    newPointAntenna.X - frontPoint.X);

            if (newAngle < 0f)
                newAngle += 6.2831855f;

            // When reverse has just ended this call, the chord from the old position points
            // backwards relative to the flipped heading, so it is turned by pi as well to keep
            // both angles in the same frame before they are compared.
            if (reverseEnded)
            {
                newAngle += 3.1415927f;
                if (newAngle > 6.283185307179586)
                    newAngle -= 6.2831855f;
            }
        }
        else
        {
            newAngle = angle;
        }

        // The stored heading may be a raw arc tangent below zero, so the difference is taken
        // modulo one turn before it is folded to 0..pi.
        angleDifference =
            Math.Abs(newAngle - angle) % 6.2831855f;

        if (angleDifference >
            Math.PI)
        {
            angleDifference =
                6.2831855f -
                angleDifference;
        }

        #endregion

        #region Parte 3: Calculo entre 0 y (3/4)pi

        // A turn smaller than 3/4 pi (135 degrees) is treated as ordinary forward travel; anything
        // larger is read as the vehicle backing up, since a real forward turn that sharp between
        // two fixes is not expected.
        if (angleDifference < 2.356194490192345
                             )
        {
            // The forward or reverse state only switches when the previous call had no speed and
            // this one has speed, so one noisy fix cannot flip the direction.
            if (Status.IsReverse &&
                !__FlagPreviousWithSpeed)
            {
                // Cambiamos de estado, somos ahora del metodo delantero
                if (ThereIsSpeed)
                {
                    Status.IsReverse = false;
                    __PreviousPointAntenna = newPointAntenna;
                }
            }

            // Estamos en el nuevo punto
            frontPoint =
                __LinePointByPointAndDistance(
                    newPointAntenna,
                    VirtualAntenna.Setup.OffsetVertical,
                    rearPoint,
                    frontPoint);
            // Ahora calcula el angulo trigonometrico entre dos puntos
            resultAngle =
                (float)Math.Atan2(
                    newPointAntenna.Y - frontPoint.Y,
                    newPointAntenna.X - frontPoint.X);
        }
        else
        {
            #endregion

            #region Parte 4: Calculo entre (3/4pi) y PI

            /* Retrocedemos aqui, somos un metodo de retroceso */

            if (!Status.IsReverse && !__FlagPreviousWithSpeed)
            {
                // Cambiamos de estado, somos ahora del metodo trasero
                if (ThereIsSpeed)
                {
                    Status.IsReverse = true;
                    __PreviousPointAntenna = newPointAntenna;
                }
            }

            // Calcula el angulo que nos hace falta para el punto trasero
            angle =
                1.5707964f -
                newAngle;

            if (angle < 0f)
            {
                angle +=
                    6.2831855f;
            }

            // In reverse the front point is projected from the new fix along the azimuth-style
            // angle pi/2 minus newAngle, at OffsetVertical distance.
            frontPoint =
                GeometryGua.GetNewPointOrgRadLong(newPointAntenna, angle,
                    VirtualAntenna.Setup.OffsetVertical);

            // The reported heading is the direction of travel turned by pi, so in reverse it keeps
            // pointing the way the vehicle faces.
            newAngle +=
                3.1415927f;

            if (newAngle >
                6.283185307179586)
            {
                newAngle -=
                    6.2831855f;
            }

            resultAngle = newAngle;

            #endregion
        }

        // Stored after both branches so the next call knows whether this fix had speed; a true
        // here blocks the state change on the following call.
        __FlagPreviousWithSpeed = ThereIsSpeed;
        result =
            new AntennaPose(frontPoint, resultAngle);

        // Regresamos e informamos
        return result;
    }

    #endregion



    /// <summary>
    ///     Calculates the intersection between a circle with a given radius and
    ///     the line formed by two points.
    ///     The method returns the intersection point that is nearest to the
    ///     first point of the line.
    /// </summary>
    /// <param name="center">
    ///     A <see cref="CPointF" /> structure that represents the
    ///     center of the circle.
    /// </param>
    /// <param name="radius">
    ///     The radius of the circle that intersects the line. This
    ///     defines the offset distance from the antenna's position.
    /// </param>
    /// <param name="lineStart">
    ///     The first point of the line.
    /// </param>
    /// <param name="lineEnd">
    ///     The second point of the line.
    /// </param>
    /// <returns>
    ///     A <see cref="CPointF" /> structure that represents the point on the
    ///     circle that lies on the line formed by the first and second points.
    ///     The point is the one nearest to the first point. If no
    ///     valid line or point is found, the method returns a <see cref="CPointF" />
    ///     with <see cref="float.NaN" /> values and sets the <see cref="VirtualAntenna.Status.IsValid" />
    ///     flag
    ///     to <c>
    ///         false
    ///     </c>
    ///     .
    /// </returns>
    private static CPointF __LinePointByPointAndDistance(
        CPointF center,
        float radius,
        CPointF lineStart,
        CPointF lineEnd)
    {
        #region Declaracion de variables a utilizar

        float dx, deltaDown;

        float dy;
        float quadA;
        float quadB;

        float deltaBase;

        float factor;

        dx =
            lineEnd.X -
            lineStart.X;

        dy =
            lineEnd.Y -
            lineStart.Y;

        quadA =
            dx * dx + dy * dy;

        quadB =
            2f *
            (dx * (lineStart.X - center.X) +
             dy * (lineStart.Y - center.Y));

        deltaBase =
            (lineStart.X - center.X) *
            (lineStart.X - center.X) +
            (lineStart.Y - center.Y) *
            (lineStart.Y - center.Y) - radius * radius;

        deltaDown =
            quadB * quadB - 4f * quadA * deltaBase;

        #endregion

        #region Valido sintacticamente los datos de entrada

        // A degenerate line (rear and front points coinciding within 1e-7 squared length) or a
        // negative discriminant means the circle and the line do not meet; the tracker is then
        // reset so the next two fixes rebuild the initial heading.
        if (quadA <= 1e-07 ||
            deltaDown < 0f)
        {
            // Fuera de rango, no tenemos solucion
            CPointF invalidPoint = new(float.NaN, float.NaN);

            Status.IsValid = false;

            // Forcing the first-point state makes the next UpdatePoint capture a fresh start
            // position instead of building on a pose that produced no solution.
            __FlagInitVar = true;
            __FlagWaitingNextPoint = false;

            return invalidPoint;
        }

        #endregion
        #region Proceso: Rutina de calculo principal

        // A zero discriminant means the line only touches the circle, so both roots coincide and a
        // single point is returned.
        if (deltaDown == 0f)
        {
            factor = -quadB / (2f * quadA);

            CPointF tangentPoint = new(lineStart.X + factor * dx, lineStart.Y + factor * dy);

            return tangentPoint;
        }

        // Parameter t along lineStart to lineEnd: t = 0 is lineStart and t = 1 is lineEnd, so each
        // root gives a point lineStart + t times (dx, dy).
        factor =(float)((-quadB + Math.Sqrt(deltaDown)) / (2f * quadA));

        CPointF firstPoint = new(lineStart.X + factor * dx, lineStart.Y + factor * dy);
        factor = (float)((-quadB - Math.Sqrt(deltaDown)) / (2f * quadA));

        CPointF secondPoint = new(lineStart.X + factor * dx, lineStart.Y + factor * dy);

        if (GeometryGua.DistanceTwoPointF(lineStart, firstPoint) <GeometryGua.DistanceTwoPointF(lineStart, secondPoint))

            return firstPoint;
        else
            return secondPoint;

        #endregion
    }

    /// <summary>
    ///     Updates the angular speed of the virtual antenna.
    /// </summary>
    /// <remarks>
    ///     This method must be called at a fixed interval to correctly calculate the angular speed.
    ///     The angular speed is calculated by comparing the current antenna angle
    ///     with the previous one and applying a moving average filter to the result.
    ///     Finally, the result is adjusted by the factor
    ///     <see cref="Setup.FactorAjustmentSpeedAngular" />.
    /// </remarks>
    public static void UpdateSpeedAngular()
    {
        // Environment.TickCount is in milliseconds and wraps; a wrap or a first call gives a gap
        // outside 0..2 seconds and is skipped.
        float elapsedSeconds = (Environment.TickCount - __TickCountUpdateSpeedAngular) / 1000f;

        SpeedAngular = 0.0f;
        // Gaps of zero or of two seconds or more give no speed, so a stalled caller reports 0
        // instead of a rate over a stale interval.
        if (elapsedSeconds > 0.0f &&
            elapsedSeconds < 2.0f)
        {
            float angleDelta = ResuAzimutRad - __LastResuAzimutRadUpdatedSpeedAngular;

            // The jump is limited to a quarter turn either way so a crossing of 0 / 2 pi reads as
            // a small change; example: from 6.2 to 0.1 gives -6.1, plus 2 pi is about 0.18.
            if (angleDelta < -1.5707963267948966)
                angleDelta += 6.2831855f;

            else if (angleDelta > 1.5707963267948966)
                angleDelta -= 6.2831855f;

            SpeedAngular = angleDelta / elapsedSeconds;
            
            SpeedAngular =
                GeometryGua.AverageStdFloat(
                    __MovingAverageSpeedAngular,
                    VirtualAntenna.Setup.SpeedAngularAverageCount,
                    SpeedAngular);
            
            // The averaged value is scaled by FactorAjustmentSpeedAngular, 1.3 by default.
            SpeedAngular *= VirtualAntenna.Setup.FactorAjustmentSpeedAngular;
        }

        // Time and azimuth are stored on every call, including skipped ones, so the next interval
        // is measured from this call.
        __TickCountUpdateSpeedAngular = Environment.TickCount;
        __LastResuAzimutRadUpdatedSpeedAngular = ResuAzimutRad;
    }

    /// <summary>
    ///     Represents a struct object that contains point and angle<br></br> of
    ///     the state of the antenna.
    /// </summary>
    /// <remarks>
    ///     The <see cref="AntennaPose" /> struct is used to store the position
    ///     and angle of the antenna. It provides two constructors for creating a
    ///     new instance of the struct, with the first taking individual X and Y
    ///     coordinates and the second taking a <see cref="CPointF" /> structure.
    ///     <para>
    ///         Note: The position and angle are public and can be accessed directly
    ///         through the struct instance.
    ///     </para>
    /// </remarks>
    /// <code>
    /// // Example usage
    /// AntennaPose pose = new AntennaPose(x, y, angle);
    /// float pointX = pose.Position.X;
    /// float pointY = pose.Position.Y;
    /// float angle = pose.Azimuth;
    /// </code>
    private struct AntennaPose
    {
        public CPointF Position;

        public float Azimuth;

        public AntennaPose(float x, float y, float angle)
        {
            Position.X = x;
            Position.Y = y;
            Azimuth = angle;
        }

        public AntennaPose(CPointF point, float angle)
        {
            Position = point;
            Azimuth = angle;
        }
    }

    #region Clases estaticas privadas delimitadoras

    /// <summary>
    ///     Provides limits for the virtual antenna.
    /// </summary>
    /// <remarks>
    ///     The <see cref="Config" /> class contains the
    ///     <see cref="MaxDistanceAllowedInReverse" /> field, which sets the distance
    ///     after which the antenna leaves the reverse movement.
    /// </remarks>
    public static class Config
    {
        #region Public settings

        /// <summary>
        /// Distance is in the same units as the position fixes.
        /// </summary>
        public static float MaxDistanceAllowedInReverse = 20f;

        #endregion
    }

    /// <summary>
    ///     Provides configuration settings for the virtual antenna.
    /// </summary>
    /// <remarks>
    ///     The <see cref="Setup" /> class provides configuration options for the
    ///     virtual antenna, including the averaging counts, as well as the
    ///     vertical offset distance.
    ///     <para>
    ///         The <see cref="OffsetVertical" /> property determines the length
    ///         from the front to the rear ground pole of the antenna, and is
    ///         always stored as an absolute value.
    ///     </para>
    ///     <para>
    ///         The <see cref="FactorAjustmentSpeedAngular" /> property is a
    ///         public static field that adjusts the azimuth speed.
    ///     </para>
    /// </remarks>
    public static class Setup
    {
        #region Public settings

        public static float FactorAjustmentSpeedAngular = 1.3f;

        public static int SpeedAngularAverageCount = 3;

        public static int ResuAzimutRadAverageCount = 3;

        #endregion

        private static float __OffsetVertical;

        public static float OffsetVertical
        {
            get => __OffsetVertical;
            // Only the magnitude is kept; a negative offset behaves the same as its positive
            // value.
            set => __OffsetVertical = Math.Abs(value);
        }
    }

    /// <summary>
    ///     Provides the status of the virtual antenna, use this class
    ///     to <see cref="IsValid" /> and <see cref="IsReverse" /> antenna.
    /// </summary>
    public static class Status
    {
        /// <summary>
        ///     Returns the status of the virtual antenna.
        /// </summary>
        /// <remarks>
        ///     The <see cref="IsValid" /> property returns a <see langword="bool" />
        ///     value indicating whether the virtual antenna is in a valid state to
        ///     update its azimuth and position.
        /// </remarks>
        public static bool IsValid;

        /// <summary>
        ///     Specifies whether the virtual antenna has been inverted.
        /// </summary>
        /// <remarks>
        ///     <para>
        ///     Use this property to check the status of the virtual antenna when
        ///     the antenna has been inverted.
        ///     </para>
        ///     <para>
        ///     The <see cref="IsReverse" /> property operates in conjunction with
        ///     the reverse orientation and position update process.
        ///     </para>
        /// </remarks>
        public static bool IsReverse;
    }

    #endregion 
}
