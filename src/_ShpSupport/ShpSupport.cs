/*
 * Provides static helpers for the shape file code: byte-order-aware packing and unpacking of Int32
 * and double values inside a byte array, which MainFileHeader uses at fixed header offsets; two
 * conversions from geographic degrees to metres; and two reorderings of polygon vertices. The
 * TypeFile values are the codes stored at header offset 20, and ErrorFile marks a header that
 * could not be read. The byte helpers write into the caller's array at StartIndex and throw when
 * the array is too short.
 */
using System;
using TypesPoint;

namespace _ShpSupport;

// ReSharper disable once ArrangeModifiersOrder
#pragma warning disable 1591
public enum TypeFile { ErrorFile = -1, ShpJob = 1, ShpApp = 2 }

// ReSharper disable once ArrangeModifiersOrder
// ReSharper disable once UnusedType.Global
public enum ErrorsShpHead { OK, NoEsFileTrabajo, NoEsFilePrescripcion, NoOpenFile, ErrorProcessDato }

#pragma warning restore 
public static class ShpSupport
{
    /// <summary>
    /// BigEndian true reads the four bytes in reversed order, which decodes big-endian data on a
    /// little-endian machine. BigEndian false uses the platform's native order.
    /// </summary>
    public static int ExtractInt32(byte[] Data, int StartIndex, bool BigEndian)
    {
        // For example, bytes 00 00 01 02 at StartIndex are copied as 02 01 00 00, which a
        // little-endian BitConverter decodes as 258.
        if (BigEndian)
        {
            var TempArray = new byte[4];
            TempArray[0] = Data[StartIndex + 3];
            TempArray[1] = Data[StartIndex + 2];
            TempArray[2] = Data[StartIndex + 1];
            TempArray[3] = Data[StartIndex];
            return BitConverter.ToInt32(TempArray, 0);
        }

        // Decodes straight from Data without copying; BitConverter throws if fewer than four bytes
        // follow StartIndex.
        return BitConverter.ToInt32(Data, StartIndex);
    }

    /// <summary>
    /// BigEndian false writes the bytes in the order BitConverter gives, so the result matches
    /// ExtractInt32 with the same BigEndian value on the same machine.
    /// </summary>
    public static void InsertInt32ToArray(int Value, ref byte[] Data, int StartIndex, bool BigEndian)
    {
        var TempArray = BitConverter.GetBytes(Value);
        if (BigEndian)
        {
            // The first byte from GetBytes goes into the last slot, so on a little-endian machine
            // 258 gives 02 01 00 00 and is stored as 00 00 01 02.
            Data[StartIndex + 3] = TempArray[0];
            Data[StartIndex + 2] = TempArray[1];
            Data[StartIndex + 1] = TempArray[2];
            Data[StartIndex] = TempArray[3];
        }
        else
        {
            Data[StartIndex + 3] = TempArray[3];
            Data[StartIndex + 2] = TempArray[2];
            Data[StartIndex + 1] = TempArray[1];
            Data[StartIndex] = TempArray[0];
        }
    }

    /// <summary>
    /// Uses the same scheme as InsertInt32ToArray over eight bytes; Data needs StartIndex + 8
    /// bytes, or an IndexOutOfRangeException is thrown.
    /// </summary>
    public static void InsertDoubleToArray(double Value, ref byte[] Data, int StartIndex, bool BigEndian)
    {
        var TempArray = BitConverter.GetBytes(Value);
        if (BigEndian)
        {
            Data[StartIndex + 7] = TempArray[0];
            Data[StartIndex + 6] = TempArray[1];
            Data[StartIndex + 5] = TempArray[2];
            Data[StartIndex + 4] = TempArray[3];
            Data[StartIndex + 3] = TempArray[4];
            Data[StartIndex + 2] = TempArray[5];
            Data[StartIndex + 1] = TempArray[6];
            Data[StartIndex] = TempArray[7];
        }
        else
        {
            Data[StartIndex + 7] = TempArray[7];
            Data[StartIndex + 6] = TempArray[6];
            Data[StartIndex + 5] = TempArray[5];
            Data[StartIndex + 4] = TempArray[4];
            Data[StartIndex + 3] = TempArray[3];
            Data[StartIndex + 2] = TempArray[2];
            Data[StartIndex + 1] = TempArray[1];
            Data[StartIndex] = TempArray[0];
        }
    }

    public static double ExtractDouble(byte[] Data, int StartIndex, bool BigEndian)
    {
        if (BigEndian)
        {
            var TempArray = new byte[8];
            TempArray[0] = Data[StartIndex + 7];
            TempArray[1] = Data[StartIndex + 6];
            TempArray[2] = Data[StartIndex + 5];
            TempArray[3] = Data[StartIndex + 4];
            TempArray[4] = Data[StartIndex + 3];
            TempArray[5] = Data[StartIndex + 2];
            TempArray[6] = Data[StartIndex + 1];
            TempArray[7] = Data[StartIndex];
            return BitConverter.ToDouble(TempArray, 0);
        }

        return BitConverter.ToDouble(Data, StartIndex);
    }

    /// <summary>
    /// Returns the position of PointCurrentGrade relative to PointReferenceGrade in metres, as
    /// floats, with no false easting or northing; X and Y are taken as longitude and latitude in
    /// degrees.
    /// </summary>
    public static CPointF ConvertGradeToUtmV0(CPointD PointReferenceGrade, CPointD PointCurrentGrade)
    {
        float k, r1, r2, e, e2, N, z, x4, g, x, re;
        var PointRectangularReference = new CPointF();
        // Takes the latitude difference in minutes and scales it by a fixed 1849.1 per minute, so
        // a difference of 0.01 degrees gives z 0.6 and Y about 1109.5.
        z = (float)(PointCurrentGrade.Y - PointReferenceGrade.Y) * 60;
        PointRectangularReference.Y = z * 0.18491F * 10000F;
        x = (float)(PointCurrentGrade.X - PointReferenceGrade.X) * 60;
        // Converts the longitude difference from minutes to radians, since 3437.7468 is about the
        // number of minutes in one radian.
        x4 = x / 3437.7468F;
        k = (float)PointCurrentGrade.Y / 57.29578F;
        e2 = 0.0067394967F;
        // This is the radius of curvature at the current latitude k, computed from the equatorial
        // radius and the eccentricity squared.
        N = (float)(6.378137E+06 / Math.Sqrt(1 - 0.00669438019394874600 * Math.Sin(k) * Math.Sin(k)));

        e = (float)(Math.Tan(k) * Math.Tan(k));
        g = (float)(e2 * Math.Cos(k) * Math.Cos(k));
        r2 = (float)(Math.Cos(k) * x4);
        r1 = r2 * r2 * r2;
        x = 5 - 18 * e + e * e + 72 * g - 58 * e2;
        re = r2 + (1 - e + g) * r1 / 6 + x * r1 * r2 * r2 / 120;
        // 0.9996 is the Transverse Mercator scale factor, the same value as Ko in
        // ConvertGradeToUTMAbsolute.
        PointRectangularReference.X = 0.9996F * N * re;
        return PointRectangularReference;
    }

    /// <summary>
    /// Convierte de Grados a Metros, Pasa de el Norte a sur o de Occidente a Oriente Elipse 84
    /// </summary>
    /// <param name="Grados"  >Condenadas</param>
    public static CPointD ConvertGradeToUTMAbsolute(CPointD Grados)
    {
        double N, T, C, A, M;
        var Latitud = Grados.Y;
        double Huso;
        var Longitud = Grados.X;
        double Long, LongRad, LatRad, LongZ, LongZRad, n;
        var ecc2 = 0.00669438;
        const double Ko = 0.9996;
        const double a = 6.378137E+06;
        // Wraps longitudes past 180 back into range: 190 gives 370 - 360 - 180 = -170, and values
        // from -180 up to just below 180 pass unchanged.
        Long = Longitud + 180 - (int)((Longitud + 180) / 360) * 360 - 180;
        LatRad = Latitud * 0.0174532925239284;
        LongRad = Long * 0.0174532925239284;
        // Gives the six-degree zone number counted from -180, so longitude -3.7 gives (int)(176.3
        // / 6) + 1 = 30.
        Huso = (int)((Long + 180) / 6) + 1;

        //Algunas excepciones
        if (Latitud >= 56 && Latitud < 64 && Long >= 3 && Long < 12) Huso = 32;
        // Between latitudes 72 and 84, the zone is replaced by 31, 33, 35 or 37 according to the
        // longitude band; longitudes outside 0 to 42 keep the computed zone.
        if (Latitud >= 72 && Latitud < 84)
        {
            if (Long >= 0 && Long < 9)
                Huso = 31;
            else if (Long >= 9 && Long < 21)
                Huso = 33;
            else if (Long >= 21 && Long < 33)
                Huso = 35;
            else if (Long >= 33 && Long < 42)
                Huso = 37;
        }

        // Computes the central meridian of the zone, so zone 30 gives 29 * 6 - 180 + 3 = -3
        // degrees.
        LongZ = (Huso - 1) * 6 - 180 + 3;

        LongZRad = LongZ * 0.0174532925239284;
        n = ecc2 / (1 - ecc2);

        N = a / Math.Sqrt(1 - ecc2 * Math.Sin(LatRad) * Math.Sin(LatRad));
        T = Math.Tan(LatRad) * Math.Tan(LatRad);
        C = n * Math.Cos(LatRad) * Math.Cos(LatRad);
        A = Math.Cos(LatRad) * (LongRad - LongZRad);
        // M is the meridian arc length from the equator to the latitude, computed as a series in
        // ecc2.
        M = a * ((1 - ecc2 / 4 - 3 * ecc2 * ecc2 / 64 - 5 * ecc2 * ecc2 * ecc2 / 256) * LatRad
                 - (3 * ecc2 / 8 + 3 * ecc2 * ecc2 / 32 + 45 * ecc2 * ecc2 * ecc2 / 1024) * Math.Sin(2 * LatRad)
                 + (15 * ecc2 * ecc2 / 256 + 45 * ecc2 * ecc2 * ecc2 / 1024) * Math.Sin(4 * LatRad)
                 - (35 * ecc2 * ecc2 * ecc2 / 3072) * Math.Sin(6 * LatRad));

        var xy = new CPointD();
        // Adds 500000 so that eastings west of the central meridian stay positive.
        xy.X = Ko * N * (A + (1 - T + C) * A * A * A / 6 + (5 - 18 * T + T * T + 72 * C - 58 * n) * A * A * A * A * A / 120) + 500000;
        xy.Y = Ko * (M + N * Math.Tan(LatRad) * (A * A / 2 + (5 - T + 9 * C + 4 * C * C) * A * A * A * A / 24 + (61 - 58 * T + T * T + 600 * C - 330 * n) * A * A * A * A * A * A / 720));
        // Southern latitudes get a 10,000,000 offset on Y so that northings stay positive.
        if (Latitud < 0)
        {
            xy.Y = xy.Y + 10000000;
        }

        return xy;
    }

    /// <summary>
    /// Este convierte la forma del poligono R0,R1,RN estos son valores leidos en el cuadrado en forma de Z o N
    /// </summary>
    /// <param name="Poly">Poligono</param>
    public static CPointF[] ConvertPolygonShpToStrip(CPointF[] Poly)
    {
        int i;
        var Pt = 3;

        // The last input vertex is never copied, and inputs of three or fewer points are treated
        // as three, so fewer than three points throws IndexOutOfRangeException.
        if (Poly.Length > 3)
        {
            Pt = Poly.Length - 1;
        }

        var PolyTemp = new CPointF[Pt];
        var Contp = 1;
        var Conti = 1;
        PolyTemp[0] = Poly[0];
        // Odd slots take vertices forward from Poly[1], and even slots take them backward from
        // Poly[Pt - 1]: five input points give P0, P1, P3, P2, and six give P0, P1, P4, P2, P3.
        for (i = 1; i < Pt; i++)
        {
            if (i % 2 == 0)
            {
                PolyTemp[i] = Poly[Pt - Conti];
                Conti++;
            }
            else
            {
                PolyTemp[i] = Poly[Contp];
                Contp++;
            }
        }

        return PolyTemp;
    }


    /// <summary>
    /// Este convierte la forma del poligono R0,R1,R2,... estos son valores leidos de forma circular 
    /// </summary>
    /// <param name="Poly">Poligono</param>
    /// <returns>Poligono</returns>
    public static CPointF[] ConvertPolygonShpToStrip0(CPointF[] Poly)
    {
        int i;
        var Pt = 3;

        // As in ConvertPolygonShpToStrip, the last input vertex is dropped, and fewer than three
        // points throws.
        if (Poly.Length > 3)
        {
            Pt = Poly.Length - 1;
        }

        var PolyTemp = new CPointF[Pt];
        var Contp = 0;
        var Conti = 0;
        // Even slots walk forward from Poly[0], and odd slots walk backward from Poly[Pt - 1], so
        // five input points give P0, P3, P1, P2 and three give P0, P2, P1.
        for (i = 0; i < Pt; i++)
        {
            if (i % 2 == 0)
            {
                PolyTemp[i] = Poly[Contp];
                Contp++;
            }
            else
            {
                PolyTemp[i] = Poly[Pt - 1 - Conti];
                Conti++;
            }
        }

        return PolyTemp;
    }
}
