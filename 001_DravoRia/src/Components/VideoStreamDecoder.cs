using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using FFmpeg.AutoGen;
using Newtonsoft.Json.Linq;

namespace DravoRia.Components
{
    /// <summary>
    /// Reads a media file's facts with ffprobe and writes thumbnails with ffmpeg, both from the
    /// ffmpeg folder beside the program (as Form34.ffmpeg_path). success is false when ffprobe
    /// cannot read the file or finds neither video nor audio in it.
    /// </summary>
    public class VideoStreamDecoder : IDisposable
    {
        private readonly string media;
        private JObject stream;
        private JObject format;

        public bool success;
        public bool isAudio;
        public int width;
        public int height;

        public double FrameRate { get; private set; }
        /// <summary>In frames; in seconds where there is no frame rate (audio).</summary>
        public double Duration { get; private set; }
        public string CodecName { get; private set; }
        public Size FrameSize { get { return new Size(width, height); } }

        /// <summary>
        /// hwType picks a hardware decoder; ffprobe reads the facts without decoding, so it is not
        /// used.
        /// </summary>
        public VideoStreamDecoder(string path, AVHWDeviceType hwType)
        {
            media = path;

            string output;
            using (Process ffprobe = Process.Start(startInfo("ffprobe.exe", "-v quiet -show_streams -show_format -of json \"" + path + "\"", true)))
            {
                output = ffprobe.StandardOutput.ReadToEnd();
                ffprobe.WaitForExit();
                if (ffprobe.ExitCode != 0)
                {
                    return;
                }
            }

            JObject probe = JObject.Parse(output);
            JObject[] streams = (probe["streams"] ?? new JArray()).OfType<JObject>().ToArray();

            // A cover picture in an audio file is no video.
            stream = streams.FirstOrDefault(s => (string)s["codec_type"] == "video" && (int?)s["disposition"]?["attached_pic"] != 1);
            if (stream == null)
            {
                stream = streams.FirstOrDefault(s => (string)s["codec_type"] == "audio");
                isAudio = stream != null;
            }
            format = probe["format"] as JObject;
            success = stream != null;
        }

        /// <summary>
        /// Takes codec, size, frame rate and duration from the probed stream.
        /// </summary>
        public void GetContextInfo()
        {
            CodecName = (string)stream["codec_name"];
            width = (int?)stream["width"] ?? 0;
            height = (int?)stream["height"] ?? 0;

            // "25/1", "30000/1001"; "0/0" for audio.
            string[] rate = ((string)stream["avg_frame_rate"] ?? "0/0").Split('/');
            double den = double.Parse(rate[1], CultureInfo.InvariantCulture);
            FrameRate = den == 0 ? 0 : double.Parse(rate[0], CultureInfo.InvariantCulture) / den;

            string seconds = (string)stream["duration"] ?? (string)format?["duration"] ?? "0";
            Duration = double.Parse(seconds, CultureInfo.InvariantCulture);
            if (FrameRate > 0)
            {
                Duration = Math.Round(Duration * FrameRate);
            }
        }

        /// <summary>
        /// Writes the frame at one second into the file to path and waits for it.
        /// </summary>
        public void thumbnail(string path)
        {
            using (Process ffmpeg = Process.Start(startInfo("ffmpeg.exe", "-v quiet -i \"" + media + "\" -ss 00:00:01.00 -y -vframes 1 \"" + path + "\"", false)))
            {
                ffmpeg.WaitForExit();
            }
        }

        private static ProcessStartInfo startInfo(string program, string arguments, bool readOutput)
        {
            // Unquoted: Mono cannot start a quoted file name, and .NET quotes it itself.
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg\\" + program), arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = readOutput;
            startInfo.CreateNoWindow = true;
            return startInfo;
        }

        /// <summary>
        /// Nothing stays open between calls.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
