/*
 * Wraps the Windows multimedia timer from winmm (timeSetEvent and timeKillEvent) to raise Elapsed
 * every Interval milliseconds, and can request a system-wide timer resolution through
 * NtSetTimerResolution in ntdll. Start registers the native callback and keeps the returned id in
 * timerId. IsRunning, Stop and Dispose all go by that id being non-zero, so each kill clears it.
 * Enabled only switches between Start and Stop. The multimedia timer calls back on its own thread,
 * so Elapsed handlers run there and not on the thread that called Start.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DravoRia.Components
{
    internal class BMTimerEventClass : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)] private struct TimerCaps
        {
            public int periodMin;
            public int periodMax;
        }

        [DllImport("ntdll.dll", EntryPoint = "NtSetTimerResolution")]
        private static extern uint NtSetTimerResolution(uint DesiredResolution, bool SetResolution, ref uint CurrentResolution);

        [DllImport("winmm.dll", EntryPoint = "timeGetDevCaps")]
        private static extern int timeGetDevCaps(ref TimerCaps caps, int sizeofTimerCaps);

        [DllImport("winmm.dll", EntryPoint = "timeKillEvent", SetLastError = true)]
        private static extern void TimeKillEvent(uint uTimerId);

        [DllImport("winmm.dll", EntryPoint = "timeSetEvent", SetLastError = true)]
        private static extern uint TimeSetEvent(uint msDelay,
                        uint msResolution,
                        MultimediaTimerCallback callback,
                        ref uint userCtx, uint eventType);

        /// <summary>
        /// NTSTATUS results of NtSetTimerResolution: HighestPossibleResolution writes a message to
        /// Tag for these two and throws on any other result.
        /// </summary>
        private const uint STATUS_SUCCESS = 0x00000000;
        private const uint STATUS_TIMER_RESOLUTION_NOT_SET = 0xC0000245;
        /// <summary>
        /// Passed as eventType to timeSetEvent so the callback repeats every period instead of
        /// firing once.
        /// </summary>
        private const int EventTypePeriodic = 1;
        /// <summary>
        /// The delegate is kept in a field so it stays reachable while native code holds a pointer
        /// to it; a delegate built inline in the call could be collected while the timer still
        /// fires.
        /// </summary>
        private readonly MultimediaTimerCallback Callback;
        private bool disposed;
        private bool enabled;

        private bool highestPossibleResolution;
        private int interval;
        /// <summary>
        /// Zero means no native timer. It is written by Start, Stop and Dispose and read from other
        /// threads, hence volatile.
        /// </summary>
        private volatile uint timerId;

        public BMTimerEventClass()
        {
            Callback = TimerCallbackMethod;
            // Goes through the Interval setter, so the default of 50 ms is checked against the
            // device's period range; if 50 is outside it, the constructor throws.
            Interval = 50;
        }

        #region Public Properties

        [Description("Enables or Disables this timer event.")]
        public bool Enabled
        {
            get => enabled; set
            {
                // Assigning the current value does nothing, so setting true twice does not call
                // Start twice.
                if (value == enabled)
                    return;

                enabled = value;

                if (enabled)
                    Start();
                else
                    Stop();
            }
        }

        [Description("Data associated with this object.")]
        public object Tag { get; set; }

        public int Interval
        {
            get => interval;
            set
            {
                if (disposed) throw new ObjectDisposedException("MMTimer");

                if (value < 0) throw new ArgumentOutOfRangeException("value");

                interval = value;
                var caps = GetTimerCaps();

                // Limits come from timeGetDevCaps. With periodMin 1 and periodMax 1000, for
                // example, 50 passes while 0 and 1001 throw. A running timer keeps its old period
                // until it is stopped and started again, because Start reads Interval.
                if (value < caps.periodMin || value > caps.periodMax)
                    throw new Exception(string.Format("Value{0} is out of range.\nMust be greater than or equal to{1} or \n", value, caps.periodMin)
                            + string.Format("Less than or equal to{0} (Milliseconds).", caps.periodMax));
            }
        }

        [Description("If set to true the effect is system wide.")]
        public bool HighestPossibleResolution
        {
            get => highestPossibleResolution; set
            {
                // A running timer is stopped before the resolution changes and is not restarted by
                // this setter.
                if (IsRunning) Stop();

                highestPossibleResolution = value;
                uint current = 0;
                lock (this)
                {
                    var result = NtSetTimerResolution(5000, highestPossibleResolution, ref current);

                    switch (result)
                    {
                        // current is divided by 10000 for the text: a returned 156250 is shown as
                        // 15.625.
                        case STATUS_SUCCESS: Tag = string.Format("The current resolution is {0} Ms.", current / 10000.0);
                            break;

                        case STATUS_TIMER_RESOLUTION_NOT_SET: Tag = "Error setting resolution.";
                            break;

                        default: throw new Exception("NtSetTimerResolution call failed.");
                    }
                }
            }
        }

        public bool IsRunning => timerId != 0;

        #endregion

        #region Methods

        // IDispose
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Makes Dispose idempotent, so a second call returns at once.
            if (disposed)
                return;
            disposed = true;

            // Runs on both paths, including the finalizer, because the native timer is not managed
            // by the garbage collector.
            if (IsRunning)
            {
                TimeKillEvent(timerId);
                timerId = 0;
            }

            // Managed state is touched only on explicit Dispose: handlers are dropped and
            // finalization is suppressed.
            if (disposing)
            {
                Elapsed = null;
                GC.SuppressFinalize(this);
            }
        }

        public event EventHandler Elapsed;

        ~BMTimerEventClass()
        {
            Dispose(false);
        }

        private static TimerCaps GetTimerCaps()
        {
            TimerCaps caps;
            caps = new TimerCaps();
            // The struct is filled in place; Marshal.SizeOf gives its unmanaged size of two ints.
            timeGetDevCaps(ref caps, Marshal.SizeOf(caps));

            return caps;
        }

        public void Start()
        {
            if (disposed) throw new ObjectDisposedException("MMTimer");

            // Starting an already running timer is a no-op, so Enabled and direct Start calls
            // never create a second native timer.
            if (IsRunning)
                return;

            uint tmp = 0;
            // Interval serves as the period, with a 1 ms resolution. tmp is passed as user
            // context, and the callback does not read it.
            timerId = TimeSetEvent((uint)Interval, 1, Callback, ref tmp, EventTypePeriodic);
            // timeSetEvent returns 0 on failure. SetLastError on the import lets the Win32 error
            // code become the exception.
            if (timerId == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        public void Stop()
        {
            if (disposed) throw new ObjectDisposedException("MMTimer");

            if (!IsRunning) return;

            TimeKillEvent(timerId);
            timerId = 0;
        }

        private void TimerCallbackMethod(uint id, uint msg, ref uint userCtx, uint rsv1, uint rsv2)
        {
            // The local copy keeps a handler that is removed on another thread between the null
            // check and the call from causing a null reference.
            var h = Elapsed;
            h?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Nested type: MultimediaTimerCallback

        /// <summary>
        /// Matches the native callback's parameter list of timer id, message, user context and two
        /// reserved values.
        /// </summary>
        internal delegate void MultimediaTimerCallback(uint id, uint msg, ref uint userCtx, uint rsv1, uint rsv2);

        #endregion
    }
}
