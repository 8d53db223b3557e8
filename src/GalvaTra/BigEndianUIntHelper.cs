/*
 * Converts between big-endian byte sequences and .NET integers. Readers copy the bytes into a
 * scratch buffer and reverse it before BitConverter reads it, and writers reverse BitConverter's
 * output, so the byte order is big-endian on a little-endian host. The "Normal" readers skip the
 * reversal and keep the host order. NetworkPacket uses ParseToUInt32, ParseToByte and
 * ToBytes(uint) for its packet header.
 */
namespace GalvaTra
{
    using System;
    using System.Linq;
    using UnityEngine;

    public class BigEndianUIntHelper
    {
        public static int ParseToInt32(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[4];
            int length = data.Length - offset;
            // At most 4 bytes are copied. A shorter tail fills the high-order end and the low
            // bytes stay zero, so {0x01,0x02} at offset 0 gives 0x01020000. An offset past the end
            // makes Array.Copy throw.
            Array.Copy(data, offset, dst, 0, (4 <= length) ? 4 : length);
            Array.Reverse(dst);
            return BitConverter.ToInt32(dst, 0);
        }

        public static uint ParseToUInt32(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[4];
            Array.Clear(dst, 0, dst.Length);
            int length = data.Length - offset;
            Array.Copy(data, offset, dst, 0, (4 <= length) ? 4 : length);
            Array.Reverse(dst);
            return BitConverter.ToUInt32(dst, 0);
        }

        public static short ParseToShort(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[2];
            // Needs two bytes at offset, otherwise Array.Copy throws; there is no short-tail
            // handling here.
            Array.Copy(data, offset, dst, 0, 2);
            Array.Reverse(dst);
            return BitConverter.ToInt16(dst, 0);
        }

        public static ushort ParseToUShort(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[2];
            Array.Copy(data, offset, dst, 0, 2);
            Array.Reverse(dst);
            return BitConverter.ToUInt16(dst, 0);
        }

        public static string ParseToString(byte[] data, int offset, int count)
        {
            byte[] dst = new byte[count];
            Array.Copy(data, offset, dst, 0, count);
            Array.Reverse(dst);
            // BitConverter.ToString gives hyphen-separated hex pairs of the reversed bytes, so
            // {0x0A,0x0B} gives "0B-0A".
            return BitConverter.ToString(dst, 0);
        }

        public static byte ParseToByte(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[1];
            Array.Copy(data, offset, dst, 0, 1);
            Array.Reverse(dst);
            // Reversing a one-byte buffer leaves it as is, so the result equals data[offset].
            return dst[0];
        }

        public static int ParseToInt32Normal(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[4];
            int length = data.Length - offset;
            // Same short-tail rule as ParseToInt32, but read in host order with no reversal.
            Array.Copy(data, offset, dst, 0, (4 <= length) ? 4 : length);
            return BitConverter.ToInt32(dst, 0);
        }

        public static short ParseToShortNormal(byte[] data, int offset = 0)
        {
            byte[] dst = new byte[2];
            Array.Copy(data, offset, dst, 0, 2);
            return BitConverter.ToInt16(dst, 0);
        }

        public static byte[] ToBytes(char num)
        {
            byte[] value = BitConverter.GetBytes(num);
            // A char gives two bytes, so 'A' becomes {0x00,0x41} on a little-endian host.
            return value.Reverse().ToArray();
        }

        public static byte[] ToBytes(int num)
        {
            byte[] value = BitConverter.GetBytes(num);
            // For example, 258 becomes {0x00,0x00,0x01,0x02}.
            return value.Reverse().ToArray();
        }

        public static byte[] ToBytes(uint num)
        {
            byte[] value = BitConverter.GetBytes(num);
            return value.Reverse().ToArray();
        }

        public static byte[] ToBytes(short num)
        {
            byte[] value = BitConverter.GetBytes(num);
            return value.Reverse().ToArray();
        }

        public static byte[] ToBytes(ushort num)
        {
            byte[] value = BitConverter.GetBytes(num);
            return value.Reverse().ToArray();
        }

        public static byte[] ToBytes(string value, int size)
        {
            // Decodes value as Base64 instead of converting a number, so "AQI=" gives {0x01,0x02}.
            return Convert.FromBase64String(value);
        }
    }
}
