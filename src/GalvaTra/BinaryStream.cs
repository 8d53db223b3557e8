using System;
using System.IO;
using System.Text;

namespace GalvaTra
{
    /// <summary>
    /// Little-endian binary fields: each Parse reads at index and moves it past the field, and
    /// each Write writes the same layout. Strings and data are an int byte count and the bytes.
    /// </summary>
    public static class BinaryStream
    {
        public static byte[] GetFileBinaryData(string path)
        {
            return File.ReadAllBytes(path);
        }

        public static byte ParseByte(byte[] data, ref int index)
        {
            return data[index++];
        }

        public static int ParseInt(byte[] data, ref int index)
        {
            int value = BitConverter.ToInt32(data, index);
            index += 4;
            return value;
        }

        public static uint ParseUInt(byte[] data, ref int index)
        {
            uint value = BitConverter.ToUInt32(data, index);
            index += 4;
            return value;
        }

        public static byte[] ParseData(byte[] data, ref int index)
        {
            int length = ParseInt(data, ref index);
            byte[] value = new byte[length];
            Array.Copy(data, index, value, 0, length);
            index += length;
            return value;
        }

        public static string ParseString(byte[] data, ref int index)
        {
            return Encoding.UTF8.GetString(ParseData(data, ref index));
        }

        public static void WriteByteToBinary(BinaryWriter bw, byte value)
        {
            bw.Write(value);
        }

        public static void WriteIntToBinary(BinaryWriter bw, int value)
        {
            bw.Write(value);
        }

        public static void WriteUIntToBinary(BinaryWriter bw, uint value)
        {
            bw.Write(value);
        }

        public static void WriteDataToBinary(BinaryWriter bw, byte[] value)
        {
            bw.Write(value.Length);
            bw.Write(value);
        }

        public static void WriteStringToBinary(BinaryWriter bw, string value)
        {
            WriteDataToBinary(bw, Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// The encryption of the video files is not implemented here.
        /// </summary>
        public static byte[] Decryption(byte[] data, string pwd)
        {
            throw new NotSupportedException("The encryption of the video files is not implemented here.");
        }
    }
}
