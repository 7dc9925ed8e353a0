using System;
using BM_MTC;
using Xunit;

namespace DravoRia.Tests
{
    // The MIDI time code trigger job rests on MTCFrame's time arithmetic.
    public class MTCFrameTests
    {
        [Theory]
        [InlineData(MTCFrameRate.fps24, 23)]
        [InlineData(MTCFrameRate.fps25, 24)]
        [InlineData(MTCFrameRate.fps29Drop, 29)]
        [InlineData(MTCFrameRate.fps30, 29)]
        public void AddFrameAndSubtractFrameCrossSecondMinuteAndHourBounds(MTCFrameRate rate, int lastFrame)
        {
            Assert.Equal("01:02:03:05", new MTCFrame(1, 2, 3, 4, 0, rate).AddFrame().ToString());
            Assert.Equal("00:01:00:00", new MTCFrame(0, 0, 59, lastFrame, 0, rate).AddFrame().ToString());
            Assert.Equal("01:00:00:00", new MTCFrame(0, 59, 59, lastFrame, 0, rate).AddFrame().ToString());

            var frame = new MTCFrame(23, 59, 59, lastFrame, 2, rate).AddFrame();
            Assert.Equal("00:00:00:00", frame.ToString());
            Assert.Equal(0, frame.SMPTEQuarterFrame);

            Assert.Equal("23:59:59:" + lastFrame.ToString("D2"), frame.SubtractFrame().ToString());
            Assert.Equal("00:59:59:" + lastFrame.ToString("D2"), new MTCFrame(1, 0, 0, 0, 0, rate).SubtractFrame().ToString());
            Assert.Equal("01:02:03:03", new MTCFrame(1, 2, 3, 4, 1, rate).SubtractFrame().ToString());
        }

        [Theory]
        [InlineData(MTCFrameRate.fps24, 500, 12, 0, 500)]
        [InlineData(MTCFrameRate.fps25, 420, 10, 2, 420)]
        [InlineData(MTCFrameRate.fps29Drop, 500, 14, 3, 492)]
        [InlineData(MTCFrameRate.fps30, 510, 15, 1, 508)]
        public void SetTimeSplitsMillisecondsIntoFramesAndQuartersAndGetTimeJoinsThem(MTCFrameRate rate, int ms, int frameNo, int quarter, int backMs)
        {
            var frame = new MTCFrame(new TimeSpan(1, 2, 3, 4, ms), rate);

            Assert.Equal(2, frame.Hour);
            Assert.Equal(3, frame.Minutes);
            Assert.Equal(4, frame.Seconds);
            Assert.Equal(frameNo, frame.Frame);
            Assert.Equal(quarter, frame.SMPTEQuarterFrame);
            Assert.Equal(new TimeSpan(0, 2, 3, 4, backMs), frame.GetTime());
            Assert.Equal(new TimeSpan(0, 2, 3, 4, (int)(1000 / frame.GetFPS() * frameNo)), frame.GetTimeWithoutSMPTEpart());
        }
    }
}
