/*
 * CompressToStream encodes into a side buffer, then prepends the encoder's properties and the
 * input length. Decompress reads that same 13-byte header back to set up the decoder. Both
 * decompress entry points go through Decompress: one collects the output in memory, the other
 * writes it into a file stream.
 */
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace GalvaTra
{
    /// <summary>
    /// LZMA in the plain .lzma layout: 5 property bytes, the 8-byte little-endian size of the
    /// unpacked data, then the packed stream. Packed input is buf[offset..length).
    /// </summary>
    public static class LZMAUtility
    {
        public static byte[] CompressToStream(byte[] data)
        {
            MemoryStream body = new MemoryStream();
            LzmaStream encoder = new LzmaStream(new LzmaEncoderProperties(), false, body);
            byte[] properties = encoder.Properties;
            encoder.Write(data, 0, data.Length);
            // Disposing flushes the encoder's last bytes into body, so body must be read only
            // after this.
            encoder.Dispose();

            MemoryStream result = new MemoryStream();
            result.Write(properties, 0, properties.Length);
            result.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
            byte[] packed = body.ToArray();
            result.Write(packed, 0, packed.Length);
            return result.ToArray();
        }

        public static byte[] DecompressToStream(byte[] buf, int length, int offset)
        {
            MemoryStream output = new MemoryStream();
            Decompress(buf, length, offset, output);
            return output.ToArray();
        }

        public static void DecompressToFile(byte[] data, FileStream stream)
        {
            Decompress(data, data.Length, 0, stream);
            stream.Flush();
        }

        private static void Decompress(byte[] buf, int length, int offset, Stream output)
        {
            byte[] properties = new byte[5];
            Array.Copy(buf, offset, properties, 0, 5);
            long size = BitConverter.ToInt64(buf, offset + 5);
            // 5 property bytes plus 8 size bytes, so with offset 0 the packed stream starts at 13.
            // length acts as an end index: the input is buf[start..length).
            int start = offset + 13;
            MemoryStream input = new MemoryStream(buf, start, length - start);
            LzmaStream decoder = new LzmaStream(properties, input, length - start, size);
            decoder.CopyTo(output);
        }
    }
}
