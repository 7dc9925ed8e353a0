using System;
using System.Diagnostics;
using System.IO;
using DravoRia.Components;
using FFmpeg.AutoGen;
using Xunit;

namespace DravoRia.Tests
{
    // Importing media stores what VideoStreamDecoder reads through the ffprobe stand-in beside the
    // program: frame rate, size, duration in frames (seconds for audio) and whether it is audio.
    public class VideoStreamDecoderTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "vsd-" + Guid.NewGuid().ToString("N"));

        public VideoStreamDecoderTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string make(string name, string arguments) => make(folder, name, arguments);

        /// <summary>Makes a media file in a folder with Debian's ffmpeg.</summary>
        internal static string make(string folder, string name, string arguments)
        {
            string path = Path.Combine(folder, name);
            ProcessStartInfo startInfo = new ProcessStartInfo("/usr/bin/ffmpeg", "-v error -y " + arguments + " \"" + path + "\"");
            startInfo.UseShellExecute = false;
            using (Process ffmpeg = Process.Start(startInfo))
            {
                ffmpeg.WaitForExit();
                Assert.Equal(0, ffmpeg.ExitCode);
            }
            return path;
        }

        [Fact]
        public void VideoGivesFrameRateSizeAndDurationInFramesAndAThumbnail()
        {
            string video = make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");

            VideoStreamDecoder decoder = new VideoStreamDecoder(video, AVHWDeviceType.AV_HWDEVICE_TYPE_NONE);
            Assert.True(decoder.success);
            decoder.GetContextInfo();

            Assert.False(decoder.isAudio);
            Assert.Equal(25, decoder.FrameRate);
            Assert.Equal(50, decoder.Duration);
            Assert.Equal(320, decoder.width);
            Assert.Equal(240, decoder.height);
            Assert.Equal(new System.Drawing.Size(320, 240), decoder.FrameSize);
            Assert.Equal("h264", decoder.CodecName);

            string thumb = Path.Combine(folder, "clip_thumb.bmp");
            decoder.thumbnail(thumb);
            Assert.True(File.Exists(thumb));
        }

        [Fact]
        public void AudioWithOrWithoutCoverPictureIsAudioWithDurationInSeconds()
        {
            string wav = make("tone.wav", "-f lavfi -i sine=frequency=440:duration=1.5");
            string mp3 = make("tone.mp3", "-f lavfi -i sine=duration=1 -f lavfi -i color=red:size=64x64 -map 0 -map 1 -frames:v 1 -c:v mjpeg -disposition:v attached_pic -t 1");

            VideoStreamDecoder decoder = new VideoStreamDecoder(wav, AVHWDeviceType.AV_HWDEVICE_TYPE_NONE);
            Assert.True(decoder.success);
            decoder.GetContextInfo();
            Assert.True(decoder.isAudio);
            Assert.Equal(0, decoder.FrameRate);
            Assert.Equal(1.5, decoder.Duration);
            Assert.Equal("pcm_s16le", decoder.CodecName);

            decoder = new VideoStreamDecoder(mp3, AVHWDeviceType.AV_HWDEVICE_TYPE_NONE);
            Assert.True(decoder.success);
            Assert.True(decoder.isAudio);
        }

        [Fact]
        public void FileThatIsNoMediaFails()
        {
            string text = Path.Combine(folder, "notes.mp4");
            File.WriteAllText(text, "no media here");

            Assert.False(new VideoStreamDecoder(text, AVHWDeviceType.AV_HWDEVICE_TYPE_NONE).success);
        }
    }
}
