/*
 * A byte-sized tag naming how data was packed: none, LZMA or zlib.
 */
namespace GalvaTra
{
    public enum ECompressType : byte
    {
        NOPRESS = 0,
        LZMA = 1,
        ZLIB = 2,
    }
}
