// Stand-in for _Crypto.Crypto, the licence crypto library, part of the licence check. It is not
// here, and no key may be made: both calls give an empty result, which never decodes to a key,
// so the check never passes.
namespace _Crypto
{
    public static class Crypto
    {
        public static byte[] Key;
        public static byte[] IV;

        public static string KeyCryptored(string text)
        {
            return string.Empty;
        }

        public static byte[] KeyCryptoredByte(string text)
        {
            return new byte[0];
        }
    }
}
