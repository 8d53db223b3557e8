/*
 * Whole-buffer zlib compression and decompression over ZLibStream. Decompression reads from offset
 * up to the end index length, so length counts from the start of buf.
 */
using System.IO;
using System.IO.Compression;

namespace GalvaTra
{
    /// <summary>
    /// zlib streams; packed input is buf[offset..length).
    /// </summary>
    public static class ZlibUtility
    {
        public static byte[] compressBytes(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal, true))
            {
                zlib.Write(data, 0, data.Length);
            }
            // leaveOpen keeps output usable after disposing the zlib stream, and that dispose
            // writes the final compressed bytes.
            return output.ToArray();
        }

        public static byte[] deCompressBytes(byte[] buf, int length, int offset)
        {
            MemoryStream output = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(buf, offset, length - offset), CompressionMode.Decompress))
            {
                zlib.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
