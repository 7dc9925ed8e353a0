using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DravoRia.Components;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    /// <summary>
    /// Plays the playlists. Each slot owns four engine layers (pb_device[slot * 4 + n]): 0 and 1
    /// take turns for the rows (the next row is loaded paused into the idle one, then faded in),
    /// 2 carries the texts of a text composition and 3 an overlay event. Times count down in
    /// frames of systemFpsInternal, as Form34.event_take2 sets mEventSwitch.mTime.
    /// </summary>
    public partial class Player : UserControl
    {
        public class playerTime
        {
            public uint hour;
            public uint min;
            public uint sec;
            public int frames;
        }

        /// <summary>
        /// mPreload and mSwitch are set once the next row is preloaded or the switch is due, until
        /// the next row plays.
        /// </summary>
        public class playerSwitch
        {
            public bool mPreload;
            public bool mSwitch;
            public playerTime mTime = new playerTime();
        }

        public playerSwitch mSwitch = new playerSwitch();
        public playerSwitch mEventSwitch = new playerSwitch();
        public bool loadShow;
        public bool bgTimerPause;
        public bool bgEventTimerPause;
        public bool playlistTimeStart;
        public bool Close;
        public Thread fadeOpacity;
        public Stopwatch m_playlistPlayTime = new Stopwatch();
        public Stopwatch stopWatchAnimation = new Stopwatch();

        private Form34 mainForm;
        private readonly object m_lock = new object();
        private BMTimerEventClass m_mmTimer;
        private System.Threading.Timer m_threadTimer;
        private Stopwatch m_clock = new Stopwatch();
        private long m_lastTicks;
        private _SoundPlayer m_sound = new _SoundPlayer();
        private logging.log m_log;
        private int m_fadeId;

        private PlaylistControl m_playlist;
        private bool m_running;
        private bool m_paused;
        private long m_rowFrames;
        private long m_frameRest;
        private int m_preloadMs;
        private int m_preloadedRow = -1;

        private PlaylistControl m_eventPlaylist;
        private bool m_eventOnAir;
        private bool m_eventOverlay;
        private long m_eventRowFrames;

        // Per slot: the handle on air, which of layers 0 and 1 shows it, and whether layer 2
        // holds a text.
        private string[] m_onAir = new string[0];
        private int[] m_ab = new int[0];
        private bool[] m_text = new bool[0];
        private string m_mode = "play";

        public Player()
        {
            InitializeComponent();
        }

        public string playlist_play_now_var
        {
            get { return m_playlist == null ? "" : m_playlist.getName(); }
        }

        public int playlist_play_now_row
        {
            get { return m_playlist == null ? -1 : m_playlist.getCurrentRow(); }
        }

        public void init(Form34 main)
        {
            mainForm = main;
            Skinning.setSkin(this, main.privateFonts);
            Skinning.playerSkin(this);

            m_clock.Start();
            try
            {
                m_mmTimer = new BMTimerEventClass();
                m_mmTimer.Interval = 20;
                m_mmTimer.Elapsed += (s, e) => timerTick();
                m_mmTimer.Start();
            }
            catch (Exception)
            {
                // The multimedia timer needs winmm.dll, which only Windows has.
                m_mmTimer = null;
                m_threadTimer = new System.Threading.Timer(s => timerTick(), null, 20, 20);
            }
        }

        public PlaylistControl getPlaylistControl()
        {
            return m_playlist;
        }

        public PlaylistControl getEventPlaylistControl()
        {
            return m_eventPlaylist;
        }

        #region Timer
        private int fps
        {
            get { return mainForm.systemFpsInternal; }
        }

        private void timerTick()
        {
            if (Close || loadShow || mainForm == null)
                return;

            try
            {
                lock (m_lock)
                {
                    long now = m_clock.ElapsedTicks;
                    m_frameRest += (now - m_lastTicks) * fps;
                    m_lastTicks = now;
                    long frames = m_frameRest / Stopwatch.Frequency;
                    m_frameRest %= Stopwatch.Frequency;
                    if (frames == 0)
                        return;

                    if (m_running && !m_paused && !bgTimerPause)
                    {
                        m_rowFrames -= frames;
                        setTime(mSwitch.mTime, m_rowFrames);
                        if (!mSwitch.mPreload && m_rowFrames * 1000 / fps <= m_preloadMs)
                        {
                            mSwitch.mPreload = true;
                            mainForm.udp_send(new string[] { "function", "preload" });
                            invoke(preloadNext);
                        }
                        // A backup (manager mode button on) switches when the main one says so.
                        if (m_rowFrames < 0 && !mSwitch.mSwitch && !mainForm.btn_manager_mode.state)
                        {
                            mSwitch.mSwitch = true;
                            mainForm.udp_send(new string[] { "function", "switch" });
                            invoke(work);
                        }
                    }

                    if (m_eventOnAir && !bgEventTimerPause)
                    {
                        m_eventRowFrames -= frames;
                        setTime(mEventSwitch.mTime, toFrames(mEventSwitch.mTime) - frames);
                        invoke(showEventTime);
                        if (m_eventRowFrames < 0 && !mEventSwitch.mSwitch)
                        {
                            mEventSwitch.mSwitch = true;
                            invoke(eventWork);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "Player Timer Fail");
            }
        }

        public void timerReset()
        {
            lock (m_lock)
            {
                m_lastTicks = m_clock.ElapsedTicks;
                m_frameRest = 0;
            }
        }

        private long toFrames(playerTime time)
        {
            return (((long)time.hour * 60 + time.min) * 60 + time.sec) * fps + time.frames;
        }

        /// <summary>
        /// A duration from PlaylistControl is already one second short; the last frame of that
        /// second makes it whole, as in Form34.event_take2.
        /// </summary>
        private long toFrames(TimeSpan duration)
        {
            return (long)duration.TotalSeconds * fps + fps - 1;
        }

        private void setTime(playerTime time, long frames)
        {
            if (frames < 0)
                frames = 0;
            time.frames = (int)(frames % fps);
            long seconds = frames / fps;
            time.sec = (uint)(seconds % 60);
            time.min = (uint)(seconds / 60 % 60);
            time.hour = (uint)(seconds / 3600);
        }

        private void invoke(Action action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void showEventTime()
        {
            int frameTime = (int)Math.Round(mEventSwitch.mTime.frames / 50d * mainForm.systemFps);
            TimeSpan eventTime = new TimeSpan(0, (int)mEventSwitch.mTime.hour, (int)mEventSwitch.mTime.min, (int)mEventSwitch.mTime.sec, frameTime * 10);
            string text = eventTime.ToString("mm\\:ss\\:ff");
            if (mainForm.time_event_label.Text != text)
                mainForm.time_event_label.Text = text;
        }
        #endregion

        #region Playout
        private void take_button_Click(object sender, EventArgs e)
        {
            take(false);
        }

        private void take_fade_button_Click(object sender, EventArgs e)
        {
            take(true);
        }

        private void take(bool fade)
        {
            PlaylistControl playlist = mainForm.getPlaylistControl(playlist_cb.Text);
            if (playlist == null)
            {
                mainForm.debugger_write(null, "Playlist not found: " + playlist_cb.Text);
                return;
            }
            if (playlist.getDgw().RowCount == 0)
            {
                mainForm.debugger_write(null, "Playlist is Empty!");
                return;
            }
            mainForm.udp_send(new string[] { "cb", playlist_cb.Name, playlist_cb.Text });
            mainForm.udp_send(new string[] { "button", fade ? take_fade_button.Name : take_button.Name });
            takePlaylist(playlist, fade ? fadeMs(playlist) : 0);
        }

        private void takePlaylist(PlaylistControl playlist, int fade)
        {
            lock (m_lock)
            {
                if (m_playlist != null && m_playlist != playlist)
                    m_playlist.resetDgwStyle(true);
                m_playlist = playlist;
                playlist.resetPlayedRow();
                m_preloadedRow = -1;
                m_running = true;
                m_paused = false;
                play_button.SilentClick();

                playlist_play_now_label.Text = playlist.getName();
                jumb_cb.Items.Clear();
                jumb_cb.Items.AddRange(playlist.getJumpNames());
                mainForm.tabcontrolPlayedChange(true);
                if (generalChecked("switch_playlist_tab"))
                    mainForm.tabControl1.SelectedTab = playlist.Parent as TabPage;

                m_playlistPlayTime.Restart();
                playlistTimeStart = true;
                setLogging(true);
                mainForm.logging.logFileAddHeader(playlist.getName(), "", true);
                playRow(playlist.getCurrentRow(), fade);
            }
        }

        /// <summary>
        /// The timer's switch at the end of a row. With the loop button toggled ("loop off") the
        /// playlist stops after its last row and the last content stays on the boards.
        /// </summary>
        private void work()
        {
            lock (m_lock)
            {
                if (!m_running || m_playlist == null)
                {
                    mSwitch.mSwitch = false;
                    return;
                }
                int current = m_playlist.getCurrentRow();
                if (loop_button.state && current >= m_playlist.getDgw().RowCount - 1)
                {
                    m_running = false;
                    mSwitch.mSwitch = false;
                    play_button.SilentRelease();
                    playlistTimeStart = false;
                    m_playlistPlayTime.Stop();
                    return;
                }
                int row = m_playlist.nextPlayedRow();
                if (row <= current)
                    m_log.loop = "loop";
                playRow(row, rowFade(m_playlist));
            }
        }

        private void playRow(int row, int fade)
        {
            mSwitch.mPreload = false;
            mSwitch.mSwitch = false;
            PlaylistControl linked = linkedPlaylist(m_playlist, row);
            if (linked != null && linked != m_playlist && linked.getDgw().RowCount > 0)
            {
                playlist_cb.Text = linked.getName();
                takePlaylist(linked, fade);
                return;
            }

            m_rowFrames = toFrames(m_playlist.getRowDuration(row));
            setTime(mSwitch.mTime, m_rowFrames);
            m_preloadMs = (int)generalValue("preloadTake");
            if (!eventCovers())
            {
                switchTo(m_playlist.getRowHandles(row), fade, m_preloadedRow == row, playMode(m_playlist));
                sendText(m_playlist, row, false);
                logRow();
            }

            m_playlist.setDgwStyle(row);
            m_playlist.setPreDgwStyle(m_playlist.getNextPlayedNumber());
            if (generalChecked("scrollPlaylist"))
                m_playlist.scrollGrid();
        }

        private void preloadNext()
        {
            lock (m_lock)
            {
                if (!m_running || m_playlist == null || eventCovers())
                    return;
                int next = m_playlist.getNextPlayedNumber();
                if (linkedPlaylist(m_playlist, next) != null)
                    return;
                JArray handles = m_playlist.getRowHandles(next);
                ensureSlots();
                for (int i = 0; i < slotCount(); i++)
                {
                    load(null, i, layer(i, 1 - m_ab[i]), handle(handles, i));
                }
                m_preloadedRow = next;
            }
        }

        private void next_button_Click(object sender, EventArgs e)
        {
            mainForm.udp_send(new string[] { "button", next_button.Name });
            lock (m_lock)
            {
                if (m_running && m_playlist != null)
                    playRow(m_playlist.nextPlayedRow(), rowFade(m_playlist));
            }
        }

        private void prev_button_Click(object sender, EventArgs e)
        {
            mainForm.udp_send(new string[] { "button", prev_button.Name });
            lock (m_lock)
            {
                if (m_running && m_playlist != null)
                    playRow(m_playlist.prevPlayedRow(), rowFade(m_playlist));
            }
        }

        /// <summary>
        /// The row chosen in jumb_cb plays next, when the current row ends or on next_button.
        /// </summary>
        private void jump_button_Click(object sender, EventArgs e)
        {
            mainForm.udp_send(new string[] { "cb", jumb_cb.Name, jumb_cb.Text });
            mainForm.udp_send(new string[] { "button", jump_button.Name });
            lock (m_lock)
            {
                int index = jumb_cb.SelectedIndex;
                if (m_playlist == null || index < 0 || index >= m_playlist.getDgw().RowCount)
                    return;
                m_playlist.setJumpPlayedRow(index - 1);
                m_playlist.setPreDgwStyle(index);
                if (mSwitch.mPreload)
                    preloadNext();
            }
        }

        private void loop_button_Click(object sender, EventArgs e)
        {
            mainForm.udp_send(new string[] { "button", loop_button.Name });
        }

        /// <summary>
        /// The button has already toggled: state true plays, false pauses. With nothing running it
        /// takes the playlist chosen in playlist_cb.
        /// </summary>
        private void play_button_Click(object sender, EventArgs e)
        {
            lock (m_lock)
            {
                if (!m_running)
                {
                    bool play = play_button.state;
                    play_button.SilentRelease();
                    if (play)
                        take(false);
                    return;
                }
                mainForm.udp_send(new string[] { "button", play_button.Name });
                m_paused = !play_button.state;
                if (m_eventOnAir)
                    bgEventTimerPause = m_paused;
                if (m_paused)
                {
                    m_playlistPlayTime.Stop();
                    stopWatchAnimation.Stop();
                    m_log.pause = "pause";
                }
                else
                {
                    m_playlistPlayTime.Start();
                    if (!m_eventOnAir)
                        stopWatchAnimation.Start();
                }
                for (int i = 0; i < slotCount(); i++)
                {
                    if (m_onAir[i] != "")
                        send(null, layer(i, m_ab[i]), "playback", m_paused ? "pause" : m_mode);
                }
            }
        }

        private void stop_button_Click(object sender, EventArgs e)
        {
            mainForm.udp_send(new string[] { "button", stop_button.Name });
            lock (m_lock)
            {
                stop(true);
            }
        }

        private void stop(bool clearLayers)
        {
            if (m_eventOnAir)
            {
                m_eventOnAir = false;
                mainForm.eventEndLogTime();
                mainForm.time_event_label.Text = "00:00:00";
                if (m_eventOverlay && clearLayers)
                    clearOverlay();
            }
            m_running = false;
            m_paused = false;
            bgTimerPause = false;
            m_sound.clear();
            mSwitch.mPreload = false;
            mSwitch.mSwitch = false;
            m_preloadedRow = -1;
            setTime(mSwitch.mTime, 0);
            ensureSlots();
            for (int i = 0; i < slotCount(); i++)
            {
                if (clearLayers)
                {
                    for (int ab = 0; ab < 2; ab++)
                    {
                        send(null, layer(i, ab), "playback", "stop");
                        send(null, layer(i, ab), "path", "none");
                    }
                    if (m_text[i])
                        send(null, layer(i, 2), "text", new JArray());
                }
                m_onAir[i] = "";
                m_text[i] = false;
            }
            play_button.SilentRelease();
            playlistTimeStart = false;
            m_playlistPlayTime.Reset();
            playlistTimeLb.Text = "00:00";
            stopWatchAnimation.Stop();
            if (m_playlist != null)
                m_playlist.resetDgwStyle(true);
        }

        /// <summary>
        /// Before a show is loaded: the playlists are about to go and the clients are cut, so the
        /// player only forgets them.
        /// </summary>
        public void disablePlayer()
        {
            lock (m_lock)
            {
                stop(false);
                m_playlist = null;
                m_eventPlaylist = null;
                playlist_play_now_label.Text = "<Playlist>";
                jumb_cb.Items.Clear();
            }
        }

        /// <summary>
        /// Tells the engines what is on air: all of them, or one that has just connected.
        /// </summary>
        public void mediaSend(ClientsControl client = null)
        {
            lock (m_lock)
            {
                ensureSlots();
                for (int i = 0; i < slotCount(); i++)
                {
                    if (m_onAir[i] == "")
                        continue;
                    int l = layer(i, m_ab[i]);
                    load(client, i, l, m_onAir[i]);
                    send(client, l, "playback", m_paused ? "pause" : m_mode);
                    send(client, l, "opacity", "infade|0");
                }
            }
        }

        /// <summary>
        /// A slot cell tagged "Playlist|name" links the row to that playlist.
        /// </summary>
        private PlaylistControl linkedPlaylist(PlaylistControl playlist, int row)
        {
            foreach (JToken tag in playlist.getRowHandles(row))
            {
                jsonKeyValue link = tag.ToString().StartsWith("Playlist|") ? mainForm.getJsonKeyFromMainJson(tag.ToString()) : null;
                if (link != null && link.type == JsonKeyType.gotoPlaylist)
                    return mainForm.getPlaylistControl((string)link.json["name"]);
            }
            return null;
        }

        private bool eventCovers()
        {
            return m_eventOnAir && !m_eventOverlay;
        }
        #endregion

        #region Settings
        private decimal generalValue(string name)
        {
            return ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls[name]).Value;
        }

        private bool generalChecked(string name)
        {
            return ((CheckBox)mainForm.config_Control.tabControl1.TabPages["general"].Controls[name]).Checked;
        }

        private int fadeMs(PlaylistControl playlist)
        {
            return playlist.getDefaultFadeTimeEnabled() ? (int)generalValue("defaultFade") : playlist.getFadeTime();
        }

        /// <summary>
        /// Rows follow each other with a crossfade (cross1) or a cut (cross2).
        /// </summary>
        private int rowFade(PlaylistControl playlist)
        {
            return mainForm.config_Control.cross1.Checked ? fadeMs(playlist) : 0;
        }

        /// <summary>
        /// Media shorter than its row loops, unless the playlist, or the global setting it defers
        /// to, holds the last frame.
        /// </summary>
        private string playMode(PlaylistControl playlist)
        {
            bool hold = playlist.holdLastFrameChecked.Checked ? mainForm.config_Control.lastFrame.Checked : playlist.holdLastFrame.Checked;
            return hold ? "play" : "loop";
        }
        #endregion
    }
}
