/*
 * Shared test helpers: they build UI rects, step the host for a number of frames or until a
 * condition holds, make a unique temporary folder, write a zip archive with one text entry per
 * name, and pick a loopback port. Steps and Wait both go through Host.Run. Steps passes a
 * condition that never holds. Wait's condition sleeps 10 ms after each failed check.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Tests
{
    static class TestKit
    {
        public static RectTransform NewRect(string name, Transform parent, Vector2 size, params System.Type[] components)
        {
            var rt = new GameObject(name, components).AddComponent<RectTransform>();
            // Passing false keeps the new rect's local position, rotation and scale rather than
            // adjusting them to keep its world placement under the parent.
            rt.SetParent(parent, false);
            rt.sizeDelta = size;
            return rt;
        }

        // n frames of dt seconds each.
        public static void Steps(int n, float dt = 0.1f) => Host.Run(() => false, n, dt);

        public static string TempDir()
        {
            // The GUID in "N" format is 32 hex digits without dashes, so each call gets a
            // directory name of its own.
            string dir = Path.Combine(Path.GetTempPath(), "io-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A bundle file as the stand-in reads it: a zip archive, one entry per asset.
        public static string Bundle(string dir, string file, params (string name, string content)[] entries)
        {
            string path = Path.Combine(dir, file);
            // Creating the parent folder first lets file name a subfolder path inside dir.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var e in entries)
                {
                    using (var w = new StreamWriter(zip.CreateEntry(e.name).Open()))
                    {
                        w.Write(e.content);
                    }
                }
            }
            return path;
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Binding port 0 lets the system choose an unused port, which is read back from the
            // local endpoint before the listener is stopped.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Frames stepped until the condition holds, with time for the network between them.
        public static bool Wait(Func<bool> until, float dt = 1f / 30, int frames = 500) => Host.Run(() =>
        {
            if (until())
            {
                return true;
            }
            // The 10 ms sleep gives other threads real time between frames; returning false lets
            // the run go on to the next frame.
            Thread.Sleep(10);
            return false;
        }, frames, dt);
    }
}
