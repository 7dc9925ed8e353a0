using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace DravoRia.Tests
{
    /// <summary>
    /// A stand-in from stubs/ run as its own process (README.md, "Stand-ins"), with every line
    /// that it prints kept for the test to read.
    /// </summary>
    public class StandIn : IDisposable
    {
        public static readonly string root = findRoot();
        readonly Process process;
        public readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

        static string findRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "DravoRia.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        StandIn(string file, string arguments, string started)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Enqueue(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lines.Enqueue(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!waitFor(l => l.Contains(started), 20000)) throw new TimeoutException(file + " did not start: " + string.Join("\n", lines));
        }

        /// <summary>The playback engine stand-in; with a matrix port also the matrix switcher.</summary>
        public static StandIn engine(string ip = "127.0.0.1", int matrixPort = 0)
        {
            string exe = Path.Combine(root, "stubs", "Engine", "bin", "Debug", "net48", "Engine.exe");
            return new StandIn("mono", "\"" + exe + "\" --ip " + ip + (matrixPort > 0 ? " --matrix " + matrixPort : ""), matrixPort > 0 ? "matrix listening" : "osc listening");
        }

        /// <summary>The clients' FTP service: Debian's pyftpdlib, anonymous and writable.</summary>
        public static StandIn ftp(string folder, string ip)
        {
            return new StandIn("/usr/bin/python3", "-m pyftpdlib -i " + ip + " -p " + MainForm.FtpPort + " -w -d \"" + folder + "\"", "starting FTP server");
        }

        /// <summary>Waits for a printed line that fits.</summary>
        public bool waitFor(Func<string, bool> fits, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                if (lines.Any(fits)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
