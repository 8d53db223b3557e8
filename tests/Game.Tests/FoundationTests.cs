/*
 * Unit tests for the framework's building blocks: the version file and its diff, packet framing
 * with its compression types, StringParser, the big-endian helpers, Messenger, and the all-scene
 * singleton. Login is a protobuf message used as a packet payload. CountingManager counts its
 * OnInit and OnTerminate calls, so the singleton test can see how often each one runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalvaTra;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Deriving from protobuf-net's Extensible lets the message keep any fields it doesn't declare.
    /// </summary>
    [ProtoContract]
    public class Login : Extensible
    {
        [ProtoMember(1)] public string account;
        [ProtoMember(2)] public int server;
    }

    public class CountingManager : UnityAllSceneSingleton<CountingManager>
    {
        public int inits;
        public int terminates;
        public override void OnInit() { inits++; }
        public override void OnTerminate() { terminates++; }
    }

    public class FoundationTests
    {
        /// <summary>
        /// Builds a version entry whose md5 is the ASCII bytes of the given text. That is enough
        /// for two entries to compare equal or to differ.
        /// </summary>
        static AbFileVersionData Entry(string md5, uint size)
        {
            return new AbFileVersionData { md5 = System.Text.Encoding.ASCII.GetBytes(md5), size = size };
        }

        [Fact]
        public void VersionFileIsWrittenAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".version");
            // The entries include a downloaded flag, which must survive the round trip along with
            // the header fields.
            AbVersion written = new AbVersion(path) { ResourceVersion = 1031, CodeVersion = 2, APPSize = 5000 };
            written.UpdateFileVersion("ui/login.xab", Entry("aaaa", 10));
            written.UpdateFileVersion("data/config.xab", new AbFileVersionData { md5 = new byte[] { 1, 2 }, size = 7, downloaded = 1 });
            written.Flush();

            AbVersion read = new AbVersion(path);
            Assert.Equal((1031u, 2u, 5000u), (read.ResourceVersion, read.CodeVersion, read.APPSize));
            Assert.Equal(2, read.fileMD5DataList.Count);
            Assert.Equal(new byte[] { 1, 2 }, read.fileMD5DataList["data/config.xab"].md5);
            Assert.Equal(1, read.fileMD5DataList["data/config.xab"].downloaded);
            Assert.Equal(10u, read.fileMD5DataList["ui/login.xab"].size);
            // The list read back, at resource version 1031, compares greater than a list at 1030.
            Assert.True(read > new AbVersion { ResourceVersion = 1030 });
            File.Delete(path);
        }

        [Fact]
        public void VersionDiffListsChangedAndNewFiles()
        {
            AbVersion oldList = new AbVersion();
            oldList.UpdateFileVersion("same.xab", Entry("s", 1));
            oldList.UpdateFileVersion("changed.xab", Entry("c1", 2));
            oldList.UpdateFileVersion("resized.xab", Entry("r", 3));
            oldList.UpdateFileVersion("gone.xab", Entry("g", 4));
            AbVersion newList = new AbVersion();
            newList.UpdateFileVersion("same.xab", Entry("s", 1));
            newList.UpdateFileVersion("changed.xab", Entry("c2", 20));
            newList.UpdateFileVersion("resized.xab", Entry("r", 30));
            newList.UpdateFileVersion("new.xab", Entry("n", 100));

            // total adds up the sizes of the listed entries: 20 + 30 + 100 = 150. same.xab is
            // unchanged, and gone.xab, which exists only in the old list, is left out.
            uint total = 0;
            Dictionary<string, AbFileVersionData> diff = VersionGenerator.Instance.GetVersionDiff(newList, oldList, ref total);
            Assert.Equal(new[] { "changed.xab", "new.xab", "resized.xab" }, new SortedSet<string>(diff.Keys));
            Assert.Equal(150u, total);
        }

        [Fact]
        public void PacketsAreFramedAndParsedBack()
        {
            // The short account stays uncompressed, while the 80-character one is framed as ZLIB.
            // The test splits the two cases at 40 characters.
            foreach (string account in new[] { "ann", new string('x', 80) })
            {
                byte[] wire = new NetworkPacket(new Tests.Login { account = account, server = 3 }).Serialize();
                // The first 4 bytes are the big-endian length of the whole frame, those 4 bytes
                // included. The byte at offset 4 is the compression type.
                Assert.Equal((uint)wire.Length, BigEndianUIntHelper.ParseToUInt32(wire));
                Assert.Equal(account.Length > 40 ? (byte)ECompressType.ZLIB : (byte)ECompressType.NOPRESS, wire[4]);

                // The static UnSerialize reads the frame. The instance UnSerialize() then yields
                // the class name, and UnSerialize<Login>() yields the message.
                NetworkPacket packet = NetworkPacket.UnSerialize(wire);
                packet.UnSerialize();
                Assert.Equal("Tests.Login", packet.ProtoClassName);
                Login login = packet.UnSerialize<Login>();
                Assert.Equal((account, 3), (login.account, login.server));
            }

            // An LZMA body is read too, and a length past the buffer is refused.
            byte[] body = new NetworkPacket("Tests.Login", Serialize(new Login { account = "lz" })).Serialize();
            // Everything after the first 6 bytes is LZMA-compressed, then reframed by hand with a
            // new length and the LZMA type byte.
            byte[] packed = LZMAUtility.CompressToStream(body[6..]);
            byte[] lzmaWire = new byte[6 + packed.Length];
            BigEndianUIntHelper.ToBytes((uint)lzmaWire.Length).CopyTo(lzmaWire, 0);
            lzmaWire[4] = (byte)ECompressType.LZMA;
            packed.CopyTo(lzmaWire, 6);
            NetworkPacket lzma = NetworkPacket.UnSerialize(lzmaWire);
            Assert.Equal("lz", lzma.UnSerialize<Login>().account);
            // Dropping the last byte leaves the frame shorter than its length field, so
            // UnSerialize returns null.
            Assert.Null(NetworkPacket.UnSerialize(lzmaWire[..^1]));
            // When bytes are given, UnSerialize<Login> parses those rather than the packet's own
            // message.
            Assert.Equal("lz", new NetworkPacket(new Login { account = "held" }).UnSerialize<Login>(Serialize(new Login { account = "lz" })).account);
        }

        static byte[] Serialize(Login login)
        {
            MemoryStream stream = new MemoryStream();
            Serializer.Serialize(stream, login);
            return stream.ToArray();
        }

        [Fact]
        public void StringParserRoundTripsAndMalformedInput()
        {
            Color color = new Color(0.5f, 0.25f, 0f, 1f);
            Assert.Equal(color, StringParser.ParseObject<Color>(StringParser.ToString(color)));
            Vector3 v = new Vector3(1.5f, -2f, 3f);
            Assert.Equal(v, StringParser.ParseObject<Vector3>(StringParser.ToString(v)));
            Vector2 v2 = new Vector2(0.25f, -2f);
            Assert.Equal(v2, StringParser.ParseObject<Vector2>(StringParser.ToString((object)v2)));
            Rect rect = new Rect(5, 6, 70, 80);
            Assert.Equal(rect, StringParser.ParseObject<Rect>(StringParser.ToString((object)rect)));
            Quaternion turn = StringParser.ParseObject<Quaternion>("0,90,0");
            Assert.Equal(90f, turn.eulerAngles.y, 3);
            // Rows come out bottom row first: "1 2" and "3  4" become 3, 4, 1, 2. The double space
            // adds no extra entry.
            Assert.Equal(new List<int> { 3, 4, 1, 2 }, StringParser.ParseIntMatrix("1 2\n3  4"));

            // Too few components give a default instead of an exception: the zero vector, or
            // black. A non-number in ParseIntArray throws FormatException.
            Assert.Equal(Vector3.zero, StringParser.ParseVector3("1,2"));
            Assert.Equal(Color.black, StringParser.ParseColor("1,2"));
            Assert.Throws<FormatException>(() => StringParser.ParseIntArray("1 x"));
        }

        [Fact]
        public void BigEndianBytes()
        {
            // 261 = 1 * 256 + 5, stored most significant byte first. The offset 1 skips the
            // leading 9. Three bytes 0, 0, 1 read as 256, which is 0x00000100 with the missing
            // fourth byte counted as 0.
            Assert.Equal(new byte[] { 0, 0, 1, 5 }, BigEndianUIntHelper.ToBytes(261));
            Assert.Equal(261, BigEndianUIntHelper.ParseToInt32(new byte[] { 9, 0, 0, 1, 5 }, 1));
            Assert.Equal(256u, BigEndianUIntHelper.ParseToUInt32(new byte[] { 0, 0, 1 }));
            Assert.Equal((short)-2, BigEndianUIntHelper.ParseToShort(BigEndianUIntHelper.ToBytes((short)-2)));
        }

        [Fact]
        public void MessengerAddBroadcastRemove()
        {
            int calls = 0;
            Callback listener = () => calls++;
            // Removing the listener first means the test starts from an empty entry in the static
            // table.
            Messenger.RemoveListener("test.event", listener);
            Messenger.AddListener("test.event", listener);
            Messenger.Broadcast("test.event");
            Messenger.Broadcast("test.other");
            Assert.Equal(1, calls);

            Messenger.RemoveListener("test.event", listener);
            Messenger.Broadcast("test.event");
            Assert.Equal(1, calls);
            // Removing an event's last listener drops its key from eventTable.
            Assert.False(Messenger.eventTable.ContainsKey("test.event"));
        }

        [Fact]
        public void SingletonIsCreatedOnceAndTerminated()
        {
            Host.Reset();
            // A second Create returns the existing instance and doesn't run OnInit again. The
            // object survives loading another scene.
            CountingManager first = UnityAllSceneSingleton<CountingManager>.Create();
            Assert.Same(first, UnityAllSceneSingleton<CountingManager>.Create());
            Assert.Equal(1, first.inits);
            Host.RegisterScene("Empty", () => { });
            Host.LoadScene("Empty");
            Assert.True(first != null && first.gameObject != null);

            // Terminate runs OnTerminate once and clears Instance, so the next Create builds a new
            // object.
            first.Terminate();
            Assert.Equal(1, first.terminates);
            Assert.Null(UnityAllSceneSingleton<CountingManager>.Instance);
            Assert.NotSame(first, UnityAllSceneSingleton<CountingManager>.Create());
        }
    }
}
