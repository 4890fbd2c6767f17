using System;
using System.IO;
using TypesPoint;

namespace _SeriInfoSect
{
    /// <summary>
    /// The job and lot record (PathWorks\job.JOB): the lot's counters (LoteMap), the job's
    /// position corrections (Varios), the copy of the counters for the section module (InfoCompu)
    /// and the name of the range in use.
    /// </summary>
    public class SeriInfo
    {
        /// <summary>
        /// Files are found as PathWorks\file.JOB; both Save and GetFromFile join the path with a
        /// backslash.
        /// </summary>
        public const string ExtensionFile = ".JOB";
        /// <summary>
        /// Written as the file's first Int32; GetFromFile reads this slot but does not compare it.
        /// </summary>
        private const int Version = 1;

        public struct TLoteMap
        {
            public float DosisManual;
            /// <summary>Product applied.</summary>
            public float Fertilizante;
            /// <summary>Working time in hours.</summary>
            public float Tiempo;
            /// <summary>Highest speed in km/h.</summary>
            public float SpeedMaxima;
            public float Hectareas;
        }

        public struct TVarios
        {
            public CPointF CorrectionAcum;
            public CPointF PointSpeedEdgeDelta;
        }

        /// <summary>The counters as the module keeps them: area, product and time.</summary>
        public struct TInfoCompu
        {
            public float Hectareas;
            public float Fertilizante;
            public float Tiempo;
        }

        public struct TMainInfoCompu
        {
            public TLoteMap LoteMap;
            public TVarios Varios;
            public TInfoCompu InfoCompu;
            public string NameRange;
        }

        public TMainInfoCompu MainInfoCompu;

        private string pathWorks;

        public SeriInfo(string pathWorks)
        {
            this.pathWorks = pathWorks;
            // NameRange starts empty rather than null.
            MainInfoCompu.NameRange = string.Empty;
        }

        /// <summary>Zeroes the lot's counters and the job's corrections; the manual dose stays.</summary>
        public void ResetInfoMap()
        {
            // The manual dose is kept across the reset; the other lot counters go to zero.
            float dosisManual = MainInfoCompu.LoteMap.DosisManual;
            MainInfoCompu.LoteMap = new TLoteMap();
            MainInfoCompu.LoteMap.DosisManual = dosisManual;
            // The position corrections are cleared with the counters. InfoCompu is left as it was.
            MainInfoCompu.Varios = new TVarios();
        }

        public void ResetInfoCompu()
        {
            MainInfoCompu.InfoCompu = new TInfoCompu();
        }

        public void CopyLoteMapToInfoCompu()
        {
            MainInfoCompu.InfoCompu.Hectareas = MainInfoCompu.LoteMap.Hectareas;
            MainInfoCompu.InfoCompu.Fertilizante = MainInfoCompu.LoteMap.Fertilizante;
            MainInfoCompu.InfoCompu.Tiempo = MainInfoCompu.LoteMap.Tiempo;
        }

        /// <summary>The module's counters: area, product and time, each a little-endian float.</summary>
        public byte[] GetArrayCompuModule()
        {
            // Three 4-byte floats: area at offset 0, product at 4 and time at 8, 12 bytes in all.
            byte[] array = new byte[12];
            BitConverter.GetBytes(MainInfoCompu.InfoCompu.Hectareas).CopyTo(array, 0);
            BitConverter.GetBytes(MainInfoCompu.InfoCompu.Fertilizante).CopyTo(array, 4);
            BitConverter.GetBytes(MainInfoCompu.InfoCompu.Tiempo).CopyTo(array, 8);
            return array;
        }

        public void SetNameRange(string name)
        {
            MainInfoCompu.NameRange = name;
        }

        public void Save(string file)
        {
            try
            {
                // FileMode.Create replaces any existing file of the same name. Any exception is
                // swallowed, so a failed save gives no sign to the caller.
                using (BinaryWriter escribe = new BinaryWriter(new FileStream(pathWorks + "\\" + file + ExtensionFile, FileMode.Create, FileAccess.Write)))
                {
                    // This write order is the file layout, and GetFromFile must read in the same
                    // order: an Int32, 5 lot floats, 4 correction floats, 3 module floats (52
                    // bytes), then the name.
                    escribe.Write(Version);
                    escribe.Write(MainInfoCompu.LoteMap.DosisManual);
                    escribe.Write(MainInfoCompu.LoteMap.Fertilizante);
                    escribe.Write(MainInfoCompu.LoteMap.Tiempo);
                    escribe.Write(MainInfoCompu.LoteMap.SpeedMaxima);
                    escribe.Write(MainInfoCompu.LoteMap.Hectareas);
                    escribe.Write(MainInfoCompu.Varios.CorrectionAcum.X);
                    escribe.Write(MainInfoCompu.Varios.CorrectionAcum.Y);
                    escribe.Write(MainInfoCompu.Varios.PointSpeedEdgeDelta.X);
                    escribe.Write(MainInfoCompu.Varios.PointSpeedEdgeDelta.Y);
                    escribe.Write(MainInfoCompu.InfoCompu.Hectareas);
                    escribe.Write(MainInfoCompu.InfoCompu.Fertilizante);
                    escribe.Write(MainInfoCompu.InfoCompu.Tiempo);
                    // BinaryWriter writes a length-prefixed string and throws on null, so null is
                    // stored as empty.
                    escribe.Write(MainInfoCompu.NameRange ?? string.Empty);
                }
            }
            catch
            {
            }
        }

        /// <summary>The job's record; a missing or unreadable file gives an empty record.</summary>
        public void GetFromFile(string file)
        {
            try
            {
                using (BinaryReader lee = new BinaryReader(File.OpenRead(pathWorks + "\\" + file + ExtensionFile)))
                {
                    // The version slot is read only to move past it.
                    lee.ReadInt32();
                    MainInfoCompu.LoteMap.DosisManual = lee.ReadSingle();
                    MainInfoCompu.LoteMap.Fertilizante = lee.ReadSingle();
                    MainInfoCompu.LoteMap.Tiempo = lee.ReadSingle();
                    MainInfoCompu.LoteMap.SpeedMaxima = lee.ReadSingle();
                    MainInfoCompu.LoteMap.Hectareas = lee.ReadSingle();
                    // C# evaluates arguments left to right, so X is read before Y, matching the
                    // write order.
                    MainInfoCompu.Varios.CorrectionAcum = new CPointF(lee.ReadSingle(), lee.ReadSingle());
                    MainInfoCompu.Varios.PointSpeedEdgeDelta = new CPointF(lee.ReadSingle(), lee.ReadSingle());
                    MainInfoCompu.InfoCompu.Hectareas = lee.ReadSingle();
                    MainInfoCompu.InfoCompu.Fertilizante = lee.ReadSingle();
                    MainInfoCompu.InfoCompu.Tiempo = lee.ReadSingle();
                    MainInfoCompu.NameRange = lee.ReadString();
                }
            }
            catch
            {
                // Any failure, including a missing or short file, leaves the whole record zeroed.
                // Unlike ResetInfoMap, this also zeroes DosisManual and replaces values already
                // read.
                MainInfoCompu.LoteMap = new TLoteMap();
                MainInfoCompu.Varios = new TVarios();
                MainInfoCompu.InfoCompu = new TInfoCompu();
                MainInfoCompu.NameRange = string.Empty;
            }
        }
    }
}
