/*
 * Holds one MIDI timecode position as hours, minutes, seconds, frame and quarter-frame at a chosen
 * rate, and converts it to and from a TimeSpan using the frames per second from GetFPS. AddFrame
 * and SubtractFrame change the position in place, carrying through seconds, minutes and hours and
 * wrapping at 24 hours. They return the same instance, so a caller that needs the earlier value
 * must Clone first.
 */
using System;

namespace BM_MTC
{
    public class MTCFrame
    {
        public int Hour = 0; // 0-23
        public int Minutes = 0; // 0-59
        public int Seconds = 0; // 0-59
        public int Frame = 0; // 0 - software specific
        public int SMPTEQuarterFrame = 0; // 0-3
        public MTCFrameRate Framerate = MTCFrameRate.fps30;

        public MTCFrame()
        {
        }

        /// <summary>
        /// The rate is set before SetTime because SetTime computes Frame and the quarter-frame from
        /// GetFPS.
        /// </summary>
        public MTCFrame(TimeSpan Time, MTCFrameRate FrameRate)
        {
            Framerate = FrameRate;
            SetTime(Time);
        }

        public MTCFrame(int Hour, int Minutes, int Seconds, int Frame, int SMPTEQuarterFrame, MTCFrameRate FrameRate)
        {
            this.Hour = Hour;
            this.Minutes = Minutes;
            this.Seconds = Seconds;
            this.Frame = Frame;
            this.SMPTEQuarterFrame = SMPTEQuarterFrame;
            this.Framerate = FrameRate;
        }

        public TimeSpan GetTime()
        {
            // Milliseconds are one frame's duration times Frame, plus a quarter of that per
            // quarter-frame; at 25 fps, frame 10 and quarter 2 give 40*10 + 10*2 = 420 ms,
            // truncated to int.
            return new TimeSpan(0, Hour, Minutes, Seconds, (int)((1000 / GetFPS() * Frame) + (1000 / GetFPS() / 4 * SMPTEQuarterFrame)));
        }
        public TimeSpan GetTimeWithoutSMPTEpart()
        {
            return new TimeSpan(0, Hour, Minutes, Seconds, (int)((1000 / GetFPS() * Frame)));
        }

        public double GetFPS()
        {
            switch (Framerate)
            {
                case MTCFrameRate.fps24:
                    return 24;
                case MTCFrameRate.fps25:
                    return 25;
                case MTCFrameRate.fps29Drop:
                    return 29.97;
                case MTCFrameRate.fps30:
                    return 30;
                // Values outside the four enum members fall back to 24.
                default:
                    return 24;
            }
        }

        public string ToStringWithFPS()
        {
            return Hour.ToString("D2") + ":" + Minutes.ToString("D2") + ":" + Seconds.ToString("D2") + ":" + Frame.ToString("D2") + "@" + Framerate.ToString();
        }

        public override string ToString()
        {
            return Hour.ToString("D2") + ":" + Minutes.ToString("D2") + ":" + Seconds.ToString("D2") + ":" + Frame.ToString("D2");
        }

        public string ToStringWithSMPTE()
        {
            return Hour.ToString("D2") + ":" + Minutes.ToString("D2") + ":" + Seconds.ToString("D2") + ":" + Frame.ToString("D2") + "." + SMPTEQuarterFrame.ToString() + "@" + Framerate.ToString();
        }

        public MTCFrame Clone()
        {
            return new MTCFrame(Hour, Minutes, Seconds, Frame, SMPTEQuarterFrame, Framerate);
        }

        public void SetTime(TimeSpan Time)
        {
            Hour = Time.Hours;
            Minutes = Time.Minutes;
            Seconds = Time.Seconds;
            // Frame is the fraction of the second times the rate, truncated; 420 ms at 25 fps
            // gives trunc(10.5) = 10, and any Days part of Time is dropped.
            Frame = (int)Math.Truncate(((double)Time.Milliseconds / 1000) * GetFPS());
            // The quarter-frame is the time left past that frame in quarter-frame units; (420 -
            // 400) / 40 * 4 = 2.
            SMPTEQuarterFrame = (int)Math.Truncate((((double)Time.Milliseconds - (1000 / GetFPS() * Frame)) / (1000 / GetFPS())) * 4);
        }

        public MTCFrame AddFrame()
        {
            SMPTEQuarterFrame = 0;
            Frame++;
            // Comparing against the fractional 29.97 lets frame 29 pass and wraps at 30, so frames
            // run 0-29 at that rate.
            if (Frame >= GetFPS())
            {
                Frame = 0;
                Seconds++;
            }
            if (Seconds >= 60)
            {
                Seconds = 0;
                Minutes++;
            }
            if (Minutes >= 60)
            {
                Minutes = 0;
                Hour++;
            }
            // After 23:59:59 and the last frame, the position wraps to 00:00:00:00.
            if (Hour >= 24)
                Hour = 0;
            return this;
        }

        public MTCFrame SubtractFrame()
        {
            SMPTEQuarterFrame = 0;
            Frame--;
            if (Frame < 0)
            {
                // Rounds 29.97 up, so stepping back at fps29Drop lands on frame 29, the last that
                // AddFrame reaches.
                Frame = (int)Math.Ceiling(GetFPS()) - 1;
                Seconds--;
            }
            if (Seconds < 0)
            {
                Seconds = 59;
                Minutes--;
            }
            if (Minutes < 0)
            {
                Minutes = 59;
                Hour--;
            }
            if (Hour < 0)
                Hour = 23;
            return this;
        }
    }
}
