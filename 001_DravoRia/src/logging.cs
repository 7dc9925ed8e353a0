/*
 * Keeps a playback log in two forms: as rows of a grid on the configuration control's log tab, and
 * as semicolon-prefixed text appended to the main form's logFileTXT. Entry methods queue their
 * grid work onto the grid's thread with BeginInvoke. Each one adds a row, then fills the row above
 * the index Add returns with a running number, each slot's item name and a timestamp. The time
 * text of an entry goes into the column after the timestamp of an earlier row, chosen from the row
 * count. subEventOffset counts event rows added since the last main entry, and infoString holds
 * one extra note that the next write appends and then clears.
 */
using DravoRia.Controls.WibuSystems;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DravoRia
{
    public class logging
    {
        /// <summary>
        /// Raised by logFileAddHeaderEvent and by each logFileAddEntryEvent run, and reset to zero
        /// by logFileAddEntry(log, PlaylistControl), which moves its target row back by this many
        /// rows.
        /// </summary>
        private int subEventOffset = 0;
        private Form34 mainForm;
        private DataGridView dgw_log;
        /// <summary>
        /// Extra note added after " -" to the next time text written; each use clears it, so it
        /// lands once, either in logFileTXT or in the grid.
        /// </summary>
        public string infoString = "";

        /// <summary>
        /// Snapshot of one log entry; it is boxed into the BeginInvoke argument array, so the
        /// queued delegates work on their own copy.
        /// </summary>
        public struct log
        {
            public string time;
            public bool firstEntry;
            public DateTime now;
            public double delay;
            public string pause;
            public string loop;
            public bool reset;

            /// <summary>
            /// Copies all seven fields of another entry.
            /// </summary>
            public log(logging.log logging)
            {
                this.time = logging.time;
                this.firstEntry = logging.firstEntry;
                this.now = logging.now;
                this.delay = logging.delay;
                this.pause = logging.pause;
                this.loop = logging.loop;
                this.reset = logging.reset;
            }
        }

        public logging(Form34 main)
        {
            mainForm = main;

            // The grid is found by the tab key "log" and the control key "dgw"; the cast throws if
            // that control is not a DataGridView.
            dgw_log = (DataGridView)mainForm.config_Control.tabControl1.TabPages["log"].Controls["dgw"];
        }

        /// <summary>
        /// Ties the enableLog checkbox to the CodemeterProtection dongle check. On success, logging
        /// is switched on only when autoEnableLogging is checked and logging is still off. On
        /// failure, logging is switched off.
        /// </summary>
        public void autoEnableLogging()
        {
            if(mainForm == null)
                return;

            CodemeterProtection codemeterProtection = new CodemeterProtection();

            if (codemeterProtection.checkDongle(true, mainForm))
            {
                if (!mainForm.config_Control.enableLog.Checked && mainForm.config_Control.autoEnableLogging.Checked)
                {
                    mainForm.config_Control.enableLog.Checked = true;
                }
            }
            else
            {
                if (mainForm.config_Control.enableLog.Checked)
                {
                    mainForm.config_Control.enableLog.Checked = false;
                }
            }
        }

        public void logFileAddEntryEvent(string time, bool takeEntry, DateTime dateTime)
        {
        }

        /// <summary>
        /// Before adding the new row, writes time into the time column of the last row, or of the
        /// row before it when takeEntry is set and at least two rows exist. With takeEntry,
        /// logFileTXT gets nothing.
        /// </summary>
        public void logFileAddEntry(string time, bool takeEntry, DateTime dateTime)
        {
            if (!mainForm.config_Control.logActive)
                return;

            // Grid changes are queued on the grid's thread, so this method can return before the
            // row exists.
            dgw_log.BeginInvoke(new Action(() =>
            {
                // backup time of last entry (for WISCH reset)
                if (dgw_log.Rows.Count > 0)
                {
                    if(takeEntry && dgw_log.Rows.Count > 1)
                    {
                        mainForm.config_Control.DGWSetText(dgw_log, dgw_log.Rows.Count - 2, mainForm.slotsList.Count + 2, time);
                    }
                    else
                    {
                        mainForm.config_Control.DGWSetText(dgw_log, dgw_log.Rows.Count - 1, mainForm.slotsList.Count + 2, time);
                    }
                }

                // The row filled is the one above the index Add returns; when Add returns 0 the
                // result is -1 and nothing is written.
                int i = dgw_log.Rows.Add();
                i--;
                if (i < 0)
                    return;

                dgw_log.Rows[i].Cells[0].Value = i + 1;

                // write log file
                if (!takeEntry)
                {
                    mainForm.logFileTXT += ";" + time + "\r";
                }

                // The timestamp column sits right after the slot columns; milliseconds are
                // appended as a plain number, so 5 ms gives ".5".
                dgw_log.Rows[i].Cells[mainForm.slotsList.Count + 1].Value = dateTime.ToString() + "." + dateTime.Millisecond.ToString();
            }));
        }

        /// <summary>
        /// Only counts a header for the offset used by logFileAddEntry(log, PlaylistControl);
        /// nothing is written.
        /// </summary>
        public void logFileAddHeaderEvent()
        {
            subEventOffset++;
        }

        public void logFileAddEntryEvent(log logging)
        {
            if (!mainForm.config_Control.logActive)
                return;

            // Unless the entry is a reset, logging on the player is turned off. resetLogging at
            // the end runs on the calling thread right after the delegate is queued, not after it
            // has run.
            if(!logging.reset)
                mainForm.player1.setLogging(false);

            dgw_log.BeginInvoke(new Action<log>((logging.log _log) =>
            {
                int i = dgw_log.Rows.Add();
                i--;

                PlaylistControl Playlist = mainForm.player1.getEventPlaylistControl();

                // Without an event playlist the new row stays in the grid with no number or
                // values.
                if (Playlist == null)
                    return;

                if (i < 0)
                    return;

                dgw_log.Rows[i].Cells[0].Value = i + 1;

                // write log file
                if (!_log.firstEntry)
                {
                    // Non-first entries consume infoString here, so the grid branch below then
                    // sees it empty; only first entries carry the note into the grid.
                    if (infoString != "")
                    {
                        mainForm.logFileTXT += ";" + _log.time + " " + _log.pause + " " + _log.loop + " -" + infoString + "\r";
                        infoString = "";
                    }
                    else
                        mainForm.logFileTXT += ";" + _log.time + " " + _log.pause + " " + _log.loop + "\r";
                }


                // Yields one handle per slot, read in slot order. A handle found in json_filenames
                // or json_multirotation puts that entry's "name" into column ii + 1; a handle
                // found in neither leaves the cell unset.
                JArray row = Playlist.getRowHandles(Playlist.getCurrentRow(true), false);

                for (int ii = 0; ii < mainForm.slotsList.Count; ii++)
                {

                    string _handleValue = (string)row[ii];

                    if (_handleValue != "")
                    {
                        if (mainForm.json_filenames.ContainsKey(_handleValue))
                        {
                            dgw_log.Rows[i].Cells[ii + 1].Value = mainForm.json_filenames[_handleValue]["name"];
                        }
                        else if (mainForm.json_multirotation.ContainsKey(_handleValue))
                        {
                            dgw_log.Rows[i].Cells[ii + 1].Value = mainForm.json_multirotation[_handleValue]["name"];
                        }
                    }
                    else
                    {
                        dgw_log.Rows[i].Cells[ii + 1].Value = "";
                    }
                }

                if (infoString != "")
                {
                    // The time text goes into row Count - 1 once at least two rows exist.
                    if (dgw_log.Rows.Count > 1)
                    {
                        mainForm.config_Control.DGWSetText(dgw_log, dgw_log.Rows.Count - 1, mainForm.slotsList.Count + 2, _log.time + " " + _log.pause + " " + _log.loop + " -" + infoString);
                        infoString = "";
                    }
                }
                else
                {
                    // backup time of last entry (for WISCH reset)
                    if (dgw_log.Rows.Count > 1)
                    {
                        mainForm.config_Control.DGWSetText(dgw_log, dgw_log.Rows.Count - 1, mainForm.slotsList.Count + 2, _log.time + " " + _log.pause + " " + _log.loop);
                    }
                }

                dgw_log.Rows[i].Cells[mainForm.slotsList.Count + 1].Value = _log.now.ToString() + "." + _log.now.Millisecond.ToString();

                // Each event row raises the offset that the next main entry uses to step back.
                subEventOffset++;

            }), new object[] { logging });
            mainForm.player1.resetLogging();
        }

        public void logFileAddEntry(log logging, PlaylistControl playlist)
        {
            if (!mainForm.config_Control.logActive)
                return;

            if(!logging.reset)
                mainForm.player1.setLogging(false);

            dgw_log.BeginInvoke(new Action<log>((logging.log _l) =>
            {
                // Writes this entry's time text into an earlier row, stepping back subEventOffset
                // rows. With 6 rows, an offset of 2 and a first entry, _lastIndex is 3 and the
                // text goes to row 1. With 5 rows, offset 0 and a non-first entry, it goes to row
                // 3.
                if (dgw_log.Rows.Count > subEventOffset)
                {
                    // backup time of last entry (for WISCH reset)
                    if (_l.firstEntry && dgw_log.Rows.Count > 1 + subEventOffset)
                    {
                        int _lastIndex = dgw_log.Rows.Count - 3;

                        // With exactly two rows Count - 3 is -1, so the row one later (index 0) is
                        // used instead.
                        if (_lastIndex < 0)
                            _lastIndex = dgw_log.Rows.Count - 2;

                        if(infoString != "")
                        {
                            mainForm.config_Control.DGWSetText(dgw_log, _lastIndex - subEventOffset, mainForm.slotsList.Count + 2, _l.time + " " + _l.pause + " " + _l.loop + " -" + infoString);
                            infoString = "";
                        }
                        else
                            mainForm.config_Control.DGWSetText(dgw_log, _lastIndex - subEventOffset, mainForm.slotsList.Count + 2, _l.time + " " + _l.pause + " " + _l.loop);
                    }
                    else
                    {
                        int _lastIndex = dgw_log.Rows.Count - 2;

                        // With a single row Count - 2 is -1, so row 0 is used instead.
                        if (_lastIndex < 0)
                            _lastIndex = dgw_log.Rows.Count - 1;

                        if(infoString != "")
                        {
                            mainForm.config_Control.DGWSetText(dgw_log, _lastIndex - subEventOffset, mainForm.slotsList.Count + 2, _l.time + " " + _l.pause + " " + _l.loop + " -" + infoString);
                            infoString = "";
                        }
                        else
                            mainForm.config_Control.DGWSetText(dgw_log, _lastIndex - subEventOffset, mainForm.slotsList.Count + 2, logging.time + " " + logging.pause + " " + logging.loop);
                    }
                }

                int ri = dgw_log.Rows.Add();
                ri--;

                if (ri < 0)
                    return;

                dgw_log.Rows[ri].Cells[0].Value = ri + 1;

                // write log file
                if (!_l.firstEntry)
                {
                    if (infoString != "")
                    {
                        mainForm.logFileTXT += ";" + _l.time + " " + _l.pause + " " + _l.loop + " -" + infoString + "\r";
                        infoString = "";
                    }
                    else
                        mainForm.logFileTXT += ";" + _l.time + " " + _l.pause + " " + _l.loop + "\r";
                }

            
                // Reads the current row with getCurrentRow(false) and looks names up in
                // json_filenames, then json_multirotation, then json_liveinputs. The first table
                // that has the handle and a "name" key wins; a handle found in none leaves the
                // cell unset.
                JArray row = playlist.getRowHandles(playlist.getCurrentRow(false), false);

                for (int i = 0; i < mainForm.slotsList.Count; i++)
                {
                    var _handleValue = row[i];
                    
                    // A null or empty handle clears the slot's cell.
                    if (_handleValue != null && _handleValue.ToString() != "")
                    {

                        if (mainForm.json_filenames.ContainsKey((string)_handleValue) && ((JObject)mainForm.json_filenames[_handleValue.ToString()]).ContainsKey("name"))
                        {
                            dgw_log.Rows[ri].Cells[i + 1].Value = mainForm.json_filenames[(string)_handleValue]["name"];
                        }
                        else if (mainForm.json_multirotation.ContainsKey((string)_handleValue) && ((JObject)mainForm.json_multirotation[(string)_handleValue]).ContainsKey("name"))
                        {
                            dgw_log.Rows[ri].Cells[i + 1].Value = mainForm.json_multirotation[(string)_handleValue]["name"];
                        }
                        else if (mainForm.json_liveinputs.ContainsKey((string)_handleValue) && ((JObject)mainForm.json_liveinputs[(string)_handleValue]).ContainsKey("name"))
                        {
                            dgw_log.Rows[ri].Cells[i + 1].Value = mainForm.json_liveinputs[(string)_handleValue]["name"];
                        }
                    }
                    else
                    {
                        dgw_log.Rows[ri].Cells[i + 1].Value = "";
                    }
                }
                
                dgw_log.Rows[ri].Cells[mainForm.slotsList.Count + 1].Value = _l.now.ToString() + "." + _l.now.Millisecond.ToString();
                // Reset so event rows are counted afresh for the next main entry.
                subEventOffset = 0;
            }), new object[] { logging });
            mainForm.player1.resetLogging();
        }

        /// <summary>
        /// Needs both logActive and the enableLog checkbox, where the entry methods check logActive
        /// only. The row gets the playlist name in column 1, "switch" in cell 0's Tag and the
        /// current time.
        /// </summary>
        public void logFileAddHeader(string Playlist, string time, bool playFirstTime)
        {
            if (!mainForm.config_Control.logActive)
                return;

            if (!mainForm.config_Control.enableLog.Checked)
                return;

            var addHeader = new Action<string>((pl) =>
            {
                int i = dgw_log.Rows.Add();
                i--;

                if (i < 0)
                    return;

                dgw_log.Rows[i].Cells[0].Value = i + 1;
                dgw_log.Rows[i].Cells[0].Tag = "switch";
                dgw_log.Rows[i].Cells[1].Value = pl;

                dgw_log.Rows[i].Cells[mainForm.slotsList.Count + 1].Value = DateTime.Now.ToString() + "." + DateTime.Now.Millisecond.ToString();
            });


            // Runs at once when already on the grid's thread, otherwise queued with BeginInvoke.
            if (dgw_log.InvokeRequired)
            {
                dgw_log.BeginInvoke(addHeader, new object[] { Playlist });
            }
            else
            {
                addHeader(Playlist);
            }

        }

        /// <summary>
        /// Builds one array per grid row with slotsList.Count + 4 elements. The first Count + 3
        /// take the cell values, with null as "". The last holds "switch" for header rows and stays
        /// null otherwise. With 4 slots each array has 8 elements: cells 0 to 6 are copied and
        /// element 7 holds the marker.
        /// </summary>
        public List<string[]> getLogfileData()
        {
            List<string[]> logData = new List<string[]>();

            foreach(DataGridViewRow row in dgw_log.Rows)
            {
                string[] rowData = new string[mainForm.slotsList.Count() + 4];
                for(int i = 0; i < rowData.Length-1; i++)
                {
                    // header identifier
                    if(i == 0 && row.Cells[i].Tag != null)
                    {
                        rowData[rowData.Length-1] = "switch";
                    }

                    if (row.Cells[i].Value != null)
                    {
                            rowData[i] = row.Cells[i].Value.ToString();
                    }
                    else
                    {
                        rowData[i] = "";
                    }
                }
                logData.Add(rowData);
            }

            return logData;
        }
    }
}
