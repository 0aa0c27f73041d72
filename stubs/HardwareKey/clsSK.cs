// Stand-in for the drivers of the two hardware protection keys (a device that these machines do
// not have). clsSK wraps the first key's calls, clsSpApi the second key's API. Every call answers
// with a failure status, as when no key is plugged in, so the licence check refuses.
namespace Funkcie
{
    public class clsSK
    {
        /// <summary>Status the driver gives when no key is found.</summary>
        public const uint SP_UNIT_NOT_FOUND = 3;

        /// <summary>The licence handle of the opened key; 0 when none is open.</summary>
        public uint lha;

        public uint SFNTGetLicense(uint developerId, byte[] designId, uint licenseId, int flags) { lha = 0; return SP_UNIT_NOT_FOUND; }
        public uint SFNTDecrypt(byte featureId, byte[] cipher, ref byte[] plain) { return SP_UNIT_NOT_FOUND; }
        public uint SFNTEncrypt(byte featureId, byte[] plain, ref byte[] cipher) { return SP_UNIT_NOT_FOUND; }
        public uint SFNTReadRawData(int featureId, byte[] buffer, int offset, int length) { return SP_UNIT_NOT_FOUND; }
        public uint SFNTReadString(int featureId, byte[] buffer, int length) { return SP_UNIT_NOT_FOUND; }
        public uint SFNTReadInteger(int featureId, out uint value) { value = 0; return SP_UNIT_NOT_FOUND; }
    }
}

namespace Funkcie
{
    /// <summary>The second key's API: every call finds no key.</summary>
    public static class clsSpApi
    {
        /// <summary>Status the API gives when no key is found.</summary>
        public const int SP_UNIT_NOT_FOUND = 3;

        /// <summary>The API's work packet.</summary>
        public static byte[] packet = new byte[4112];

        public static int RNBOsproFormatPacket(byte[] packet, int size) { return 0; }
        public static int RNBOsproInitialize(byte[] packet) { return SP_UNIT_NOT_FOUND; }
        public static int RNBOsproFindFirstUnit(byte[] packet, ushort developerId) { return SP_UNIT_NOT_FOUND; }
        public static int RNBOsproRead(byte[] packet, ushort address, ref ushort data) { data = 0; return SP_UNIT_NOT_FOUND; }
    }
}
