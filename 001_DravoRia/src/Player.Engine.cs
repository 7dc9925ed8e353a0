using System;
using System.Threading;
using System.Windows.Forms;
using DravoRia.Components;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    public partial class Player
    {
        #region Layers
        private void ensureSlots()
        {
            int count = mainForm.slotsList == null ? 0 : mainForm.slotsList.Count;
            int old = m_onAir.Length;
            if (count == old)
                return;
            Array.Resize(ref m_onAir, count);
            Array.Resize(ref m_ab, count);
            Array.Resize(ref m_text, count);
            for (int i = old; i < count; i++)
            {
                m_onAir[i] = "";
            }
        }

        private int slotCount()
        {
            return Math.Min(m_onAir.Length, mainForm.pb_device.Count / 4);
        }

        private int layer(int slot, int index)
        {
            return (int)mainForm.pb_device[slot * 4 + index];
        }

        /// <summary>
        /// The layer (0 or 1 of the slot) that shows the slot's row on air; with nothing on air,
        /// the one the next Take fills (layer 1 before the first Take).
        /// </summary>
        public int layerOnAir(int slot)
        {
            int ab = slot < m_ab.Length ? m_ab[slot] : 0;
            return layer(slot, slot < m_onAir.Length && m_onAir[slot] != "" ? ab : 1 - ab);
        }

        private static string handle(JArray handles, int slot)
        {
            return slot < handles.Count ? handles[slot].ToString() : "";
        }

        private void send(ClientsControl client, int layer, string key, object token)
        {
            mainForm.client_send(client, layer, key, token, LayerClass.Layer);
        }

        /// <summary>
        /// Puts the row's media on the idle layer of every slot (unless preloaded there already),
        /// then fades it in and the old one out; a fade of 0 is a cut.
        /// </summary>
        private void switchTo(JArray handles, int fade, bool preloaded, string mode)
        {
            ensureSlots();
            m_mode = mode;
            for (int i = 0; i < slotCount(); i++)
            {
                string h = handle(handles, i);
                int next = 1 - m_ab[i];
                if (!preloaded)
                    load(null, i, layer(i, next), h);
                if (h != "")
                {
                    send(null, layer(i, next), "playback", mode);
                    send(null, layer(i, next), "opacity", "infade|" + fade);
                }
                if (m_onAir[i] != "")
                    send(null, layer(i, m_ab[i]), "opacity", "outfade|" + fade);
                m_ab[i] = next;
                m_onAir[i] = h;
            }
            m_preloadedRow = -1;
        }

        /// <summary>
        /// Loads one playlist cell onto a layer, paused and invisible. Compositions and text
        /// compositions give each slot their file at its position, a sub composition its first
        /// file; an empty cell clears the layer.
        /// </summary>
        private void load(ClientsControl client, int slot, int layer, string handle)
        {
            jsonKeyValue media = handle == "" ? null : mainForm.getJsonKeyFromMainJson(handle);
            if (media != null && (media.type == JsonKeyType.composition || media.type == JsonKeyType.text || media.type == JsonKeyType.subComp))
            {
                JArray files = media.json["files"] as JArray;
                int index = media.type == JsonKeyType.subComp ? 0 : slot;
                handle = files != null && index < files.Count ? files[index].ToString() : "";
                media = handle == "" ? null : mainForm.getJsonKeyFromMainJson(handle);
            }
            if (media == null || media.type == JsonKeyType.gotoPlaylist)
            {
                send(client, layer, "path", "none");
                return;
            }

            JObject json = media.json;
            switch (media.type)
            {
                case JsonKeyType.web:
                    send(client, layer, "setUrl", (string)json["url"]);
                    break;
                case JsonKeyType.live:
                    send(client, layer, "liveinput", (string)json["name"]);
                    break;
                default:
                    send(client, layer, "path", (string)json["fullname"]);
                    break;
            }
            send(client, layer, "mesh", (9).ToString());
            if (mainForm.slotsList[slot].slotDimension < 2)
                send(client, layer, "scale", "");
            else if (json["width"] != null && json["height"] != null)
                send(client, layer, "scaleLayer", (int)json["width"] + "|" + (int)json["height"]);
            mainForm.colorCorrection.setColorValue(handle, layer);
            send(client, layer, "playback", "pause");
            send(client, layer, "opacity", "outfade|0");
        }

        /// <summary>
        /// The texts of the row's text composition go to layer 2 of each slot that shows it; a
        /// slot that showed texts before is cleared.
        /// </summary>
        private void sendText(PlaylistControl playlist, int row, bool forEvent)
        {
            JObject composition = playlist.getTextCompositionOnRow(row, forEvent);
            DataGridView dgw = playlist.getDgw();
            for (int i = 0; i < slotCount(); i++)
            {
                object value = row < dgw.RowCount && i + 1 < dgw.ColumnCount - 1 ? dgw.Rows[row].Cells[i + 1].Value : null;
                if (composition != null && value != null && value.ToString() == (string)composition["name"])
                {
                    send(null, layer(i, 2), "text", composition["text"] as JArray ?? new JArray());
                    m_text[i] = true;
                }
                else if (m_text[i])
                {
                    send(null, layer(i, 2), "text", new JArray());
                    m_text[i] = false;
                }
            }
        }
        #endregion

        #region Logging
        /// <summary>
        /// The row just started is logged with the time the previous one played.
        /// </summary>
        private void logRow()
        {
            m_log.time = stopWatchAnimation.Elapsed.TotalSeconds.ToString();
            m_log.now = DateTime.Now;
            mainForm.logging.logFileAddEntry(m_log, m_playlist);
            stopWatchAnimation.Restart();
        }

        public void setLogging(bool firstEntry)
        {
            m_log.firstEntry = firstEntry;
        }

        public void resetLogging()
        {
            m_log.pause = "";
            m_log.loop = "";
            m_log.reset = false;
            m_log.delay = 0;
        }
        #endregion

        #region Opacity
        /// <summary>
        /// bmFader2 is the master opacity of all engines, 0 to 100.
        /// </summary>
        public void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            mainForm.client_send(-1, "opacity", bmFader2.Value / 100d, LayerClass.Layer);
            mainForm.udp_send(new string[] { "tb", bmFader2.Name, bmFader2.Value.ToString() });
        }

        private void opacityFull_Click(object sender, EventArgs e)
        {
            fadeTo(bmFader2.Maximum);
        }

        private void fade_to_black_Click(object sender, EventArgs e)
        {
            fadeTo(bmFader2.Minimum);
        }

        /// <summary>
        /// Moves bmFader2 to target in steps of 20 ms over the default fade time; a new fade ends
        /// the one before.
        /// </summary>
        private void fadeTo(int target)
        {
            int id = Interlocked.Increment(ref m_fadeId);
            int start = bmFader2.Value;
            int steps = Math.Max(1, (int)generalValue("defaultFade") / 20);
            fadeOpacity = new Thread(() =>
            {
                for (int step = 1; step <= steps; step++)
                {
                    Thread.Sleep(20);
                    if (Close || id != m_fadeId)
                        return;
                    int value = start + (target - start) * step / steps;
                    Action set = () => bmFader2.Value = value;
                    if (bmFader2.InvokeRequired)
                        bmFader2.BeginInvoke(set);
                    else
                        set();
                }
            });
            fadeOpacity.IsBackground = true;
            fadeOpacity.Start();
        }
        #endregion

        public void close()
        {
            Close = true;
            if (m_mmTimer != null)
                m_mmTimer.Dispose();
            if (m_threadTimer != null)
                m_threadTimer.Dispose();
            m_sound.clear();
        }
    }
}
