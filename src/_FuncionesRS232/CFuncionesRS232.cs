using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text;

namespace _FuncionesRS232
{
    /// <summary>
    /// Bit helpers and the NMEA-style checksum shared by the GPS line and the module lines.
    /// </summary>
    public static class CFuncionesRS232
    {
        public static void BitSet(ref byte value, int bit)
        {
            value = (byte)(value | (1 << bit));
        }

        public static void BitSet(ref int value, int bit)
        {
            value = value | (1 << bit);
        }

        public static void BitClear(ref byte value, int bit)
        {
            value = (byte)(value & ~(1 << bit));
        }

        public static bool IsBitSet(int value, int bit)
        {
            return (value & (1 << bit)) != 0;
        }

        /// <summary>
        /// XOR of the characters after the leading '$', as two upper-case hex digits. A real NMEA
        /// line stops at its '*'. A module frame has no '*': its checksum covers the text up to
        /// and including its last ',', or all of it when it has no ','; so the same call serves
        /// text about to be sent and a received frame that already carries its digits.
        /// </summary>
        public static string ChecksumNMEAGenerar(string sentence)
        {
            int end = sentence.IndexOf('*');
            if (end < 0)
            {
                end = sentence.LastIndexOf(',') + 1;
                if (end == 0)
                {
                    end = sentence.Length;
                }
            }
            int sum = 0;
            for (int i = 1; i < end; i++)
            {
                sum ^= sentence[i];
            }
            return string.Format("{0:X2}", sum & 0xFF);
        }

        /// <summary>
        /// The checksum a line carries: the two hex digits after '*', or for a module frame the
        /// two characters after its last ','. A line that carries none gives a value that never
        /// matches ChecksumNMEAGenerar, so it is never taken as valid.
        /// </summary>
        public static byte ChecksumNMEAExtract(string sentence)
        {
            int start = sentence.IndexOf('*') + 1;
            if (start == 0)
            {
                start = sentence.LastIndexOf(',') + 1;
            }
            byte value;
            if (start > 0 && start + 2 <= sentence.Length &&
                byte.TryParse(sentence.Substring(start, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return (byte)~byte.Parse(ChecksumNMEAGenerar(sentence), NumberStyles.HexNumber);
        }
   
        /// <summary>
        /// Reads what waits on the port after the text already in buffer and gives the complete
        /// lines (ended by '\n') whose checksum is valid; the unfinished tail stays in buffer.
        /// </summary>
        public static List<string> ReadValidLines(SerialPort port, ref string buffer)
        {
            byte[] bytes = new byte[port.BytesToRead];
            port.Read(bytes, 0, bytes.Length);
            string[] lines = (buffer + Encoding.UTF8.GetString(bytes)).Split('\n');
            buffer = lines[lines.Length - 1];
            List<string> valid = new List<string>();
            for (int i = 0; i < lines.Length - 1; i++)
            {
                if (ChecksumNMEAExtract(lines[i]) == byte.Parse(ChecksumNMEAGenerar(lines[i]), NumberStyles.HexNumber))
                {
                    valid.Add(lines[i]);
                }
            }
            return valid;
        }
    }
}
