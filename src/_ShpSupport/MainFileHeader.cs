/*
 * Reads and writes the fixed 100-byte header at the start of a shape file, and keeps the decoded
 * values in public fields. LoadMainFileHeader fills the fields from disk and computes
 * PointCentral. SaveMainFileHeader builds a zeroed 100-byte block from the same fields and
 * overwrites the file with it. The integers at offsets 0 to 27 are big-endian, and everything from
 * offset 28 on uses native order, both through ShpSupport. Only saving uses TypeGuie,
 * OffsetSimulator and the Z and M bounds.
 */
using System;
using System.IO;
using TypesPoint;

namespace _ShpSupport;

/// <summary>
/// This class parses header data to and from a Shapefile, and stores the relevant info.
/// </summary>
#pragma warning disable 1591
// ReSharper disable once UnusedMember.Global
public class MainFileHeader
{
    public int iFileCode, TypeGuie, OffsetSimulator, iNoUsado2, ColDosis;
    public TypeFile TypeFile;
    public int iFileLength;
    public int iVerssion, iShapeType;
    public double BoundingBoxXmin, BoundingBoxYmin, BoundingBoxXmax, BoundingBoxYmax;
    public double BoundingBoxZMin, BoundingBoxZMax, BoundingBoxMMin, BoundingBoxMMax;
    /// <summary>
    /// Only LoadMainFileHeader sets this; saving neither reads it nor updates it.
    /// </summary>
    public CPointD PointCentral = new CPointD();
#pragma warning restore 

    /// <summary>
    /// The code read at offset 20 is cast to TypeFile without a range check, so the result can be a
    /// value outside the declared members. Any exception while opening or reading returns ErrorFile
    /// instead.
    /// </summary>
    public TypeFile LoadMainFileHeader(string Archivo)
    {
        var Cab = new Byte[100];

        try
        {
            using (FileStream fs = File.OpenRead(Archivo))
            {
                // The count that Read returns is ignored, so bytes that a shorter file cannot
                // supply stay zero and decode as zero fields rather than failing.
                fs.Read(Cab, 0, 100);
                iFileCode = ShpSupport.ExtractInt32(Cab, 0, true);
                ColDosis = ShpSupport.ExtractInt32(Cab, 16, true);
                TypeFile = (TypeFile)ShpSupport.ExtractInt32(Cab, 20, true);
                iFileLength = ShpSupport.ExtractInt32(Cab, 24, true);
                iVerssion = ShpSupport.ExtractInt32(Cab, 28, false);
                iShapeType = ShpSupport.ExtractInt32(Cab, 32, false);
                BoundingBoxXmin = ShpSupport.ExtractDouble(Cab, 36, false);
                BoundingBoxYmin = ShpSupport.ExtractDouble(Cab, 44, false);
                BoundingBoxXmax = ShpSupport.ExtractDouble(Cab, 52, false);
                BoundingBoxYmax = ShpSupport.ExtractDouble(Cab, 60, false);
                // This is the midpoint of the bounding box, so Xmin 10 and Xmax 20 give X 15.
                PointCentral.X = (BoundingBoxXmin + BoundingBoxXmax) / 2;
                PointCentral.Y = (BoundingBoxYmin + BoundingBoxYmax) / 2;
            }

            return TypeFile;
        }
        catch
        {
            // The failure is stored in the field as well as returned, so later readers of TypeFile
            // see ErrorFile.
            TypeFile = TypeFile.ErrorFile;
            return TypeFile;
        }
    }

    /// <summary>
    /// FileMode.Create truncates any existing file to just this 100-byte header. Returns false
    /// when the file could not be written.
    /// </summary>
    public bool SaveMainFileHeader(string Archivo)
    {
        var Cab = new Byte[100];
        try
        {
            using (var FS = new BinaryWriter(new FileStream(Archivo, FileMode.Create, FileAccess.Write)))
            {
                // Offsets 12 to 15 are never written and stay zero, and iNoUsado2 is not stored.
                ShpSupport.InsertInt32ToArray(iFileCode, ref Cab, 0, true);
                ShpSupport.InsertInt32ToArray(TypeGuie, ref Cab, 4, true);
                ShpSupport.InsertInt32ToArray(OffsetSimulator, ref Cab, 8, true);
                ShpSupport.InsertInt32ToArray(ColDosis, ref Cab, 16, true);
                ShpSupport.InsertInt32ToArray((int)TypeFile, ref Cab, 20, true);
                ShpSupport.InsertInt32ToArray(iFileLength, ref Cab, 24, true);
                // From here on, values use native order, matching the offsets and flags that
                // LoadMainFileHeader reads.
                ShpSupport.InsertInt32ToArray(iVerssion, ref Cab, 28, false);
                ShpSupport.InsertInt32ToArray(iShapeType, ref Cab, 32, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxXmin, ref Cab, 36, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxYmin, ref Cab, 44, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxXmax, ref Cab, 52, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxYmax, ref Cab, 60, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxZMin, ref Cab, 68, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxZMax, ref Cab, 76, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxMMin, ref Cab, 84, false);
                ShpSupport.InsertDoubleToArray(BoundingBoxMMax, ref Cab, 92, false);
                FS.Write(Cab, 0, 100);
                FS.Close();
            }
        }
        catch
        {
            return false;
        }
        return true;
    }
}
