/*
 * Builds and compares MD5-and-size records for the files in a folder. GetFileMD5InFolder walks the
 * folder recursively, hashes each file through GetFileVersionData and keys it by relative path
 * with forward slashes. GetVersionDiff returns the entries of a newer listing that are missing
 * from an older one or differ from it, and adds their sizes to a running total. The second
 * overload does the same for two binary version files read by GetVersionData, and SameBytes does
 * the byte comparison in both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace GalvaTra
{

    public class VersionGenerator
    {
        /// <summary>
        /// A single hash object is reused by every GetFileVersionData call made on this instance.
        /// </summary>
        MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();

        public static VersionGenerator Instance = new VersionGenerator();

        public VersionGenerator()
        {
        }

        public AbFileVersionData GetFileVersionData(string filename)
        {
            FileStream Fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            AbFileVersionData ret = new AbFileVersionData();
            ret.md5 = md5Generator.ComputeHash(Fs);
            // ComputeHash reads the stream to its end, but Length does not depend on the stream
            // position, so it is still the full file size.
            ret.size = (uint)Fs.Length;
            Fs.Close();
            return ret;
        }

        public Dictionary<string, AbFileVersionData> GetFileMD5InFolder(string foldername)
        {
            Dictionary<string, AbFileVersionData> ret = new Dictionary<string, AbFileVersionData>();
            string[] all = Directory.GetFiles(foldername, "*", System.IO.SearchOption.AllDirectories);
            foreach (string one in all)
            {
                // 跳过meta
                if (one.Contains(".meta"))
                {
                    continue;
                }
                // 跳过自动生成的文件
                if (one.Contains(".version") || one.Contains(".manifest"))
                {
                    continue;
                }
                var versionData = GetFileVersionData(one);
                // Adding one to the folder length also strips the separator: for folder "Out" and
                // file "Out\sub\a.ab" the key becomes "sub/a.ab".
                var keyString = one.Substring(foldername.Length + 1);
                keyString = keyString.Replace('\\', '/');
                ret.Add(keyString, versionData);
            }

            return ret;
        }

        public Dictionary<string, byte[]> GetVersionData(string versionFilename)
        {
            byte[] binBuff = BinaryStream.GetFileBinaryData(versionFilename);
            int offset = 0;
            Dictionary<string, byte[]> ret = new Dictionary<string, byte[]>();

            // The buffer holds one or more blocks, each an int count followed by that many
            // string-and-data pairs, and parsing goes on until offset reaches the buffer end.
            while (offset < binBuff.Length)
            {
                int cnt = BinaryStream.ParseInt(binBuff, ref offset);
                for (int i = 0; i < cnt; ++i)
                {
                    string md5 = BinaryStream.ParseString(binBuff, ref offset);
                    byte[] data = BinaryStream.ParseData(binBuff, ref offset);
                    ret.Add(md5, data);
                }
            }

            return ret;
        }

        public bool SameBytes(byte[] ABuffer1, byte[] ABuffer2)
        {
            // Unequal lengths return false before any byte is compared; two empty arrays count as
            // equal.
            if (ABuffer1.Length != ABuffer2.Length)
            {
                return false;
            }
            for (int i = 0; i < ABuffer1.Length; ++i)
            {
                if (ABuffer1[i] != ABuffer2[i])
                {
                    return false;
                }
            }
            return true;
        }

        public Dictionary<string, AbFileVersionData> GetVersionDiff(AbVersion newVersionFile, AbVersion oldVersionFile, ref uint totalSize)
        {
            Dictionary<string, AbFileVersionData> ret = new Dictionary<string, AbFileVersionData>();
            var newList = newVersionFile.fileMD5DataList;
            var oldList = oldVersionFile.fileMD5DataList;
            foreach (var one in newList)
            {
                if (oldList.ContainsKey(one.Key))
                {
                    AbFileVersionData data = oldList[one.Key];
                    // 查看两个是否相同
                    if (one.Value.size == data.size && SameBytes(data.md5, one.Value.md5))
                    {
                        continue;
                    }
                }
                ret.Add(one.Key, one.Value);
                // totalSize is only added to, never reset, so the caller starts it at zero; two
                // changed files of 100 and 250 bytes add 350.
                totalSize += one.Value.size;
            }

            return ret;
        }
        public Dictionary<string, byte[]> GetVersionDiff(string newVersionFile, string oldVersionFile)
        {
            Dictionary<string, byte[]> ret = new Dictionary<string, byte[]>();
            var newList = GetVersionData(newVersionFile);
            var oldList = GetVersionData(oldVersionFile);
            foreach (var one in newList)
            {
                if (oldList.ContainsKey(one.Key))
                {
                    byte[] data = oldList[one.Key];
                    // 查看两个是否相同
                    if (SameBytes(data, one.Value))
                    {
                        continue;
                    }
                }
                ret.Add(one.Key, one.Value);
            }

            return ret;
        }
    }
}
