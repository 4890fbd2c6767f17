using System.Drawing;

namespace _LoaderFirmware.Properties
{
    /// <summary>
    /// Images of the firmware loader. Their art is not part of this source, so each is blank.
    /// </summary>
    internal class Resources
    {
        private static Bitmap fileHexa;

        /// <summary>Icon of a firmware (Intel HEX) file in the file list.</summary>
        internal static Bitmap FileHexa
        {
            get
            {
                if (fileHexa == null)
                {
                    fileHexa = new Bitmap(48, 48);
                }
                return fileHexa;
            }
        }
    }
}
