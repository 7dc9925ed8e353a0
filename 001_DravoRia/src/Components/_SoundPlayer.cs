/*
 * Wraps one System.Media.SoundPlayer loaded from a file path, with one-shot and looping playback.
 * m_isPlaying is set only by a running loop and blocks both play and playLoop until stop or clear.
 */
using System;
using System.IO;
using System.Media;

namespace DravoRia.Components
{
    public class _SoundPlayer
    {
        private SoundPlayer m_player;
        private bool m_isPlaying;

        public _SoundPlayer()
        {
            m_player = null;
            m_isPlaying = false;
        }

        public bool load(String file)
        {
            if (File.Exists(file))
            {
                // Load reads the file right away so later playback does not wait on loading. A
                // missing path returns false and leaves any earlier player in place.
                m_player = new SoundPlayer(file);
                m_player.Load();
                return true;
            }

            return false;
        }

        public void play()
        {
            // Nothing tells when a one-shot sound ends, so only a running loop sets m_isPlaying.
            if (m_player == null || m_isPlaying)
                return;

            m_player.Play();
        }

        public void playLoop()
        {
            if (m_player == null || m_isPlaying)
                return;

            // Set before playback starts, so later play and playLoop calls are ignored until stop.
            m_isPlaying = true;
            m_player.Play();
            // PlayLooping takes over from the Play call just before it and repeats the sound.
            m_player.PlayLooping();
        }

        public void stop()
        {   
            if (m_player == null)
                return;

            m_player.Stop();
            m_isPlaying = false;
        }

        public void clear()
        {
            if (m_player == null)
                return;

            m_player.Stop();
            // After disposal the player is nulled, so isLoaded returns false and load must run
            // again.
            m_player.Dispose();
            m_player = null;
            m_isPlaying = false;
        }

        public bool isLoaded()
        {
            if (m_player == null)
                return false;

            return true;
        }
    }
}
