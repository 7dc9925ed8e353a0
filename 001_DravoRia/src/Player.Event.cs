using System;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    public partial class Player
    {
        /// <summary>
        /// Plays an event playlist from its start row to its end (Form34.event_take2 has set
        /// mEventSwitch.mTime and reset the rows). A normal event holds the main playlist and
        /// goes back to it; "continue" lets the main playlist run on unseen; an overlay event
        /// plays on layer 3 over the main playlist.
        /// </summary>
        public void eventStart(PlaylistControl playlist, eventControlBtn.eventType type)
        {
            lock (m_lock)
            {
                if (m_eventOnAir && m_eventOverlay)
                    clearOverlay();
                m_eventPlaylist = playlist;
                m_eventOnAir = true;
                m_eventOverlay = type == eventControlBtn.eventType.overaly;
                bgEventTimerPause = false;
                bgTimerPause = type != eventControlBtn.eventType.continues && !m_eventOverlay;
                mainForm.eventLogTime();
                playEventRow(playlist.getCurrentRow(true));
            }
        }

        private void playEventRow(int row)
        {
            mEventSwitch.mSwitch = false;
            m_eventRowFrames = toFrames(m_eventPlaylist.getRowDuration(row, true));
            JArray handles = m_eventPlaylist.getRowHandles(row, true);
            if (m_eventOverlay)
            {
                for (int i = 0; i < slotCount(); i++)
                {
                    string h = handle(handles, i);
                    load(null, i, layer(i, 3), h);
                    if (h != "")
                    {
                        send(null, layer(i, 3), "playback", playMode(m_eventPlaylist));
                        send(null, layer(i, 3), "opacity", "infade|0");
                    }
                }
            }
            else
            {
                switchTo(handles, rowFade(m_eventPlaylist), false, playMode(m_eventPlaylist));
                sendText(m_eventPlaylist, row, true);
            }
            m_eventPlaylist.setDgwStyle(row);
            mainForm.eventLogTime();
        }

        private void eventWork()
        {
            lock (m_lock)
            {
                if (!m_eventOnAir)
                    return;
                if (m_eventPlaylist.getCurrentRow(true) >= m_eventPlaylist.getDgw().RowCount - 1)
                    endEvent();
                else
                    playEventRow(m_eventPlaylist.nextPlayedRow(true));
            }
        }

        /// <summary>
        /// Ends the event and brings back the main playlist's row (or black without one).
        /// </summary>
        private void endEvent()
        {
            m_eventOnAir = false;
            startStopEventSoundPlayer(m_eventPlaylist, false);
            mainForm.eventEndLogTime();
            m_eventPlaylist.resetDgwStyle(true);
            setTime(mEventSwitch.mTime, 0);
            mainForm.time_event_label.Text = "00:00:00";
            if (m_eventOverlay)
            {
                clearOverlay();
            }
            else
            {
                int fade = rowFade(m_eventPlaylist);
                if (m_running && m_playlist != null)
                {
                    int row = m_playlist.getCurrentRow();
                    switchTo(m_playlist.getRowHandles(row), fade, false, playMode(m_playlist));
                    sendText(m_playlist, row, false);
                }
                else
                {
                    switchTo(new JArray(), fade, false, m_mode);
                }
            }
            bgTimerPause = false;
        }

        private void clearOverlay()
        {
            for (int i = 0; i < slotCount(); i++)
            {
                send(null, layer(i, 3), "playback", "stop");
                send(null, layer(i, 3), "path", "none");
            }
        }

        public void abortEvent()
        {
            lock (m_lock)
            {
                if (m_eventOnAir)
                    endEvent();
            }
        }

        public void clearEventPlaylist()
        {
            lock (m_lock)
            {
                if (!m_eventOnAir)
                    m_eventPlaylist = null;
            }
        }

        /// <summary>
        /// Starts the playlist's audio file (its audioFile box holds the file handle), or stops
        /// the sound.
        /// </summary>
        public void startStopEventSoundPlayer(PlaylistControl playlist, bool start)
        {
            m_sound.clear();
            if (!start || playlist == null || playlist.audioFile.Tag == null || playlist.audioFile.Tag.ToString() == "")
                return;
            JToken file = mainForm.getJsonValue(mainForm.json_filenames, playlist.audioFile.Tag.ToString(), "fullname");
            try
            {
                if (file != null && m_sound.load(file.ToString()))
                    m_sound.play();
            }
            catch (Exception ex)
            {
                // SoundPlayer reads wave files only; the event plays on without its sound.
                mainForm.debugger_write(ex, "Can't play audio file " + file);
            }
        }

        #region Manager mode
        /// <summary>
        /// On a backup machine the main one says when to preload and when to switch.
        /// </summary>
        public void remotePreload()
        {
            invoke(preloadNext);
        }

        public void remoteWork()
        {
            invoke(work);
        }
        #endregion
    }
}
