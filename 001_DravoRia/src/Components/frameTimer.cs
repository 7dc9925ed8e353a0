/*
 * Measures frame times with a Stopwatch: getElapsedMilliseconds returns the time since the last
 * start and starts timing again at once. Two flags, first round and took longer, are set and read
 * by the caller.
 */
using System.Diagnostics;

namespace DravoRia.Components
{
    class frameTimer
    {
        private Stopwatch stopwatch;
        private bool firstRound;
        private bool tookLonger;

        public frameTimer()
        {
            stopwatch = new Stopwatch();
            firstRound = true;
            tookLonger = false;
        }

        ~frameTimer()
        {
            stopwatch.Stop();
            stopwatch = null;
        }

        public void startWatch()
        {
            if (stopwatch.IsRunning)
                stopwatch.Restart();
            else
                stopwatch.Start();
        }

        public void stopWatch(bool restart = true)
        {
            if (stopwatch.IsRunning)
            {
                stopwatch.Stop();
                if (restart)
                    stopwatch.Reset();
            }
        }

        public long getElapsedMilliseconds(bool restart)
        {
            // Stops without a reset to read the total, then resets and starts again, so each call
            // returns the time since the previous one.
            stopWatch(false);
            long r = stopwatch.ElapsedMilliseconds;
            stopwatch.Reset();
            startWatch();
            return r;
        }
        public void setFirstRound(bool state)
        {
            if (state == firstRound)
                return;
            firstRound = state;
        }
        public bool getFirstRound()
        {
            return firstRound;
        }

        public void setTookLonger(bool state)
        {
            if (state == tookLonger)
                return;
            tookLonger = state;
        }
        public bool getTookLonger()
        {
            return tookLonger;
        }
    }
}
