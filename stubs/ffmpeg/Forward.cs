// Stand-in for ffmpeg\ffmpeg.exe and ffmpeg\ffprobe.exe beside DravoRia.exe (the FFmpeg programs
// for Windows): built once as ffmpeg.exe and copied as both names. It runs Debian's program of
// its own file name (/usr/bin/ffmpeg or /usr/bin/ffprobe) with the same arguments; the child
// shares this process's stdin, stdout and stderr, and its exit code is handed back.
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

static class Forward
{
    static int Main(string[] args)
    {
        string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
        // Mono splits Arguments like a shell, so each argument goes in single quotes.
        string arguments = string.Join(" ", args.Select(a => "'" + a.Replace("'", "'\\''") + "'"));

        ProcessStartInfo startInfo = new ProcessStartInfo("/usr/bin/" + name, arguments);
        startInfo.UseShellExecute = false;

        using (Process process = Process.Start(startInfo))
        {
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
