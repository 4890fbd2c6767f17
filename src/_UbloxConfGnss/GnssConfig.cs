/*
 * Holds the header of a CFG-GNSS payload and up to eight of its constellation blocks.
 */
using System.Windows.Forms;
namespace _UbloxConfGnss
{
    public class GnssConfig { 
        public byte msgVer;
        public byte HardwareTrackChannels;
        public byte numTrkChUse;
        public byte numConfigBlocks;
        public BlockGnss[] Blocks = new BlockGnss[8];
    }
}
