using System.Windows.Forms;
namespace _UbloxConfGnss
{
    public class GnssConfig { 
        public byte msgVer = new byte();
        public byte HardwareTrackChannels = new byte();
        public byte numTrkChUse = new byte();
        public byte numConfigBlocks = new byte();
        public BlockGnss[] Blocks = new BlockGnss[8];
    }
}
