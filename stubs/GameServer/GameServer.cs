// Stand-in for the game server, not a rebuilt one: on loopback, it reads each posted NetworkPacket and answers
// with a packet of the same class name and body. Its route /test/getNameByOtherIp stands in for the outside
// service that tells a player its address: it answers each caller with the address its connection comes from.
// Start: dotnet run --project stubs/GameServer -- <port>
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class GameServer
{
    public static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine("Game server stand-in on http://127.0.0.1:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port)
    {
        var server = new HttpListener();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        Task.Run(async () =>
        {
            while (server.IsListening)
            {
                HttpListenerContext c;
                try
                {
                    c = await server.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                if (c.Request.Url.AbsolutePath == "/test/getNameByOtherIp")
                {
                    c.Response.OutputStream.Write(Encoding.UTF8.GetBytes(c.Request.RemoteEndPoint.Address.ToString()));
                    c.Response.Close();
                    continue;
                }
                var input = new MemoryStream();
                c.Request.InputStream.CopyTo(input);
                byte[] body = Body(input.ToArray());
                if (body == null)
                {
                    c.Response.StatusCode = 400;
                }
                else
                {
                    Console.WriteLine(Encoding.UTF8.GetString(body, 0, 32).TrimEnd('\0'));
                    c.Response.OutputStream.Write(Packet(body));
                }
                c.Response.Close();
            }
        });
        return server;
    }

    // A packet: 4-byte big-endian length (header included), compression byte (0 none, 2 zlib), ping byte, then the
    // body: the 32-byte zero-padded class name and the proto bytes. Null for what isn't one.
    static byte[] Body(byte[] p)
    {
        int length = p.Length < 6 ? 0 : p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3];
        if (length < 6 || length > p.Length || p[4] > 0 && p[4] != 2)
        {
            return null;
        }
        var body = new MemoryStream();
        Stream s = new MemoryStream(p, 6, length - 6);
        try
        {
            (p[4] == 2 ? new ZLibStream(s, CompressionMode.Decompress) : s).CopyTo(body);
        }
        catch (InvalidDataException)
        {
            return null;
        }
        return body.Length < 32 ? null : body.ToArray();
    }

    // The answer goes uncompressed.
    static byte[] Packet(byte[] body)
    {
        int length = body.Length + 6;
        var p = new byte[length];
        (p[0], p[1], p[2], p[3]) = ((byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length);
        body.CopyTo(p, 6);
        return p;
    }
}
