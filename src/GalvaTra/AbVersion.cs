/*
 * Reads and writes a binary version manifest holding a resource version, a code version, an app
 * size, and, for each asset path, an MD5 hash, a size and a downloaded flag. The constructors fill
 * the fields by parsing bytes from a file or from an array. ReCalcMD5 and UpdateFileVersion change
 * the entries in memory, and Flush writes them back in the same field order that Parese reads. The
 * comparison operators look only at ResourceVersion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace GalvaTra
{
    public class AbVersion
    {
        /// <summary>
        /// Raw manifest bytes; index is the read cursor, and each BinaryStream.Parse call moves it
        /// past the value it reads.
        /// </summary>
        public byte[] allData;
        private int index = 0;

        /// <summary>
        /// Set only by the file constructor. Flush falls back to it, and it stays empty for the
        /// other two constructors.
        /// </summary>
        private string filePath = string.Empty;
        public uint ResourceVersion;
        public uint CodeVersion;
        public uint APPSize;

        /// <summary>
        /// ReCalcMD5 appends the key to ConstTable.WriteablePath to find the file on disk.
        /// </summary>
        public Dictionary<string, AbFileVersionData> fileMD5DataList = new Dictionary<string, AbFileVersionData>();

        public AbVersion(string file)
        {
            filePath = file;

            // A missing file leaves every field at its default: both versions 0 and no entries.
            if (System.IO.File.Exists(filePath))
            {
                allData = BinaryStream.GetFileBinaryData(filePath);
                Parese();
            }
        }

        public AbVersion() {}

    public AbVersion(byte[] data)
    {
        allData = data;
        Parese();
    }

    /// <summary>
    /// Only ResourceVersion takes part, so two manifests with equal resource versions but different
    /// code versions are neither greater nor less.
    /// </summary>
    public static bool operator >(AbVersion verA, AbVersion verB)
        {
            return verA.ResourceVersion > verB.ResourceVersion;
        }

        public static bool operator <(AbVersion verA, AbVersion verB)
        {
            return verA.ResourceVersion < verB.ResourceVersion;
        }

        private void Parese()
        {
            // Reads records back to back until the cursor reaches the end. Each record overwrites
            // the three version fields, so the last one read wins, and its entries go into the
            // same dictionary.
            while (true)
            {
                if (index >= allData.Length)
                {
                    break;
                }

                ResourceVersion = BinaryStream.ParseUInt(allData, ref index);

                CodeVersion = BinaryStream.ParseUInt(allData, ref index);

                APPSize = BinaryStream.ParseUInt(allData, ref index);

                int Count = BinaryStream.ParseInt(allData, ref index);
                for (int i = 0; i < Count; ++i)
                {
                    string path = BinaryStream.ParseString(allData, ref index);

                    AbFileVersionData data = new AbFileVersionData();
                    data.md5 = BinaryStream.ParseData(allData, ref index);
                    data.size = BinaryStream.ParseUInt(allData, ref index);

                    data.downloaded = BinaryStream.ParseByte(allData, ref index);

                    fileMD5DataList.Add(path, data);
                }
            }
        }

        public void ReCalcMD5(string strPath)
        {
            // Paths not listed in the manifest are ignored, and so is a listed path whose file is
            // absent or yields no data.
            if (!fileMD5DataList.ContainsKey(strPath))
                return;

            MD5 md5 = MD5.Create();

            string strFullPath = ConstTable.WriteablePath + strPath;

            if (File.Exists(strFullPath))
            {
                byte[] data = BinaryStream.GetFileBinaryData(strFullPath);

                if (data != null)
                {
                    byte[] test_md5 = md5.ComputeHash(data);
                    byte[] source_md5 = fileMD5DataList[strPath].md5;

                    bool differ = false;
                    // Compares byte by byte over the new hash's length. A stored hash shorter than
                    // that, or any differing byte, counts as a change.
                    for (int i = 0; i < test_md5.Length; ++i)
                    {
                        if (i >= source_md5.Length || source_md5[i] != test_md5[i])
                        {
                            differ = true;
                            break;
                        }
                    }

                    if (differ)
                    {
                        fileMD5DataList[strPath].md5 = test_md5;
                        // Zeroing ResourceVersion makes this manifest compare lower, via <, than
                        // any manifest whose resource version is nonzero.
                        ResourceVersion = 0;
                    }
                }
            }
        }

        public void UpdateFileVersion(string key, AbFileVersionData value)
        {
            if (fileMD5DataList.ContainsKey(key))
            {
                fileMD5DataList[key] = value;
            }
            else
            {
                fileMD5DataList.Add(key, value);
            }
        }

        public void Flush(string path = "")
        {
            // An empty or null argument falls back to the constructor's path; when that is empty
            // too, nothing is written.
            if (path == string.Empty || path == null)
            {
                path = filePath;
            }

            if (path == string.Empty)
            {
                return;
            }

            // FileMode.Create truncates an existing file, so the whole manifest is rewritten each
            // time.
            FileStream fStream = new FileStream(path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fStream);

            BinaryStream.WriteUIntToBinary(bw, ResourceVersion);
            BinaryStream.WriteUIntToBinary(bw, CodeVersion);
            BinaryStream.WriteUIntToBinary(bw, APPSize);

            // The count goes before the entries so that Parese knows how many path records follow.
            BinaryStream.WriteIntToBinary(bw, fileMD5DataList.Count);
            foreach (var item in fileMD5DataList)
            {
                BinaryStream.WriteStringToBinary(bw, item.Key);
                BinaryStream.WriteDataToBinary(bw, item.Value.md5);
                BinaryStream.WriteUIntToBinary(bw, item.Value.size);
                BinaryStream.WriteByteToBinary(bw, item.Value.downloaded);
            }

            fStream.Flush();
            fStream.Close();
            bw.Close();
        }
    }
}
