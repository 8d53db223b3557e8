/*
 * Frames protobuf messages for sending and parses received frames. Sending: a packet built from an
 * object writes a body of a 32-byte zero-padded UTF-8 type name followed by protobuf bytes. The
 * body is compressed when it exceeds CompressLimit, and a 6-byte header is prefixed. Receiving:
 * static UnSerialize(byte[]) checks the header, decompresses the body and wraps it. Then instance
 * UnSerialize() reads the name from the body, and UnSerialize<T>() parses the protobuf that
 * follows the name field.
 */
namespace GalvaTra
{
    using System;
    using System.IO;
    using ProtoBuf.Meta;
    using ProtoBuf;

    public class NetworkPacket
    {
        private string _ProtoClassName;
        private byte[] _RawDataContent;
        private object _DataObject;

        /// <summary>
        /// Algorithm applied in Serialize to bodies larger than CompressLimit.
        /// </summary>
        public static readonly byte CompressType = (byte)ECompressType.ZLIB;
        /// <summary>
        /// Compression starts only when the body length is strictly greater than this, so a 64-byte
        /// body is sent uncompressed.
        /// </summary>
        public static readonly short CompressLimit = 64;

        /// <summary>
        /// Fixed width of the name field at the start of every body. A name whose UTF-8 form
        /// exceeds 32 bytes makes Array.Copy in Serialize throw.
        /// </summary>
        public static readonly byte C_ClassNameSize = 32;
        /// <summary>
        /// Header is 4 bytes of big-endian total length, 1 compression-type byte and 1 ping byte.
        /// </summary>
        public static readonly int PackHeaderLength = 6;

        /// <summary>
        /// 收包创建, 对象延迟创建
        /// </summary>
        public NetworkPacket(byte[] rawPackData)
        {
            // The name stays null until UnSerialize() reads it from the first 32 bytes of this
            // data.
            _RawDataContent = rawPackData;
        }

        /// <summary>
        /// 发包创建
        /// </summary>
        public NetworkPacket(object dataObject)
        {
            _DataObject = dataObject;
            // Type.ToString gives the namespace-qualified name, which is what Serialize writes
            // into the name field.
            _ProtoClassName = _DataObject.GetType().ToString();
        }

        public NetworkPacket(string packageName, byte[] rawPackData)
        {
            _ProtoClassName = packageName;
            // UnSerialize<T>() still skips 32 bytes of this data, so it must start with the name
            // field.
            _RawDataContent = rawPackData;
        }

        public string ProtoClassName
        {
            get
            {
                return _ProtoClassName;
            }

        }

        public byte[] RawData
        {
            get
            {
                return _RawDataContent;
            }
        }

        /// <summary>
        /// 对象序列化
        /// 
        /// </summary>
        /// <returns></returns>
        private byte[] ProtoObjectSerialize()
        {
            // A held object takes precedence, and its protobuf bytes are produced here; otherwise
            // the stored raw bytes are reused as the protobuf part.
            if (_DataObject != null)
            {
                MemoryStream serializeMemo = new MemoryStream();
                RuntimeTypeModel.Default.Serialize(serializeMemo, _DataObject);
                return serializeMemo.ToArray();
            }
            else
            {
                return RawData;
            }
        }

        /// <summary>
        /// 对象的Proto反序列化
        /// </summary>
        /// <returns></returns>
        public T UnSerialize<T>() where T : IExtensible
        {
            if (RawData != null)
            {
                // Skips the 32-byte name field. RawData shorter than 32 bytes makes the
                // MemoryStream constructor throw.
                return Serializer.Deserialize<T>(new MemoryStream(RawData,C_ClassNameSize,RawData.Length-C_ClassNameSize));
            }
            else if (_DataObject != null)
            {
                // Reached only for packets built from an object; a T that does not match its type
                // throws InvalidCastException.
                return (T)_DataObject;
            }
            return default(T);
        }

        public T UnSerialize<T>(byte[] data) where T : IExtensible
        {
            if (data != null)
            {
                // Parses the given bytes from their start with no name field; without them it
                // returns the held object cast to T.
                return Serializer.Deserialize<T>(new MemoryStream(data, 0, data.Length));
            }
            else if (_DataObject != null)
            {
                return (T)_DataObject;
            }
            return default(T);
        }


        public static NetworkPacket UnSerialize(byte[] rawPackData) 
        {
            // The length field counts the header too, so a 10-byte body arrives with 16 here.
            uint packageLength = BigEndianUIntHelper.ParseToUInt32(rawPackData);
            // Rejects a length smaller than the header or a buffer cut short; bytes beyond
            // packageLength are ignored.
            if (packageLength < PackHeaderLength || rawPackData.Length < packageLength)
            {
                return null;
            }
            byte[] rawDataContent = null;
            // Byte 4 selects decompression; the ping byte at offset 5 is not read.
            byte CompressType = BigEndianUIntHelper.ParseToByte(rawPackData, 4);
            if (CompressType == (byte)ECompressType.LZMA)
                rawDataContent = LZMAUtility.DecompressToStream(rawPackData, (int)packageLength, PackHeaderLength);
            else if (CompressType == (byte)ECompressType.ZLIB)
               rawDataContent = ZlibUtility.deCompressBytes(rawPackData, (int)packageLength, PackHeaderLength);
            else
            {
                // For an uncompressed body, copies bytes 6 up to packageLength.
                rawDataContent = new byte[packageLength - PackHeaderLength];
                Array.Copy(rawPackData, PackHeaderLength, rawDataContent, 0, packageLength - PackHeaderLength);
            }
            return new NetworkPacket(rawDataContent);
        }

        public void UnSerialize()
        {
            if (_RawDataContent == null)
            {
                return;
            }

            if (_ProtoClassName == null || _ProtoClassName == string.Empty)
            {
                // Strips the trailing NUL padding that Serialize adds to reach 32 bytes.
                _ProtoClassName = System.Text.Encoding.UTF8.GetString(_RawDataContent, 0, C_ClassNameSize).TrimEnd(new char[] { '\0' });
            }
        }

        /// <summary>
        /// 包头 + 包体
        /// 包头： 4个字节表示包体大小 + 1个字节表示压缩算法类型 + 1个字节的Ping时间
        /// 包体 ： ClassName + Protobuf
        /// </summary>
        /// <returns></returns>
        public byte[] Serialize()
        {

            byte[] protoRawData = ProtoObjectSerialize();

            MemoryStream memoryStream = new MemoryStream(C_ClassNameSize + protoRawData.Length);

            byte[] classNameData = System.Text.Encoding.UTF8.GetBytes(_ProtoClassName);
            byte[] classNameByte32 = new byte[C_ClassNameSize];
            Array.Clear(classNameByte32, 0, C_ClassNameSize);
            // The buffer was zeroed first, so a short name ends in NULs.
            Array.Copy(classNameData, classNameByte32, classNameData.Length);
            memoryStream.Write(classNameByte32, 0, classNameByte32.Length);
            memoryStream.Write(protoRawData, 0, protoRawData.Length);

            /***数据压缩***/
            byte[] compressData = memoryStream.ToArray();
            // Starts as uncompressed and switches to the configured algorithm only past the size
            // limit.
            byte CompressType = (byte)ECompressType.NOPRESS;
            //1. 不压缩
            if (compressData.Length > NetworkPacket.CompressLimit)
            {
                CompressType = NetworkPacket.CompressType;
            }
            //2. LZMA
            if (CompressType == (byte)ECompressType.LZMA)
            {
                compressData = LZMAUtility.CompressToStream(compressData);
            }
            //3. ZLIB
            else if (CompressType == (byte)ECompressType.ZLIB) 
            {
                compressData = ZlibUtility.compressBytes(compressData);
            }

            uint packageLenth = (uint)compressData.Length;
            // Worked example: a 32-byte name plus 8 protobuf bytes gives a 40-byte body. That is
            // not over 64, so it stays uncompressed, the total is 46 and it is written as 00 00 00
            // 2E.
            uint sumLength = (uint)(PackHeaderLength + packageLenth);
            MemoryStream packStream = new MemoryStream((int)sumLength);
            packStream.Write(BigEndianUIntHelper.ToBytes(sumLength), 0, 4);
            packStream.WriteByte(CompressType);

            // The ping byte is always written as 0 here.
            byte PingOfLocal = 0;

            packStream.WriteByte(PingOfLocal);

            packStream.Write(compressData, 0, (int)packageLenth);

            return packStream.ToArray();
        }
    }
}
