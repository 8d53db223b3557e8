/*
 * Holds an md5 byte array, a size and a downloaded byte.
 */
namespace GalvaTra
{
    public class AbFileVersionData
    {
        public byte[] md5;
        public uint size;
        public byte downloaded = 0;

    }
}
