// Stand-in for the SD card ID reader of the device (_GetID.GetID and its older versions
// GetID_V01.GetID and GetID_V02.GetID), part of the licence check. There is no card here: the
// card is never valid, and the card ID read is sixteen zeros, the length the licence code reads.
namespace _GetID
{
    public class GetID
    {
        public bool CheckIDValided(string dsk)
        {
            return false;
        }

        public string GetStringCardID(string dsk)
        {
            return new string('0', 16);
        }
    }
}

namespace GetID_V01
{
    public class GetID
    {
        public string GetStringCardID(string dsk)
        {
            return new string('0', 16);
        }
    }
}

namespace GetID_V02
{
    public class GetID
    {
        public string GetStringCardID(string dsk)
        {
            return new string('0', 16);
        }
    }
}
