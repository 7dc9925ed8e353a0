/*
 * Runs one playlist tab: a grid whose first column numbers the entries, whose middle columns hold
 * one cell per entry of the main form's slotsList, and whose last column holds each entry's
 * duration, either as seconds or as a TimeSpan depending on the durationShow setting. init must
 * run before the other members, because nearly all of them read slots, settings and JSON data
 * through the main form it stores. Playback walks the rows with two cursors, lastPlayedRow and
 * lastPlayedRowEvent, which wrap to the 1-based start offset and are read together with each row's
 * slot tags, text compositions and duration. Edits come from buttons, the cell menu, keyboard
 * shortcuts and drag and drop. After row changes, setFirstRow renumbers the first column and
 * recomputes the total duration label, and the player's jump list is rebuilt when this tab is the
 * one playing.
 */
using DravoRia.Components;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.ProjectTreeview;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DravoRia
{
    public partial class PlaylistControl : UserControl
    {
        /// <summary>
        /// Cells that were red before a click grayed them, where red is the color given to slot
        /// cells with a null Tag. The next dgw_CellClick paints them red again and empties the
        /// list.
        /// </summary>
        public List<DataGridViewCell> selecedCells = new List<DataGridViewCell>();
        /// <summary>
        /// Like selecedCells, but for cells that were orange before they were grayed; the next
        /// click paints them orange again.
        /// </summary>
        public List<DataGridViewCell> selecedCellsNotOnManager = new List<DataGridViewCell>();
        /// <summary>
        /// Hit test of the last mouse down on the grid. dgw_MouseMove uses it to start a row drag,
        /// and Dgw_DragDrop removes the moved row at its row index.
        /// </summary>
        private DataGridView.HitTestInfo IndexFromMouseDown;
        /// <summary>
        /// Area around the mouse-down point, sized by SystemInformation.DragSize, that the pointer
        /// must leave before a row drag starts; Rectangle.Empty after a press outside any row.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Set by a bare Shift key down so that the next mouse down extends the row selection;
        /// every key down first clears it.
        /// </summary>
        private bool shiftActive = false;
        /// <summary>
        /// Zero-based index of the entry played on the normal path. Dgw_RowsAdded and
        /// Dgw_RowsRemoved shift it so it keeps pointing at the same entry when rows change above
        /// it.
        /// </summary>
        private int lastPlayedRow = 0;
        /// <summary>
        /// Row whose number cell setDgwStyle last painted light green, so resetDgwStyle can give it
        /// the default color back.
        /// </summary>
        private int lastColoredRow = 0;
        private int lastPreColoredRow = 0; //for this row will be the color orange
        /// <summary>
        /// Cursor for the forEvent variants of the row methods; it is advanced, wrapped and reset
        /// separately from lastPlayedRow.
        /// </summary>
        private int lastPlayedRowEvent = 0;
        /// <summary>
        /// Row under the pointer during an internal row drag, read by Dgw_CellPainting to draw the
        /// drop line; -1 means no row is highlighted.
        /// </summary>
        private int highRow = -1;
        /// <summary>
        /// Name handed out by getName and set only through setName.
        /// </summary>
        private string m_name = "";
        /// <summary>
        /// Slot handles of one row stored together with that row, so getRowHandles can hand back
        /// the array without rebuilding it.
        /// </summary>
        private struct cachedHandles
        {
            public JArray handles;
            public int row;
        };

        /// <summary>
        /// Text composition JSON found on a row, stored with that row's index; a row of -1 means
        /// nothing is cached.
        /// </summary>
        private struct cachedTextCompositions
        {
            public JObject comps;
            public int row;
        };
        /// <summary>
        /// Filled by the normal path of getRowHandles and emptied by resetPlayedRow().
        /// </summary>
        private cachedHandles m_cachedHandles;
        /// <summary>
        /// Cache of the forEvent path; getRowHandles returns its array when the requested row
        /// equals its row.
        /// </summary>
        private cachedHandles m_cachedHandlesEvent;
        /// <summary>
        /// Caches for the normal and the event path of getTextCompositionOnRow; updateCachedText
        /// refreshes or drops them when a composition changes.
        /// </summary>
        private cachedTextCompositions m_cachedTextComp;
        private cachedTextCompositions m_cachedTextCompEvent;

        /// <summary>
        /// Main form passed to init; source of the slot list, the configuration controls, the JSON
        /// data, the shared clipboard fields and the player.
        /// </summary>
        private Form34 mainForm;

        /// <summary>
        /// Remembers one slot cell's position and original background while a tree item is dragged
        /// over it, so dgw_DragOver can undo the gray hover color when the pointer moves on.
        /// </summary>
        private class lastColoredCell
        {
            public readonly int row;
            public readonly int column;
            private readonly int r;
            private readonly int g;
            private readonly int b;
            /// <summary>
            /// The background exactly as read, alpha included; dgw_DragOver restores the cell from
            /// this value.
            /// </summary>
            public readonly Color color;

            public lastColoredCell(int columnIndex, int rowIndex, Color backColor)
            {
                row = rowIndex;
                column = columnIndex;
                r = backColor.R;
                g = backColor.G;
                b = backColor.B;
                color = backColor;
            }

            /// <summary>
            /// Rebuilds the color from the saved red, green and blue parts only, so the result is
            /// fully opaque and carries no known-color name.
            /// </summary>
            public Color getColor()
            {
                return Color.FromArgb(r, g, b);
            }
        }
        /// <summary>
        /// Cell that dgw_DragOver has grayed, or null while no cell is grayed.
        /// </summary>
        private lastColoredCell m_lastColoredCell = null;

        public PlaylistControl()
        {
            InitializeComponent();
            // The designer code attaches neither this MouseEnter handler nor CellPainting, so both
            // are hooked here after InitializeComponent.
            startOffset.MouseEnter += this.mouseEnter;
            dgw.CellPainting += Dgw_CellPainting;
            // A zero-initialized struct would have row 0 and match row 0 with null compositions;
            // -1 matches no row, so the first lookup searches.
            m_cachedTextComp.row = -1;
            m_cachedTextCompEvent.row = -1;
        }

        public string getName()
        {
            return m_name;
        }

        public void setName(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// Finds the tab page that holds this control under the control key "playlistControl" and
        /// passes that page's title and the sender to the main form. It reads mainForm, so it
        /// assumes init has run.
        /// </summary>
        private void mouseEnter(object sender, EventArgs e)
        {
            for (int i = 0; i < mainForm.tabControl1.TabPages.Count; i++)
            {
                if ((PlaylistControl)mainForm.tabControl1.TabPages[i].Controls["playlistControl"] == this)
                {
                    mainForm.mouseEnterPlaylist(mainForm.tabControl1.TabPages[i].Text, sender);
                    break;
                }
            }
        }

        /// <summary>
        /// Prepares the control for use: skins it, stores the main form, takes the fade time from
        /// the general settings page and adds one slot column per slot in slot order. Afterwards
        /// the grid reads number column, slot columns, duration column, the layout every other
        /// method indexes by.
        /// </summary>
        public void init(Form34 main)
        {
            Skinning.setSkin(this, main.privateFonts);
            Skinning.playlistSkin(this);
            mainForm = main;
            // The setting is looked up by page and control name; if either is missing, the cast
            // yields null and reading Value throws.
            fadeTime.Value = ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultFade"]).Value;

            if (mainForm.slotsList != null)
            {
                for (var i = 0; i < mainForm.slotsList.Count; i++)
                {
                    // insertRow reads mainForm for the slot name and width, so mainForm has to be
                    // assigned above before this loop.
                    insertRow(i);
                }
            }

            // DoubleBuffered is not public on DataGridView, so it is turned on through reflection
            // to reduce flicker on repaint; it is left off when running in a terminal server
            // session.
            if (!SystemInformation.TerminalServerSession)
            {
                Type dgvType = dgw.GetType();
                System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                pi.SetValue(dgw, true, null);
            }

            mainForm.style.initColor(this, "playlist");
        }

        /// <summary>
        /// Scrolls so that the next row to play sits about half a screen below the first shown row.
        /// With 21 rows shown (half 10) and the first shown row 0, only next row 10 leaves the view
        /// as it is; next row 15 makes row 5 the first shown row. The target never goes below row
        /// 0.
        /// </summary>
        public void scrollGrid()
        {
            int halfOfRows = dgw.DisplayedRowCount(false) / 2;
            if (dgw.FirstDisplayedScrollingRowIndex + halfOfRows > getNextPlayedNumber() || dgw.FirstDisplayedScrollingRowIndex + dgw.DisplayedRowCount(false) - halfOfRows <= getNextPlayedNumber())
            {
                int targetRow = getNextPlayedNumber();
                targetRow = Math.Max(targetRow - halfOfRows, 0);
                // Callers off the UI thread get the scroll posted to the grid's thread with
                // BeginInvoke, which returns at once without waiting for the scroll.
                if (dgw.InvokeRequired)
                {
                    dgw.BeginInvoke((Action)delegate ()
                    {
                        dgw.FirstDisplayedScrollingRowIndex = targetRow;
                    });
                }
                else
                {
                    dgw.FirstDisplayedScrollingRowIndex = targetRow;
                }
            }
        }
        /// <summary>
        /// Adds the column for slot i at index i + 1, behind the number column and the columns of
        /// the slots before it, so the duration column stays last. The column copies column 0's
        /// cell template, takes its header from the slot name and its width from the default slot
        /// width setting, and is read-only, so users cannot type into slot cells.
        /// </summary>
        public void insertRow(int i)
        {
            DataGridViewColumn column = new DataGridViewColumn();
            column.Name = "Slot";
            column.HeaderText = mainForm.slotsList[i].NameSlot;
            column.Width = (int)((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value;
            column.ContextMenuStrip = remove_menu_strip;
            column.ReadOnly = true;
            column.CellTemplate = dgw.Columns[0].CellTemplate;
            column.Resizable = DataGridViewTriState.True;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgw.Columns.Insert(i + 1, column);
        }

        /// <summary>
        /// Swaps what two columns show rather than moving the column objects: header text, width
        /// and every row's cell Value and Tag trade places. Example: changeOrder(2, 1) shows slot
        /// 2's header and contents in column 1 and slot 1's in column 2. It does nothing when
        /// indexNew is at or past the column count.
        /// </summary>
        public void changeOrder(int indexNew, int indexOld)
        {
            if (dgw == null)
            {
                return;
            }
            if (indexNew + 1 > dgw.ColumnCount || indexOld > dgw.ColumnCount)
            {
                return;
            }
            // Layout is suspended so the many header, width and cell writes are laid out once when
            // it resumes.
            dgw.SuspendLayout();
            string tempText = dgw.Columns[indexOld].HeaderText;
            int tempWidth = dgw.Columns[indexOld].Width;
            dgw.Columns[indexOld].HeaderText = dgw.Columns[indexNew].HeaderText;
            dgw.Columns[indexOld].Width = dgw.Columns[indexNew].Width;
            dgw.Columns[indexNew].HeaderText = tempText;
            dgw.Columns[indexNew].Width = tempWidth;
            for (int x = 0; x < dgw.RowCount; x++)
            {
                DataGridViewCell c1 = dgw[indexOld, x];
                object copiedTag = c1.Tag;
                object copiedValue = c1.Value;
                DataGridViewCell c2 = dgw[indexNew, x];
                c1.Tag = c2.Tag;
                c1.Value = c2.Value;
                c2.Tag = copiedTag;
                c2.Value = copiedValue;
            }
            dgw.ResumeLayout(true);
        }

        public DataGridView getDgw()
        {
            if (dgw == null)
            {
                return null;
            }

            return this.dgw;
        }

        public bool getDefaultFadeTimeEnabled()
        {
            return defaultFadeTime.Checked;
        }

        public int getFadeTime()
        {
            return (int)fadeTime.Value;
        }

        /// <summary>
        /// Paints the number cell of the row prepared to play next orange and remembers the row for
        /// resetDgwStyle(true). A number out of range, negative included, falls back to the start
        /// offset row; the offset is 1-based, so an offset of 1 maps to row 0.
        /// </summary>
        public void setPreDgwStyle(int number)
        {
            if (dgw.IsDisposed)
            {
                return;
            }
            if (dgw.RowCount == 0)
            {
                return;
            }
            if (number >= dgw.RowCount || number < 0)
            {
                number = (int)startOffset.Value - 1;
            }

            // Only the number cell is colored; the slot cells keep their own colors, which
            // dgw_CellClick uses for its markings.
            dgw.Rows[number].Cells[0].Style.BackColor = Color.Orange;
            lastPreColoredRow = number;
        }

        /// <summary>
        /// Marks the row now playing light green after clearing the previous green and orange
        /// marks. An out-of-range number falls back to the start offset row, as in setPreDgwStyle.
        /// </summary>
        public void setDgwStyle(int number)
        {
            if (dgw.IsDisposed)
            {
                return;
            }
            if (dgw.RowCount == 0)
            {
                return;
            }
            if (number >= dgw.RowCount || number < 0)
            {
                number = (int)startOffset.Value - 1;
            }

            // The reset comes first because it may paint this very row with the default color; the
            // green written next then wins.
            resetDgwStyle(true);
            dgw.Rows[number].Cells[0].Style.BackColor = Color.LightGreen;
            lastColoredRow = number;
        }

        /// <summary>
        /// With reset true, gives the last orange and the last green number cell the grid's default
        /// cell color, the same 124, 134, 134 as the designer's DefaultCellStyle, each only while
        /// its index is still inside the grid. With reset false, paints the start offset row green
        /// instead.
        /// </summary>
        public void resetDgwStyle(bool reset = false)
        {
            if (dgw.IsDisposed)
            {
                return;
            }
            if (reset)
            {
                // The orange row is skipped when it is also the green row, which the next test
                // repaints anyway.
                if (lastColoredRow != lastPreColoredRow && lastPreColoredRow < dgw.RowCount && lastPreColoredRow >= 0)
                {
                    dgw.Rows[lastPreColoredRow].Cells[0].Style.BackColor = Color.FromArgb(124, 134, 134);
                }
                if (lastColoredRow < dgw.RowCount && lastColoredRow >= 0)
                {
                    dgw.Rows[lastColoredRow].Cells[0].Style.BackColor = Color.FromArgb(124, 134, 134);
                }
            }
            else
            {
                // The offset row is read from startOffset, whose minimum is 1, so at least row 0
                // exists once the grid has a row.
                if (dgw.Rows.Count > 0)
                {
                    dgw.Rows[((int)startOffset.Value) - 1].Cells[0].Style.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Builds one jump list entry per row as number, ".-" and the first slot's value; a row
        /// whose number cell is empty gives an empty string. Example: number 3 with "intro" in the
        /// first slot gives "3.-intro". The array index equals the row index, which loadNext_Click
        /// relies on when it selects an entry by row.
        /// </summary>
        public string[] getJumpNames()
        {
            string[] jumpNames = new string[dgw.RowCount];
            // Cells[1] is read for every row, so the grid needs a column beyond the number column
            // before the loop may run.
            if (dgw.ColumnCount <= 1)
            {
                throw new System.Exception("DGW Collumn Count was <= 0. This should never happen");
            }
            for (int z = 0; z < dgw.RowCount; z++)
            {
                string rowString = "";
                if (dgw.Rows[z].Cells[0].Value != null)
                {
                    string composition_name = dgw.Rows[z].Cells[1].Value == null ? "" : dgw.Rows[z].Cells[1].Value.ToString();
                    rowString = dgw.Rows[z].Cells[0].Value.ToString() + ".-" + composition_name;
                }
                jumpNames[z] = rowString;
            }

            return jumpNames;
        }

        /// <summary>
        /// Builds the whole playlist slot by slot for playback: each out array holds one inner
        /// array per slot column, and each inner array one entry per row in row order. names gets a
        /// cell's Tag, or an empty string when its value or tag is null; duration gets the row's
        /// seconds from the last column; texts gets the key of the text composition whose name
        /// equals the cell one column to the right, or an empty string. Example: 2 slots and 3 rows
        /// give two inner arrays of three entries in each out array.
        /// </summary>
        public void getNamesDuration(out JArray names, out JArray duration, out JArray texts)
        {
            JArray jarrayNames = new JArray();
            JArray jarrayDuration = new JArray();
            JArray jarrayTextCompostion = new JArray();
            for (int x = 1; x < dgw.ColumnCount - 1; x++)
            {
                JArray jarrayNamesSlots = new JArray();
                JArray jarrayDurationSlots = new JArray();
                JArray jarrayTextCompostionSlots = new JArray();
                for (int y = 0; y < dgw.RowCount; y++)
                {
                    if (dgw.Rows[y].Cells[x].Value != null && dgw.Rows[y].Cells[x].Tag != null)
                    {
                        jarrayNamesSlots.Add(dgw.Rows[y].Cells[x].Tag.ToString());
                    }
                    else
                    {
                        jarrayNamesSlots.Add("");
                    }
                    // In time mode the duration cell holds a TimeSpan whose text is parsed,
                    // otherwise a number; both end as total seconds, so 00:01:30 and 90 each give
                    // 90.
                    if (mainForm.config_Control.durationShow.Checked)
                    {
                        jarrayDurationSlots.Add(TimeSpan.Parse(dgw.Rows[y].Cells[dgw.ColumnCount - 1].Value.ToString()).TotalSeconds);
                    }
                    else
                    {
                        jarrayDurationSlots.Add(Convert.ToDouble(dgw.Rows[y].Cells[dgw.ColumnCount - 1].Value));
                    }
                    if (dgw.Rows[y].Cells[x + 1].Value != null)
                    {
                        string handle = "";
                        // Linear search over all text compositions by display name; the first
                        // match's property name becomes the handle.
                        foreach (var item in ((JToken)mainForm.json_textcompositions).Children().OfType<JProperty>())
                        {
                            if (((JValue)item.Value["name"]).ToString() == dgw.Rows[y].Cells[x + 1].Value.ToString())
                            {
                                handle = item.Name;
                                break;
                            }
                        }
                        if (handle != "" && mainForm.json_textcompositions[handle] != null)
                        {
                            jarrayTextCompostionSlots.Add(handle);
                        }
                        else
                        {
                            jarrayTextCompostionSlots.Add("");
                        }
                    }
                    else
                    {
                        jarrayTextCompostionSlots.Add("");
                    }
                }
                jarrayNames.Add(jarrayNamesSlots);
                jarrayDuration.Add(jarrayDurationSlots);
                jarrayTextCompostion.Add(jarrayTextCompostionSlots);
            }
            names = jarrayNames;
            duration = jarrayDuration;
            texts = jarrayTextCompostion;
        }

        /// <summary>
        /// Sends the chosen cursor back to the start offset row (offset 1 gives row 0) and empties
        /// that path's handle cache. Row -100 is stored because getRowHandles replaces a requested
        /// -100 with the current row before comparing, so no request can match the emptied cache.
        /// </summary>
        public void resetPlayedRow(bool forEvent = false)
        {
            if (forEvent)
            {
                m_cachedHandlesEvent.row = -100;
                m_cachedHandlesEvent.handles = null;
                lastPlayedRowEvent = (int)startOffset.Value - 1;
                return;
            }
            m_cachedHandles.row = -100;
            m_cachedHandles.handles = null;
            lastPlayedRow = (int)startOffset.Value - 1;
        }

        /// <summary>
        /// Tells which row follows the chosen cursor without moving it; past the last row it wraps
        /// to the start offset row. Example: 5 rows, cursor 4 and offset 2: 5 &gt;= 5, so the
        /// result is row 1.
        /// </summary>
        public int getNextPlayedNumber(bool forEvent = false)
        {
            int nextRow = 0;
            if (forEvent)
            {
                nextRow = lastPlayedRowEvent;
            }
            else
            {
                nextRow = lastPlayedRow;
            }
            nextRow++;
            if (nextRow >= dgw.RowCount)
            {
                nextRow = (int)startOffset.Value - 1;
            }
            return nextRow;
        }

        /// <summary>
        /// Moves the chosen cursor one row on and returns it. Running past the last row calls
        /// resetPlayedRow, which puts it on the start offset row and also empties that path's
        /// handle cache.
        /// </summary>
        public int nextPlayedRow(bool forEvent = false)
        {
            if (forEvent)
            {
                lastPlayedRowEvent++;
                if (lastPlayedRowEvent >= dgw.RowCount)
                {
                    resetPlayedRow(true);
                }
                return lastPlayedRowEvent;
            }

            lastPlayedRow++;
            if (lastPlayedRow >= dgw.RowCount)
            {
                resetPlayedRow();
            }
            return lastPlayedRow;
        }

        /// <summary>
        /// Sets the normal cursor as given, without range check or wrap; the handle cache is left
        /// as it is.
        /// </summary>
        public void setJumpPlayedRow(int row)
        {
            if (lastPlayedRow == row)
            {
                return;
            }
            lastPlayedRow = row;
        }

        /// <summary>
        /// Moves the normal cursor to row and wraps to the start offset row when row is past the
        /// last row; a negative row is stored as given.
        /// </summary>
        public int setPlayedRow(int row)
        {
            lastPlayedRow = row;
            if (lastPlayedRow >= dgw.RowCount)
            {
                resetPlayedRow();
            }
            return lastPlayedRow;
        }

        /// <summary>
        /// Steps the normal cursor back one row; going below row 0 lands on the start offset row,
        /// not on the last row.
        /// </summary>
        public int prevPlayedRow()
        {
            lastPlayedRow--;
            if (lastPlayedRow < 0)
            {
                resetPlayedRow();
            }
            return lastPlayedRow;
        }

        /// <summary>
        /// Duration of the row after the normal cursor, one second shorter than its cell, the same
        /// rule getRowDuration follows. Example: a cell of 00:00:10, or 10 in seconds mode, gives 9
        /// seconds. A cursor past the end or below 0 takes the start offset row; an empty grid
        /// gives 30 seconds.
        /// </summary>
        public TimeSpan getNextDuration()
        {
            if (dgw.RowCount == 0)
            {
                return TimeSpan.FromSeconds(30); //Default Duration if no Playlist is Playing
            }
            int nextRow = lastPlayedRow + 1;
            if (nextRow >= dgw.RowCount || lastPlayedRow < 0)
            {
                nextRow = (int)startOffset.Value - 1;
            }
            if (mainForm.config_Control.durationShow.Checked)
            {
                // The duration cell is read as text and parsed, so this path expects time mode to
                // have left TimeSpan values in the column.
                return TimeSpan.Parse(dgw.Rows[nextRow].Cells[dgw.ColumnCount - 1].Value.ToString()).Subtract(TimeSpan.FromSeconds(1));
            }
            else
            {
                return new TimeSpan(0, 0, Convert.ToInt32(dgw.Rows[nextRow].Cells[dgw.ColumnCount - 1].Value) - 1);
            }
        }

        /// <summary>
        /// Sums getRowDuration over all rows and adds back the second each of those calls
        /// subtracts, so rows of 10 and 20 seconds give (9 + 1) + (19 + 1) = 30. A row with an
        /// empty duration cell counts 31, since getRowDuration returns 30 seconds for it.
        /// </summary>
        public double getTotalDuration()
        {
            TimeSpan bigDuration = new TimeSpan();
            for (int x = 0; x < dgw.RowCount; x++)
            {
                bigDuration = bigDuration.Add(getRowDuration(x)) + TimeSpan.FromSeconds(1);
            }
            return bigDuration.TotalSeconds;
        }

        /// <summary>
        /// Returns the Tag of each slot cell on a row in slot order, with an empty string where the
        /// cell's value or tag is null. Row -100 means the chosen cursor's row; an out-of-range row
        /// falls back to the start offset row, and an empty grid gives an empty array. A cached
        /// result is the stored array itself, so callers share one instance.
        /// </summary>
        public JArray getRowHandles(int row = -100, bool forEvent = false)
        {
            if (row == -100)
            {
                row = getCurrentRow(forEvent);
            }
            // The cache test runs before the range fallback, so it compares the row as requested,
            // not the row it would fall back to.
            if (forEvent && row == m_cachedHandlesEvent.row)
            {
                return m_cachedHandlesEvent.handles;
            }

            JArray handles = new JArray();
            if (dgw.RowCount == 0)
            {
                return handles;
            }
            if (row >= dgw.RowCount || row < 0)
            {
                row = (int)startOffset.Value - 1;
            }
            for (int x = 1; x < dgw.ColumnCount - 1; x++)
            {
                if (dgw.Rows[row].Cells[x].Value != null && dgw.Rows[row].Cells[x].Tag != null)
                {
                    handles.Add(dgw.Rows[row].Cells[x].Tag.ToString());
                }
                else
                {
                    handles.Add("");
                }
            }
            // The built array is stored in the path's cache together with the row it was actually
            // built for, after any fallback.
            if (forEvent)
            {
                m_cachedHandlesEvent.handles = handles;
                m_cachedHandlesEvent.row = row;
                return m_cachedHandlesEvent.handles;
            }
            m_cachedHandles.handles = handles;
            m_cachedHandles.row = row;
            return m_cachedHandles.handles;
        }

        /// <summary>
        /// Finds the text composition used on a row: slot cells are scanned left to right, each
        /// compared by name with every text composition, and the first match wins. Rows are chosen
        /// as in getRowHandles, and found results are cached per path. A row with no match returns
        /// null and stores nothing, so it is searched again on the next call.
        /// </summary>
        public JObject getTextCompositionOnRow(int row = -100, bool forEvent = false)
        {
            if (dgw.RowCount == 0)
            {
                return null;
            }
            if (row == -100)
            {
                row = getCurrentRow(forEvent);
            }
            if (row >= dgw.RowCount || row < 0)
            {
                row = (int)startOffset.Value - 1;
            }

            // Each path checks only its own cache, so the two cursors can sit on different rows
            // without replacing each other's result.
            if (forEvent)
            {
                if (row == m_cachedTextCompEvent.row)
                {
                    return m_cachedTextCompEvent.comps;
                }
            }
            else if (row == m_cachedTextComp.row)
            {
                return m_cachedTextComp.comps;
            }

            for (int x = 1; x < dgw.ColumnCount - 1; x++)
            {
                foreach (JProperty item in ((JToken)mainForm.json_textcompositions).Children().OfType<JProperty>())
                {
                    JObject action_json = (JObject)item.Value;
                    if (dgw.Rows[row].Cells[x].Value != null && dgw.Rows[row].Cells[x].Value.ToString() == ((string)action_json["name"]))
                    {
                        if (forEvent)
                        {
                            m_cachedTextCompEvent.row = row;
                            m_cachedTextCompEvent.comps = action_json;
                            return m_cachedTextCompEvent.comps;
                        }
                        m_cachedTextComp.comps = action_json;
                        m_cachedTextComp.row = row;
                        return m_cachedTextComp.comps;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes changed text composition JSON and applies it to both caches: a cache whose
        /// composition has the same handle takes the new object, one with a different handle keeps
        /// its own, and when either side has no handle the cache is emptied so the next lookup
        /// searches again.
        /// </summary>
        public void updateCachedText(JObject json)
        {
            updateCachedTextCompostions(ref json, ref m_cachedTextComp);
            updateCachedTextCompostions(ref json, ref m_cachedTextCompEvent);
        }

        /// <summary>
        /// cached is passed by ref because it is a struct field; working on a copy would leave the
        /// field unchanged.
        /// </summary>
        private void updateCachedTextCompostions(ref JObject json, ref cachedTextCompositions cached)
        {
            if (cached.comps == null)
            {
                return;
            }
            // Without a name on both sides nothing is compared, and the cache stays as it is.
            if (!cached.comps.ContainsKey("name") || !json.ContainsKey("name"))
            {
                return;
            }
            if (json.ContainsKey("handle") && cached.comps.ContainsKey("handle"))
            {
                if ((string)json["handle"] != (string)cached.comps["handle"])
                {
                    return;
                }
                cached.comps = json;
            }
            else
            {
                cached.comps = null;
                cached.row = -1;
            }
        }

        /// <summary>
        /// Duration of a row minus one second. Row -100 means the chosen cursor's row; an
        /// out-of-range row falls back to row 0 here, not to the start offset row. An empty grid or
        /// an empty duration cell gives 30 seconds with no second taken off.
        /// </summary>
        public TimeSpan getRowDuration(int row = -100, bool forEvent = false)
        {
            if (dgw.RowCount == 0)
            {
                return TimeSpan.FromSeconds(30); //Default Duration if no Playlist is Playing
            }
            if (row == -100)
            {
                row = getCurrentRow(forEvent);
            }
            if (row >= dgw.RowCount || row < 0)
            {
                row = 0;
            }
            var value = dgw.Rows[row].Cells[dgw.ColumnCount - 1].Value;
            if (value == null)
            {
                return TimeSpan.FromSeconds(30); //Default Duration if no Playlist is Playing
            }
            else
            {
                if (mainForm.config_Control.durationShow.Checked)
                {
                    // Example: "00:02:00" in time mode or 120 in seconds mode both give 119
                    // seconds.
                    return TimeSpan.Parse(value.ToString()).Subtract(TimeSpan.FromSeconds(1));
                }
                return new TimeSpan(0, 0, Convert.ToInt32(value) - 1);
            }
        }

        /// <summary>
        /// Returns the raw cursor; it is not checked against the row count, which callers such as
        /// getRowHandles do afterwards.
        /// </summary>
        public int getCurrentRow(bool forEvent = false)
        {
            if (forEvent)
            {
                return lastPlayedRowEvent;
            }
            return lastPlayedRow;
        }

        /// <summary>
        /// Gives the same per-slot tags and text composition keys as getNamesDuration, but only for
        /// the row after the normal cursor, as flat arrays in slot order. Past the last row, or
        /// with a negative cursor, it takes row 0 rather than the start offset row.
        /// </summary>
        public void getNextDgwRow(out JArray names, out JArray texts)
        {
            JArray jarrayNames = new JArray();
            JArray jarrayTextCompostion = new JArray();
            int nextRow = lastPlayedRow + 1;
            if (nextRow >= dgw.RowCount || lastPlayedRow < 0)
            {
                nextRow = 0;
            }
            for (int x = 1; x < dgw.ColumnCount - 1; x++)
            {
                if (dgw.Rows[nextRow].Cells[x].Value != null && dgw.Rows[nextRow].Cells[x].Tag != null)
                {
                    jarrayNames.Add(dgw.Rows[nextRow].Cells[x].Tag.ToString());
                }
                else
                {
                    jarrayNames.Add("");
                }
                if (dgw.Rows[nextRow].Cells[x + 1].Value != null)
                {
                    string handle = "";
                    foreach (var item in ((JToken)mainForm.json_textcompositions).Children().OfType<JProperty>())
                    {
                        if (((JValue)item.Value["name"]).ToString() == dgw.Rows[nextRow].Cells[x + 1].Value.ToString())
                        {
                            handle = item.Name;
                            break;
                        }
                    }
                    if (handle != "" && mainForm.json_textcompositions[handle] != null)
                    {
                        jarrayTextCompostion.Add(handle);
                    }
                    else
                    {
                        jarrayTextCompostion.Add("");
                    }
                }
                else
                {
                    jarrayTextCompostion.Add("");
                }
            }
            names = jarrayNames;
            texts = jarrayTextCompostion;
        }

        /// <summary>
        /// Grays every slot cell related to the clicked one and shows their count in countSelected.
        /// Cells that were red or orange when grayed are listed so that the next call can restore
        /// their colors first. The handler never reads e, which is why dgw_KeyUp and Dgw_DragDrop
        /// call it with null.
        /// </summary>
        private void dgw_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;

            countSelected.Text = "0";
            // The previous highlight is undone first: listed cells get their red or orange back
            // before a new search begins.
            for (int i = 0; i < selecedCells.Count; i++)
            {
                selecedCells[i].Style.BackColor = Color.Red;
            }

            for (int i = 0; i < selecedCellsNotOnManager.Count; i++)
            {
                selecedCellsNotOnManager[i].Style.BackColor = Color.Orange;
            }
            selecedCells.Clear();
            selecedCellsNotOnManager.Clear();
            if (dgw.RowCount > 0 && dgw.SelectedCells.Count > 0)
            {
                var dgw_Cell = dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[dgw.SelectedCells[0].ColumnIndex];
                if (dgw_Cell == null)
                {
                    return;
                }

                // A tagged cell is matched to others by content; the branch below decides whether
                // by display value or by tag.
                if (dgw_Cell.Tag != null)
                {
                    // A red or orange cell is matched by its display value: every slot cell
                    // showing the same text is grayed and counted, and its former red or orange is
                    // recorded for restoring. Other cells go back to the default color unless they
                    // are red or orange.
                    if (dgw_Cell.Style.BackColor == Color.Red || dgw_Cell.Style.BackColor == Color.Orange)
                    {
                        var compare = dgw_Cell.Value.ToString();
                        int counter = 0;
                        for (int x = 1; x < dgw.Columns.Count - 1; x++)
                        {
                            for (int y = 0; y < dgw.RowCount; y++)
                            {
                                if (dgw.Rows[y].Cells[x].Value != null)
                                {
                                    if (dgw.Rows[y].Cells[x].Value.ToString() == compare)
                                    {
                                        if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Red)
                                        {
                                            selecedCells.Add(dgw.Rows[y].Cells[x]);
                                        }
                                        else if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Orange)
                                        {
                                            selecedCellsNotOnManager.Add(dgw.Rows[y].Cells[x]);
                                        }
                                        dgw.Rows[y].Cells[x].Style.BackColor = Color.LightGray;
                                        counter++;
                                    }
                                    else
                                    {
                                        if (dgw.Rows[y].Cells[x].Style.BackColor != Color.Red && dgw.Rows[y].Cells[x].Style.BackColor != Color.Orange)
                                        {
                                            dgw.Rows[y].Cells[x].Style.BackColor = Color.FromArgb(124, 134, 134);
                                        }
                                    }
                                }
                            }
                        }
                        countSelected.Text = counter.ToString();
                    }
                    else
                    {
                        // Otherwise matching is by Tag. A selected number cell selects its whole
                        // row instead. Slot cells with the same tag are grayed and counted unless
                        // red, other tagged cells return to the default color unless red or
                        // orange, and slot cells with a null tag are painted red.
                        for (int i = 0; i < dgw.SelectedCells.Count; i++)
                        {
                            if (dgw.SelectedCells[i].ColumnIndex == 0)
                            {
                                dgw.Rows[dgw.SelectedCells[i].RowIndex].Selected = true;
                            }
                            else
                            {
                                var compare = dgw_Cell.Tag.ToString();
                                int counter = 0;
                                for (int x = 1; x < dgw.Columns.Count - 1; x++)
                                {
                                    for (int y = 0; y < dgw.RowCount; y++)
                                    {
                                        if (dgw.Rows[y].Cells[x].Tag != null)
                                        {
                                            if (dgw.Rows[y].Cells[x].Tag.ToString() == compare)
                                            {
                                                if (dgw.Rows[y].Cells[x].Style.BackColor != Color.Red)
                                                {
                                                    dgw.Rows[y].Cells[x].Style.BackColor = Color.LightGray;
                                                    counter++;
                                                }
                                            }
                                            else
                                            {
                                                if (dgw.Rows[y].Cells[x].Style.BackColor != Color.Red && dgw.Rows[y].Cells[x].Style.BackColor != Color.Orange)
                                                {
                                                    dgw.Rows[y].Cells[x].Style.BackColor = Color.FromArgb(124, 134, 134);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dgw.Rows[y].Cells[x].Style.BackColor = Color.Red;
                                        }
                                    }
                                }
                                countSelected.Text = counter.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // A cell without a tag that is red or orange and shows text is matched by that
                    // text, exactly as above, and the method stops there.
                    if (dgw_Cell.Style.BackColor == Color.Red || dgw_Cell.Style.BackColor == Color.Orange)
                    {
                        if (dgw_Cell.Value != null && dgw_Cell.Value.ToString() != "")
                        {
                            var compare = dgw_Cell.Value.ToString();
                            int counter = 0;
                            for (int x = 1; x < dgw.Columns.Count - 1; x++)
                            {
                                for (int y = 0; y < dgw.RowCount; y++)
                                {
                                    if (dgw.Rows[y].Cells[x].Value != null)
                                    {
                                        if (dgw.Rows[y].Cells[x].Value.ToString() == compare)
                                        {
                                            if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Red)
                                            {
                                                selecedCells.Add(dgw.Rows[y].Cells[x]);
                                            }
                                            else if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Orange)
                                            {
                                                selecedCellsNotOnManager.Add(dgw.Rows[y].Cells[x]);
                                            }
                                            dgw.Rows[y].Cells[x].Style.BackColor = Color.LightGray;
                                            counter++;
                                        }
                                        else
                                        {
                                            if (dgw.Rows[y].Cells[x].Style.BackColor != Color.Red && dgw.Rows[y].Cells[x].Style.BackColor != Color.Orange)
                                            {
                                                dgw.Rows[y].Cells[x].Style.BackColor = Color.FromArgb(124, 134, 134);
                                            }
                                        }
                                    }
                                }
                            }
                            countSelected.Text = counter.ToString();
                            return;
                        }
                    }
                    // Otherwise, when the selected column index is below the slot count, whole
                    // rows are compared: the tags of the first selected row form a pattern, and
                    // each row whose tagged cells all equal it is grayed and counted. Untagged
                    // slot cells are painted red on the way and listed for restoring.
                    if (dgw.SelectedCells[0].ColumnIndex <= mainForm.slotsList.Count - 1)
                    {
                        for (int i = 0; i < dgw.SelectedCells.Count; i++)
                        {
                            //Mark the whole row if the first cell was selected
                            if (dgw.SelectedCells[i].ColumnIndex == 0)
                            {
                                dgw.Rows[dgw.SelectedCells[i].RowIndex].Selected = true;
                            }
                        }

                        int counter = 0;
                        // Entry x - 1 holds the pattern tag for slot column x; it stays null for
                        // untagged cells or when no row is selected.
                        string[] rowcompare = new string[dgw.Columns.Count - 1];
                        for (int x = 1; x < dgw.Columns.Count - 1; x++)
                        {
                            if (dgw.SelectedRows.Count > 0 && dgw.SelectedRows[0].Cells[x].Tag != null)
                            {
                                rowcompare[x - 1] = dgw.SelectedRows[0].Cells[x].Tag.ToString();
                            }
                        }
                        for (int y = 0; y < dgw.RowCount; y++)
                        {
                            bool marked = true;
                            for (int x = 1; x < dgw.Columns.Count - 1; x++)
                            {
                                // An untagged cell never breaks a match, so a row can be marked
                                // even when some of its slot cells are empty.
                                if (dgw.Rows[y].Cells[x].Tag != null)
                                {
                                    if (rowcompare[x - 1] != dgw.Rows[y].Cells[x].Tag.ToString())
                                    {
                                        marked = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    dgw.Rows[y].Cells[x].Style.BackColor = Color.Red;
                                }
                                if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Red)
                                {
                                    selecedCells.Add(dgw.Rows[y].Cells[x]);
                                }
                                if (dgw.Rows[y].Cells[x].Style.BackColor == Color.Orange)
                                {
                                    selecedCellsNotOnManager.Add(dgw.Rows[y].Cells[x]);
                                }
                            }
                            // A matching row has all its slot cells grayed, red ones included,
                            // since those were already listed for restoring.
                            if (marked)
                            {
                                for (int x = 1; x < dgw.Columns.Count - 1; x++)
                                {
                                    dgw.Rows[y].Cells[x].Style.BackColor = Color.LightGray;
                                }
                                counter++;
                            }
                            else
                            {
                                for (int x = 1; x < dgw.Columns.Count - 1; x++)
                                {
                                    if (dgw.Rows[y].Cells[x].Tag != null)
                                    {
                                        if (dgw.Rows[y].Cells[x].Style.BackColor != Color.Red)
                                        {
                                            dgw.Rows[y].Cells[x].Style.BackColor = Color.FromArgb(124, 134, 134);
                                        }
                                        else
                                        {
                                            dgw.Rows[y].Cells[x].Style.BackColor = Color.Red;
                                        }
                                    }
                                }
                            }
                        }
                        countSelected.Text = counter.ToString();
                    }
                }
            }
        }

        private void Dgw_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (mainForm == null)
            {
                return;
            }//in use of deserializing
            DataGridView dgw = sender as DataGridView;
            // Only edits in the last column, the duration, lead to a new total.
            if (e.ColumnIndex == dgw.Columns.Count - 1)
            {
                setDurationTime(dgw, e.RowIndex);
            }
        }

        /// <summary>
        /// Adds up the duration cells and writes the sum to playlist_duration, then calls
        /// setFirstRow, which renumbers the first column and writes the label again from its own
        /// running total. Nothing happens while no tab is selected. The duration column is
        /// addressed as slotsList.Count + 1, which is the last column while each slot has one
        /// column.
        /// </summary>
        private void setDurationTime(DataGridView dgw, int rowIndex = -1)
        {
            if (mainForm.tabControl1.SelectedTab != null)
            {
                decimal durationSeconds = 0;
                TimeSpan durationTime = new TimeSpan(0, 0, 0);
                bool hms = mainForm.config_Control.durationShow.Checked;
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    try
                    {

                        if (hms)
                        {
                            if (dgw.Rows[i].Cells[mainForm.slotsList.Count + 1].Value != null)
                            {
                                // Text that does not parse leaves ts at zero, so that row adds
                                // nothing.
                                TimeSpan.TryParse(dgw.Rows[i].Cells[mainForm.slotsList.Count + 1].Value.ToString(), out TimeSpan ts);
                                durationTime += ts;
                            }
                        }
                        else
                        {
                            // Seconds are summed as decimal; a cell that cannot be converted
                            // throws, and the empty catch skips that row.
                            durationSeconds += Convert.ToDecimal(dgw.Rows[i].Cells[mainForm.slotsList.Count + 1].Value);
                        }
                    }
                    catch { }
                }
                if (hms)
                {
                    this.playlist_duration.Text = durationTime.ToString();
                }
                else
                {
                    this.playlist_duration.Text = TimeSpan.FromSeconds((double)durationSeconds).ToString();
                }
                setFirstRow();
            }
        }

        /// <summary>
        /// With whole rows selected, removes one row, the row of the first selected cell. With
        /// single cells selected, empties their Value and Tag, leaving number and duration cells
        /// alone.
        /// </summary>
        private void removeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgw.Rows.Count > 0)
            {
                if (dgw.SelectedRows.Count > 0)
                {
                    if (dgw.RowCount > 0)
                    {
                        dgw.Rows.RemoveAt(dgw.SelectedCells[0].RowIndex);
                    }
                }
                else
                {
                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                    {
                        if (dgw.SelectedCells[i].ColumnIndex != 0 && dgw.SelectedCells[i].ColumnIndex != dgw.Columns.Count - 1)
                        {
                            dgw.SelectedCells[i].Value = "";
                            dgw.SelectedCells[i].Tag = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the main form's shared clipboard, so a paste can go into another playlist tab.
        /// Selected rows go into copyRow sorted by row index, since SelectedRows need not list them
        /// in grid order; otherwise the selected cells go into copyCell sorted by row, and copyRow
        /// is set to null so paste treats the content as cells. Rows and cells are stored as
        /// references into this grid, so their contents are read at paste time.
        /// </summary>
        public void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw != null)
                {
                    if (dgw.SelectedRows.Count > 0)
                    {
                        DataGridViewRow[] tempROw = new DataGridViewRow[dgw.SelectedRows.Count];
                        dgw.SelectedRows.CopyTo(tempROw, 0);
                        tempROw = tempROw.OrderBy(i => i.Index).ToArray();
                        mainForm.copyCell.Clear();
                        mainForm.copyRow = tempROw;
                    }
                    else
                    {
                        mainForm.copyRow = null;
                        mainForm.copyCell.Clear();
                        for (int i = 0; i < dgw.SelectedCells.Count; i++)
                        {
                            mainForm.copyCell.Add(dgw.SelectedCells[i]);
                        }
                        mainForm.copyCell = mainForm.copyCell.OrderBy(i => i.RowIndex).ToList<DataGridViewCell>();
                    }
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Pastes what copyToolStripMenuItem_Click stored. Copied rows are inserted below the
        /// current row, one new row each, copying Value and Tag of the number, slot and duration
        /// cells; this needs a selected row. Example: current row index 4 and two copied rows give
        /// new rows 5 and 6. Copied cells are pasted next in the same call, and setFirstRow then
        /// renumbers.
        /// </summary>
        public void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw != null)
                {
                    try
                    {
                        if (dgw.CurrentCell != null)
                        {
                            if (mainForm.copyRow != null)
                            {
                                int index = dgw.RowCount;
                                if (dgw.SelectedRows.Count > 0)
                                {
                                    index = dgw.CurrentCell.RowIndex + 1;
                                }
                                else
                                {
                                    // With copied rows but no selected row, the method returns
                                    // here, so no cells are pasted either.
                                    return;
                                }
                                for (int i = 0; i < mainForm.copyRow.Length; i++)
                                {
                                    DataGridViewRow row = new DataGridViewRow();
                                    dgw.Rows.Insert(index + i, row);
                                    for (int z = 0; z < mainForm.slotsList.Count + 2; z++)
                                    {
                                        dgw.Rows[index + i].Cells[z].Value = mainForm.copyRow[i].Cells[z].Value;
                                        dgw.Rows[index + i].Cells[z].Tag = mainForm.copyRow[i].Cells[z].Tag;
                                    }
                                }
                            }
                            if (mainForm.copyCell != null && mainForm.copyCell.Count() > 0)
                            {
                                try
                                {
                                    // Several target cells: each receives the first copied cell.
                                    // The duration column only takes a value copied from the
                                    // duration column, and never a Tag.
                                    if (dgw.SelectedCells.Count > 1)
                                    {
                                        for (int i = 0; i < dgw.SelectedCells.Count; i++)
                                        {
                                            if (dgw.SelectedCells[i].ColumnIndex != mainForm.slotsList.Count + 1)
                                            {
                                                dgw.SelectedCells[i].Value = mainForm.copyCell[0].Value;
                                                dgw.SelectedCells[i].Tag = mainForm.copyCell[0].Tag;
                                            }
                                            else if (mainForm.copyCell[0].ColumnIndex == dgw.ColumnCount - 1)
                                            {
                                                dgw.SelectedCells[i].Value = mainForm.copyCell[0].Value;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // One target cell: copied cells are written downward from
                                        // it, one row per copied cell in row order. A copied
                                        // duration cell is skipped without using a row unless the
                                        // target is the duration column, and rows past the end are
                                        // not written. Example: three copied slot cells pasted at
                                        // row 2 fill rows 2, 3 and 4 of that column.
                                        int rIndex = dgw.SelectedCells[0].RowIndex;
                                        int cIndex = dgw.SelectedCells[0].ColumnIndex;
                                        for (int i = 0; i < mainForm.copyCell.Count(); i++)
                                        {
                                            if (rIndex < dgw.RowCount && cIndex < dgw.ColumnCount)
                                            {
                                                DataGridViewCell targetCell = dgw.Rows[rIndex].Cells[cIndex];
                                                if (mainForm.copyCell[i].ColumnIndex == dgw.ColumnCount - 1 && targetCell.ColumnIndex != mainForm.copyCell[i].ColumnIndex)
                                                {
                                                    continue;
                                                }
                                                if (targetCell.ColumnIndex != mainForm.slotsList.Count + 1)
                                                {
                                                    targetCell.Value = mainForm.copyCell[i].Value;
                                                    targetCell.Tag = mainForm.copyCell[i].Tag;
                                                }
                                                else if (mainForm.copyCell[i].ColumnIndex == dgw.ColumnCount - 1)
                                                {
                                                    targetCell.Value = mainForm.copyCell[i].Value;
                                                }
                                                rIndex++;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                            setFirstRow();
                        }
                        else
                        {
                            // Without a current cell, for example in an empty grid, one row is
                            // added and filled from the copied rows, with 1 in its number cell.
                            if (mainForm.copyRow != null)
                            {
                                int index = dgw.Rows.Add();
                                for (int i = 0; i < mainForm.copyRow.Length; i++)
                                {
                                    for (int z = 0; z < mainForm.slotsList.Count + 2; z++)
                                    {
                                        if (i == 0 && z == 0)
                                        {
                                            dgw.Rows[index].Cells[z].Value = 1;
                                            dgw.Rows[index].Cells[z].Tag = 1;
                                            continue;
                                        }
                                        dgw.Rows[index].Cells[z].Value = mainForm.copyRow[i].Cells[z].Value;
                                        dgw.Rows[index].Cells[z].Tag = mainForm.copyRow[i].Cells[z].Tag;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// True when slotWidth is 1 to 19 times mediaWidth, tested as mediaWidth * i / slotWidth ==
        /// 1. Example: media 960 and slot 1920 match at i = 2; media 1000 and slot 1920 match at no
        /// i. A zero width on either side gives false.
        /// </summary>
        private bool isMultiplied(int mediaWidth, int slotWidth)
        {
            if (mediaWidth == 0 || slotWidth == 0)
            {
                return false;
            }
            for (int i = 1; i < 20; i++)
            {
                if (Convert.ToDouble(mediaWidth) * i / slotWidth == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Places one file from the main JSON. A file still converting, without a duration, or
        /// missing from json_filenames is ignored. Dropped on a slot cell it replaces that cell's
        /// content, with the file's name as value, its key as tag and the default color. Dropped on
        /// the number or duration column or outside the rows, it is added through
        /// add_file_to_playlist and checked against slot 0. The resolution checks only show a
        /// message; the file is placed anyway.
        /// </summary>
        private void addFiles(DataGridView.HitTestInfo hittest, string cellvalue)
        {
            if (mainForm.json_filenames[cellvalue] == null)
            {
                return;
            }
            if ((string)mainForm.json_filenames[cellvalue]["codec"] != "converting" && mainForm.json_filenames[cellvalue]["duration"] != null)
            {
                if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1 && hittest.ColumnIndex != 0 && hittest.ColumnIndex != dgw.Columns.Count - 1)
                {
                    // The check runs when the info resolution setting is on, the file width
                    // differs from the slot width and slotDimension is below 2. Then a slot
                    // without multiTex warns, and one with multiTex warns only when its width is
                    // not 1 to 19 times the file width.
                    if (mainForm.config_Control.infoResolution.Checked && (decimal)(int)mainForm.json_filenames[cellvalue]["width"] != mainForm.slotsList[hittest.ColumnIndex - 1].width && mainForm.slotsList[hittest.ColumnIndex - 1].slotDimension < 2)
                    {
                        if (!mainForm.slotsList[hittest.ColumnIndex - 1].multiTex)
                        {
                            MessageBox.Show("Wrong Content Resolution! Content is " + ((int)mainForm.json_filenames[cellvalue]["width"]).ToString() + " and Slotsize is " + mainForm.slotsList[hittest.ColumnIndex - 1].width.ToString());
                        }
                        else if (!isMultiplied((int)mainForm.json_filenames[cellvalue]["width"], (int)mainForm.slotsList[hittest.ColumnIndex - 1].width))
                        {
                            MessageBox.Show("Wrong Content Resolution! Content is not Devided by Slotwith");
                        }
                    }
                    dgw[hittest.ColumnIndex, hittest.RowIndex].Style.BackColor = Color.FromArgb(124, 134, 134);
                    dgw[hittest.ColumnIndex, hittest.RowIndex].Value = mainForm.json_filenames[cellvalue]["name"];
                    dgw[hittest.ColumnIndex, hittest.RowIndex].Tag = cellvalue;
                    // With dragTreeNode null, dgw_DragOver treats any further drag over the grid
                    // as a row move.
                    mainForm.dragTreeNode = null;
                    return;
                }
                //if column is not match or the selection is on outside of datagridview then add as new row
                if (mainForm.config_Control.infoResolution.Checked && (decimal)(int)mainForm.json_filenames[cellvalue]["width"] != mainForm.slotsList[0].width && mainForm.slotsList[0].slotDimension < 2)
                {
                    if (!mainForm.slotsList[0].multiTex)
                    {
                        MessageBox.Show("Wrong Content Resolution! Content is " + ((int)mainForm.json_filenames[cellvalue]["width"]).ToString() + " and Slotsize is " + mainForm.slotsList[0].width.ToString());
                    }
                    else if (!isMultiplied((int)mainForm.json_filenames[cellvalue]["width"], (int)mainForm.slotsList[0].width))
                    {
                        MessageBox.Show("Wrong Content Resolution! Content is not Devided by Slotwith");
                    }
                }

                mainForm.add_file_to_playlist(cellvalue);
                mainForm.dragTreeNode = null;
            }
        }

        /// <summary>
        /// Handles every drop on the grid. A DataGridViewRow in the data is a row moved inside the
        /// grid, started by dgw_MouseMove; otherwise the item comes from the project tree through
        /// mainForm.dragTreeNode, and dragTreeNodes for a multi-selection, and is placed by its
        /// JSON type. The hit test decides between filling an existing row or cell and appending
        /// through add_file_to_playlist. The drop line is cleared and the grid repainted at the
        /// end.
        /// </summary>
        private void Dgw_DragDrop(object sender, DragEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            DataGridViewRow dr = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
            string cellvalue = null;
            if (mainForm.dragTreeNode != null)
            {
                cellvalue = mainForm.dragTreeNode.Name;
            }
            string[] multiTemp = new string[] { };
            if (mainForm.dragTreeNodes != null)
            {
                multiTemp = new string[mainForm.dragTreeNodes.Length];
                for (int i = 0; i < mainForm.dragTreeNodes.Length; i++)
                {
                    multiTemp[i] = mainForm.dragTreeNodes[i].Name;
                }
            }
            Point clientPoint = dgw.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hittest = dgw.HitTest(clientPoint.X, clientPoint.Y);
            // For a row move the target is adjusted to agree with the line Dgw_CellPainting draws:
            // moving a row up and dropping in a row's lower half targets the row below, moving it
            // down and dropping in the upper half targets the row above. Example: row height 22,
            // target top 100, moving down with the pointer at y 105: 105 <= 111, so the row above
            // becomes the target.
            if (dr != null && hittest != null)
            {
                // A row dropped on itself changes nothing; only the drop line is cleared.
                if (dr.Index == hittest.RowIndex)
                {
                    highRow = -1;
                    dgw.Refresh();
                    return;
                }
                var cellRec = dgw.GetCellDisplayRectangle(hittest.ColumnIndex, hittest.RowIndex, true);
                if (dr.Index > hittest.RowIndex)
                {
                    DataGridView.HitTestInfo ht = dgw.HitTest(clientPoint.X, clientPoint.Y);
                    var htRec = dgw.GetCellDisplayRectangle(ht.ColumnIndex, ht.RowIndex, true);
                    int boundary = htRec.Bottom - (cellRec.Height / 2);
                    if (clientPoint.Y >= boundary)
                    {
                        hittest = dgw.HitTest(clientPoint.X, clientPoint.Y + htRec.Height);
                    }
                }
                else
                {
                    int boundary = cellRec.Top + (cellRec.Height / 2);
                    if (boundary >= clientPoint.Y)
                    {
                        hittest = dgw.HitTest(clientPoint.X, clientPoint.Y - cellRec.Height);
                    }
                }
            }


            // A tree drop; cellvalue is the dragged node's name, a key into the main JSON that
            // getJsonKeyFromMainJson resolves to a typed entry.
            if (cellvalue != null && cellvalue != "")
            {
                jsonKeyValue json = mainForm.getJsonKeyFromMainJson(cellvalue);
                if (json != null)
                {
                    switch (json.type)
                    {
                        // Files are placed from multiTemp, the names of all dragged nodes, each
                        // through addFiles with the same hit test; the highlight is then
                        // recomputed.
                        case JsonKeyType.file:
                            for (int i = 0; i < multiTemp.Length; i++)
                            {
                                addFiles(hittest, multiTemp[i]);
                            }
                            dgw_CellClick(dgw, null);
                            break;
                        // A web item dropped on a cell sets that cell and puts the default picture
                        // time into the row's duration; dropped outside the rows it is appended
                        // and the player's jump list is refilled from the grid.
                        case JsonKeyType.web:
                            //Check if you move this cell in the dataview or if a new cell should be drag in the current selected playlist
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = mainForm.config_Control.getDefaultTimePictures();
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Value = (string)json.json["name"];
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Tag = cellvalue;
                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int z = 0; z < dgw.RowCount; z++)
                                        {
                                            if (dgw.Rows[z].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-" + dgw.Rows[z].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        // A composition needs a duration. On a row it fills every slot cell with
                        // the composition's name, taking tags from its files array by slot index
                        // and an empty string where the array is shorter. The duration is written
                        // as TimeSpan or seconds to match the display mode.
                        case JsonKeyType.composition:
                            if (json.json["duration"] == null)
                            {
                                break;
                            }
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                JArray jarr = (JArray)json.json["files"];
                                for (int i = 0; i < mainForm.slotsList.Count; i++)
                                {
                                    if (i > jarr.Count() - 1 || jarr.Count() == 0)
                                    {
                                        //Its an empty array if this play is an composition
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Value = json.json["name"];
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Tag = "";
                                    }
                                    else
                                    {
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Value = json.json["name"];
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Tag = jarr[i];
                                    }
                                }
                                if (mainForm.config_Control.durationShow.Checked)
                                {
                                    dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json.json["duration"]));
                                }
                                else
                                {
                                    dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = (int)json.json["duration"];
                                }

                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int z = 0; z < dgw.RowCount; z++)
                                        {
                                            if (dgw.Rows[z].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-" + dgw.Rows[z].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        // A live input keeps its key as display value and gets a tag prefixed with
                        // liveinput|, the prefix findToolStripMenuItem_Click removes before
                        // searching the tree.
                        case JsonKeyType.live:
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = mainForm.config_Control.getDefaultTimePictures();
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Value = cellvalue;
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Tag = "liveinput|" + cellvalue;
                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int z = 0; z < dgw.RowCount; z++)
                                        {
                                            if (dgw.Rows[z].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-" + dgw.Rows[z].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        // Only the hit cell is set, with the item's name and key; the row's
                        // duration is left unchanged.
                        case JsonKeyType.subComp:
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Value = json.json["name"].ToString();
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Tag = cellvalue;
                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int z = 0; z < dgw.RowCount; z++)
                                        {
                                            if (dgw.Rows[z].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-" + dgw.Rows[z].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        // A text item needs a duration and fills the row the same way as a
                        // composition.
                        case JsonKeyType.text:
                            if (json.json["duration"] == null)
                            {
                                break;
                            }
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                JArray jarr = (JArray)json.json["files"];
                                for (int i = 0; i < mainForm.slotsList.Count; i++)
                                {
                                    if (i > jarr.Count() - 1 || jarr.Count() == 0)
                                    {
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Value = json.json["name"];
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Tag = "";
                                    }
                                    else
                                    {
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Value = json.json["name"];
                                        dgw.Rows[hittest.RowIndex].Cells[i + 1].Tag = jarr[i];
                                    }
                                }
                                if (mainForm.config_Control.durationShow.Checked)
                                {
                                    dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json.json["duration"]));
                                }
                                else
                                {
                                    dgw.Rows[hittest.RowIndex].Cells[dgw.Columns.Count - 1].Value = (int)json.json["duration"];
                                }
                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int z = 0; z < dgw.RowCount; z++)
                                        {
                                            if (dgw.Rows[z].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-" + dgw.Rows[z].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[z].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        // A multi item needs a duration and sets only the hit cell; when appended,
                        // the jump list is not refilled here.
                        case JsonKeyType.multi:
                            if (json.json["duration"] == null)
                            {
                                break;
                            }
                            if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                            {
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Value = json.json["name"];
                                dgw.Rows[hittest.RowIndex].Cells[hittest.ColumnIndex].Tag = cellvalue;
                                mainForm.dragTreeNode = null;
                            }
                            else
                            {
                                mainForm.add_file_to_playlist(cellvalue);
                                mainForm.dragTreeNode = null;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (mainForm.dragTreeNode.Tag != null)
                {
                    // A file folder dropped on a cell fills that column downward with its file
                    // children, the children with a null Tag, one row each; dropped outside the
                    // rows, each file goes through addFiles.
                    if (mainForm.dragTreeNode.Tag.ToString() == "folder")
                    {
                        TreeNodeCollection tnc = mainForm.dragTreeNode.Nodes;
                        if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                        {
                            int rowOfset = 0;
                            for (int i = 0; i < tnc.Count; i++)
                            {
                                if (tnc[i].Tag == null)
                                {
                                    if (hittest.RowIndex + rowOfset >= dgw.Rows.Count)
                                    {
                                        highRow = -1;
                                        dgw.Refresh();
                                        // Running out of rows ends the whole drop after clearing
                                        // the drop line; remaining children are not placed.
                                        return;
                                    }
                                    dgw.Rows[hittest.RowIndex + rowOfset].Cells[hittest.ColumnIndex].Value = mainForm.json_filenames[tnc[i].Name]["name"];
                                    dgw.Rows[hittest.RowIndex + rowOfset].Cells[hittest.ColumnIndex].Tag = tnc[i].Name;
                                    rowOfset++;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < tnc.Count; i++)
                            {
                                if (tnc[i].Tag == null)
                                {
                                    addFiles(hittest, tnc[i].Name);
                                }
                            }
                        }
                    }
                    else if (mainForm.dragTreeNode.Tag.ToString() == "folder-Comp")
                    {
                        // Each child's Text is a key in json_compositions. Dropped on a cell, the
                        // rows from the hit row downward get one composition each, filled like a
                        // single composition drop; children past the last row are skipped. The
                        // duration is written as whole seconds whatever the display mode.
                        TreeNodeCollection tnc = mainForm.dragTreeNode.Nodes;
                        if (hittest.ColumnIndex != -1 && hittest.RowIndex != -1)
                        {
                            int rowOfset = 0;
                            for (int i = 0; i < tnc.Count; i++)
                            {
                                cellvalue = tnc[i].Text.ToString();
                                JArray jarr = (JArray)mainForm.json_compositions[cellvalue]["files"];
                                if (hittest.RowIndex + rowOfset < dgw.Rows.Count)
                                {
                                    for (int y = 0; y < mainForm.slotsList.Count; y++)
                                    {
                                        if (y > jarr.Count() - 1 || jarr.Count() == 0)
                                        {
                                            dgw.Rows[hittest.RowIndex + rowOfset].Cells[y + 1].Value = mainForm.json_compositions[cellvalue]["name"];
                                            dgw.Rows[hittest.RowIndex + rowOfset].Cells[y + 1].Tag = "";
                                        }
                                        else
                                        {
                                            dgw.Rows[hittest.RowIndex + rowOfset].Cells[y + 1].Value = mainForm.json_compositions[cellvalue]["name"];
                                            dgw.Rows[hittest.RowIndex + rowOfset].Cells[y + 1].Tag = jarr[y];
                                        }
                                    }
                                    dgw.Rows[hittest.RowIndex + rowOfset].Cells[dgw.Columns.Count - 1].Value = (int)mainForm.json_compositions[cellvalue]["duration"];
                                    rowOfset++;
                                }
                            }
                        }
                        else
                        {
                            // Dropped outside the rows, each composition of the folder is appended
                            // through add_file_to_playlist.
                            for (int i = 0; i < tnc.Count; i++)
                            {
                                cellvalue = tnc[i].Text.ToString();
                                if (mainForm.add_file_to_playlist(cellvalue))
                                {
                                    for (int z = 0; z < mainForm.slotsList.Count; z++)
                                    {
                                        mainForm.player1.jumb_cb.Items.Clear();
                                        for (int y = 0; y < dgw.RowCount; y++)
                                        {
                                            if (dgw.Rows[y].Cells[1].Value != null)
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[y].Cells[0].Value.ToString() + ".-" + dgw.Rows[y].Cells[1].Value.ToString());
                                            }
                                            else
                                            {
                                                mainForm.player1.jumb_cb.Items.Add(dgw.Rows[y].Cells[0].Value.ToString() + ".-");
                                            }
                                        }
                                    }
                                }
                                mainForm.dragTreeNode = null;
                            }
                        }
                    }
                }
            }
            // The move happens only when the drag began in this grid, as recorded in dgw_name_move
            // by dgw_MouseDown, and the effect is Move. The source row is removed first, then the
            // same row object is inserted at the hit row, or at the end when the drop lay below
            // the rows.
            if (dr != null)
            {
                if (dgw.Name == mainForm.dgw_name_move)
                {
                    if (e.Effect == DragDropEffects.Move)
                    {
                        // Removal fires Dgw_RowsRemoved and insertion Dgw_RowsAdded, whose cursor
                        // shifts keep the play cursors on their entries.
                        dgw.Rows.RemoveAt(IndexFromMouseDown.RowIndex);
                        if (hittest.RowIndex >= 0)
                        {
                            dgw.Rows.Insert(hittest.RowIndex, dr);
                        }
                        else
                        {
                            dgw.Rows.Insert(dgw.Rows.Count, dr);
                        }
                        setFirstRow();
                    }
                    // When this tab is the one playing, the player's jump list is rebuilt in the
                    // new row order.
                    if ((dgw.Parent.Parent as TabPage).Text == mainForm.player1.playlist_play_now_label.Text)
                    {
                        JArray jarray_names = new JArray();
                        JArray jarray_duration = new JArray();
                        mainForm.player1.jumb_cb.Items.Clear();
                        for (int x = 0; x < mainForm.slotsList.Count; x++)
                        {
                            JArray jarray_names_slots = new JArray();
                            JArray jarray_duration_slots = new JArray();
                            for (int y = 0; y < dgw.RowCount; y++)
                            {
                                if (x == 0)
                                {
                                    if (dgw.Rows[y].Cells[x + 1].Value != null)
                                    {
                                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[y].Cells[0].Value.ToString() + ".-" + dgw.Rows[y].Cells[1].Value.ToString());
                                    }
                                    else
                                    {
                                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[y].Cells[0].Value.ToString() + ".-");
                                    }
                                }
                                if (dgw.Rows[y].Cells[x + 1].Value != null && dgw.Rows[y].Cells[x + 1].Tag != null)
                                {
                                    jarray_names_slots.Add(dgw.Rows[y].Cells[x + 1].Tag.ToString());
                                }
                                else
                                {
                                    jarray_names_slots.Add("");
                                }
                                // Durations are read as seconds in either display mode, parsed
                                // from TimeSpan text in time mode and converted as numbers
                                // otherwise.
                                jarray_duration_slots.Add(mainForm.config_Control.durationShow.Checked ? TimeSpan.Parse(dgw.Rows[y].Cells[mainForm.slotsList.Count + 1].Value.ToString()).TotalSeconds : Convert.ToDouble(dgw.Rows[y].Cells[mainForm.slotsList.Count + 1].Value));
                            }
                            jarray_names.Add(jarray_names_slots);
                            jarray_duration.Add(jarray_duration_slots);
                        }
                    }
                }
            }
            highRow = -1;
            dgw.Refresh();
        }

        /// <summary>
        /// Refuses files dragged in from outside the application and dragged tab pages, and accepts
        /// everything else with the source's allowed effect. The audio file box uses this handler
        /// as well.
        /// </summary>
        private void Dgw_DragEnter(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            if (formats.Length > 0)
            {
                string[] DroppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (DroppedFiles != null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if (formats[0] == "System.Windows.Forms.TabPage")
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Validates an edit of the duration column and stores it in the current display form;
        /// rejected text brings back the value Dgw_CellBeginEdit saved. The text may be s, m:s or
        /// h:m:s, for example "1:30", which becomes 00:01:30 in time mode or 90 seconds otherwise,
        /// while "1:x" is rejected. An edit in any other column makes the cell read-only again and
        /// tags it Playlist| plus its text.
        /// </summary>
        private void Dgw_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            if (e.ColumnIndex == dgw.Columns.Count - 1)
            {
                if (dgw[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    // At most eight digits a part, so that no part overflows Int32 nor a sum TimeSpan.
                    Regex regex = new Regex(@"^[0-9]{1,8}$");
                    // Splitting on colons always yields at least one part, each of which is
                    // checked below.
                    string[] splitter = dgw[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':');
                    if (splitter.Length > 0)
                    {
                        for (int i = 0; i < splitter.Length; i++)
                        {
                            if (!regex.IsMatch(splitter[i]))
                            {
                                dgw[e.ColumnIndex, e.RowIndex].Value = mainForm.last_cell_value;
                                return;
                            }
                        }
                        if (mainForm.config_Control.durationShow.Checked)
                        {
                            if (splitter.Length == 1)
                            {
                                // A single part is seconds, so "75" becomes 00:01:15.
                                dgw[e.ColumnIndex, e.RowIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(splitter[0]));
                            }
                            else if (splitter.Length == 2)
                            {
                                dgw[e.ColumnIndex, e.RowIndex].Value = new TimeSpan(0, Convert.ToInt32(splitter[0]), Convert.ToInt32(splitter[1]));
                            }
                            else if (splitter.Length == 3)
                            {
                                dgw[e.ColumnIndex, e.RowIndex].Value = new TimeSpan(Convert.ToInt32(splitter[0]), Convert.ToInt32(splitter[1]), Convert.ToInt32(splitter[2]));
                            }
                            else
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                                return;
                            }
                        }
                        else
                        {
                            if (splitter.Length == 1)
                            {
                                // Seconds mode stores the total seconds as a double, so "2:05" is
                                // saved as 125.
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(splitter[0])).TotalSeconds;
                            }
                            else if (splitter.Length == 2)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, Convert.ToInt32(splitter[0]), Convert.ToInt32(splitter[1])).TotalSeconds;
                            }
                            else if (splitter.Length == 3)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(Convert.ToInt32(splitter[0]), Convert.ToInt32(splitter[1]), Convert.ToInt32(splitter[2])).TotalSeconds;
                            }
                            else
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The whole text is checked as one number with the same digit rule.
                        if (!regex.IsMatch(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                            return;
                        }
                        if (mainForm.config_Control.durationShow.Checked)
                        {
                            dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = TimeSpan.FromSeconds(Convert.ToInt32(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                        }
                    }
                }
                else
                {
                    dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                    return;
                }
            }
            else
            {
                // The cell is locked again after the edit and tagged as typed playlist text with
                // the Playlist| prefix.
                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Playlist|" + dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
            }
            timeChanged(dgw, e.RowIndex, e.ColumnIndex);
        }

        private void timeChanged(DataGridView dgw, int rowIndex, int columnIndex)
        {
        }

        /// <summary>
        /// Saves the cell's text in the main form before editing, so Dgw_CellEndEdit can put it
        /// back when the new text is rejected.
        /// </summary>
        private void Dgw_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            mainForm.last_cell_value = dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }

        /// <summary>
        /// Keeps the start offset's maximum equal to the row count, and at least 1, its minimum. A
        /// row added at or above a cursor moves that cursor down one so it stays on the same entry.
        /// Example: playing row 3 and a row inserted at 2 give playing row 4.
        /// </summary>
        private void Dgw_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            if (dgw.RowCount > 0)
            {
                startOffset.Maximum = dgw.RowCount;
            }
            else
            {
                startOffset.Maximum = 1;
            }
            if (e.RowIndex <= lastPlayedRow)
            {
                lastPlayedRow++;
                lastColoredRow++;
            }
            if (e.RowIndex <= lastPlayedRowEvent)
            {
                lastPlayedRowEvent++;
            }
        }

        /// <summary>
        /// Converts every duration cell when the display mode changes, seconds to TimeSpan or
        /// TimeSpan text to seconds. CellValueChanged is detached meanwhile so each write does not
        /// recompute the total; setFirstRow recomputes once at the end before the handler is
        /// attached again.
        /// </summary>
        public void setTime(bool hms)
        {
            dgw.CellValueChanged -= Dgw_CellValueChanged;
            if (hms)
            {
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    // Convert.ToInt32 rounds a fractional value, so seconds such as 12.5 become a
                    // whole-second TimeSpan.
                    this.dgw.Rows[i].Cells[this.dgw.ColumnCount - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(this.dgw.Rows[i].Cells[this.dgw.ColumnCount - 1].Value));
                }
            }
            else
            {
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    this.dgw.Rows[i].Cells[this.dgw.ColumnCount - 1].Value = TimeSpan.Parse(this.dgw.Rows[i].Cells[this.dgw.ColumnCount - 1].Value.ToString()).TotalSeconds;
                }
            }
            setFirstRow();
            dgw.CellValueChanged += Dgw_CellValueChanged;
        }

        /// <summary>
        /// Rewrites the first column in the layout chosen in the settings, whose text also becomes
        /// the header and sets the column width, and recomputes the duration label. In the layouts
        /// that show a start time, timeValue accumulates the seconds of the rows before, so each
        /// row shows when it starts. Example: durations 10 and 20 in "Nr - Time" give "1-00:00:00"
        /// and "2-00:00:10", and the label ends at 00:00:30.
        /// </summary>
        public void setFirstRow()
        {
            int rowcount = dgw.Rows.Count;
            long timeValue = 0;
            DataGridViewColumn column = dgw.Columns[0];
            column.HeaderText = mainForm.config_Control.firstCloumn.Text;
            if (column.HeaderText == "Nr - Time - Duration")
            {
                column.Width = 140;
            }
            else if (column.HeaderText == "Nr - Duration")
            {
                column.Width = 100;
            }
            else
            {
                column.Width = 80;
            }
            // Parses duration text to whole seconds. Text that is not already a TimeSpan is read
            // as seconds by prefixing "0:0:", so "45" becomes 00:00:45. Text that does not parse
            // counts 0.
            Func<string, bool, long> getSeconds = (str, isTimeSpan) =>
            {
                long ticks;
                if (!isTimeSpan)
                {
                    str = "0:0:" + str;
                }
                if (TimeSpan.TryParse(str, out TimeSpan ts))
                {
                    ticks = (long)ts.TotalSeconds;
                }
                else
                {
                    ticks = 0;
                }
                return ticks;
            };
            // Reads whole-number text as seconds; text such as "12.5" or a TimeSpan does not parse
            // and counts 0.
            Func<string, long> getTicks = (str) =>
            {
                long ticks;
                if (!long.TryParse(str, out ticks))
                {
                    return 0;
                }
                return ticks;
            };
            for (int i = 0; i < rowcount; i++)
            {
                DataGridViewRow row = dgw.Rows[i];
                DataGridViewCell indexCell = row.Cells[0];
                DataGridViewCell durationCell = row.Cells[dgw.Columns.Count - 1];
                // A row without a duration gets its number only and adds no time.
                if (durationCell.Value == null)
                {
                    indexCell.Value = i + 1;
                    continue;
                }

                string timeString = durationCell.Value.ToString();
                switch (column.HeaderText)
                {
                    case "Nr - Time":
                        indexCell.Value = (i + 1).ToString() + "-" + TimeSpan.FromSeconds(timeValue).ToString();
                        // This layout chooses the parse by the cell's runtime type before looking
                        // at the display mode, so a TimeSpan cell is read as time and a double
                        // cell as seconds in either mode.
                        if (durationCell.Value.GetType().ToString() == "System.TimeSpan")
                        {
                            timeValue += getSeconds(timeString, true);
                        }
                        else if (durationCell.Value.GetType().ToString() == "System.Double")
                        {
                            timeValue += getTicks(timeString);
                        }
                        else if (mainForm.config_Control.durationShow.Checked)
                        {
                            timeValue += getTicks(timeString);
                        }
                        else
                        {
                            timeValue += getSeconds(timeString, false);
                        }
                        break;
                    // Plain numbering, one-based; the total stays at the value reached so far.
                    case "Nr":
                        indexCell.Value = (i + 1);
                        break;
                    case "Time":
                        indexCell.Value = TimeSpan.FromSeconds(timeValue);
                        if (mainForm.config_Control.durationShow.Checked)
                        {
                            timeValue += getSeconds(timeString, true);
                        }
                        else
                        {
                            timeValue += getTicks(timeString);
                        }
                        break;
                    case "Nr - Duration":
                        // Shows the number and the duration as stored, in whichever form the
                        // display mode gave it.
                        indexCell.Value = (i + 1).ToString() + " - " + durationCell.Value.ToString();
                        break;
                    case "Nr - Time - Duration":
                        indexCell.Value = (i + 1).ToString() + "-" + TimeSpan.FromSeconds(timeValue).ToString() + " - " + durationCell.Value.ToString();
                        if (mainForm.config_Control.durationShow.Checked)
                        {
                            timeValue += getSeconds(timeString, true);
                        }
                        else
                        {
                            timeValue += getTicks(timeString);
                        }
                        break;
                    case "Duration":
                        indexCell.Value = durationCell.Value.ToString();
                        break;
                    default:
                        indexCell.Value = (i + 1);
                        break;
                }
            }
            // When called off the UI thread, the label write is posted to the label's thread with
            // BeginInvoke.
            if (this.playlist_duration.InvokeRequired)
            {
                this.playlist_duration.BeginInvoke((Action)delegate ()
                {
                    this.playlist_duration.Text = TimeSpan.FromSeconds((double)timeValue).ToString();
                });
            }
            else
            {
                this.playlist_duration.Text = TimeSpan.FromSeconds((double)timeValue).ToString();
            }
        }

        /// <summary>
        /// Mirrors Dgw_RowsAdded for removals: refills the jump list when this tab is playing,
        /// limits the start offset and its maximum to the new row count, moves a cursor up one when
        /// the removed row was at or above it, and renumbers. Example: playing row 5 and row 2
        /// removed give playing row 4.
        /// </summary>
        private void Dgw_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            // Mono's grid also removes its rows while it is disposed, off its tab page.
            if (dgw == null || !(dgw.Parent?.Parent is TabPage))
            {
                return;
            }
            if ((dgw.Parent.Parent as TabPage).Text == mainForm.player1.playlist_play_now_label.Text)
            {
                mainForm.player1.jumb_cb.Items.Clear();
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    if (dgw.Rows[i].Cells[1].Value != null)
                    {
                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[i].Cells[0].Value.ToString() + ".-" + dgw.Rows[i].Cells[1].Value.ToString());
                    }
                    else
                    {
                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[i].Cells[0].Value.ToString() + ".-");
                    }
                }
            }
            // With an empty grid the maximum falls back to 1, the designer's minimum for the
            // offset.
            if (startOffset.Value > dgw.RowCount && dgw.RowCount > 0)
            {
                startOffset.Value = dgw.RowCount;
            }
            if (dgw.RowCount > 0)
            {
                startOffset.Maximum = dgw.RowCount;
            }
            else
            {
                startOffset.Maximum = 1;
            }
            if (e.RowIndex <= lastPlayedRow)
            {
                lastPlayedRow--;
                lastColoredRow--;
            }
            if (e.RowIndex <= lastPlayedRowEvent)
            {
                lastPlayedRowEvent--;
            }

            setFirstRow();
        }

        /// <summary>
        /// Key down on the grid. Ctrl+C and Ctrl+V run the copy and paste menu items, Ctrl+Z undoes
        /// the last pasteToSame, Ctrl+Shift+V pastes the first copied cell into every grayed cell,
        /// and Ctrl+Shift+X appends copies of the copied rows at the end. Delete empties the
        /// selected slot cells, and Shift alone arms shiftActive for the next click.
        /// </summary>
        private void shortkeys(object sender, KeyEventArgs e)
        {
            shiftActive = false;
            if (dgw == null)
            {
                return;
            }
            // Focus returns false when the grid cannot take focus; keys are ignored then.
            if (!dgw.Focus())
            {
                return;
            }
            if (e.Control)
            {
                if (e.Shift)
                {
                    if (e.KeyCode == Keys.V)
                    {
                        pasteToSame();
                    }
                    if (e.KeyCode == Keys.X)
                    {
                        if (dgw != null)
                        {
                            if (dgw.CurrentCell != null)
                            {
                                if (mainForm.copyRow != null)
                                {
                                    for (int i = 0; i < mainForm.copyRow.Length; i++)
                                    {
                                        // Each copied row becomes a new row at the end with the
                                        // same number, slot and duration cells; setFirstRow then
                                        // renumbers the whole grid.
                                        int tempRow = dgw.Rows.Add();
                                        for (int z = 0; z < mainForm.slotsList.Count + 2; z++)
                                        {
                                            dgw.Rows[tempRow].Cells[z].Value = mainForm.copyRow[i].Cells[z].Value;
                                            dgw.Rows[tempRow].Cells[z].Tag = mainForm.copyRow[i].Cells[z].Tag;
                                        }
                                    }
                                    setFirstRow();
                                }

                            }
                        }
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.C)
                    {
                        this.copyToolStripMenuItem.PerformClick();
                    }
                    if (e.KeyCode == Keys.V)
                    {
                        this.pasteToolStripMenuItem.PerformClick();
                    }
                    if (e.KeyCode == Keys.Z)
                    {
                        paste_undo();
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                    {
                        // Number and duration cells are left alone; slot cells lose their content
                        // and any red or gray marking.
                        if (dgw.SelectedCells[i].ColumnIndex != 0 && dgw.SelectedCells[i].ColumnIndex != dgw.Columns.Count - 1)
                        {
                            dgw.SelectedCells[i].Style.BackColor = Color.FromArgb(124, 134, 134);
                            dgw.SelectedCells[i].Value = "";
                            dgw.SelectedCells[i].Tag = "";
                        }
                    }
                }
                else if (e.Shift)
                {
                    shiftActive = true;
                }
            }
        }

        /// <summary>
        /// Reverts pasteToSame: every light gray slot cell gets the one tag stored in
        /// paste_undo_string, with its name from json_filenames, or an empty value when that tag is
        /// empty. Any exception, such as a key missing from json_filenames, ends the undo without a
        /// message.
        /// </summary>
        private void paste_undo()
        {
            try
            {
                if (dgw != null)
                {
                    if (dgw.CurrentCell != null)
                    {
                        if (mainForm.copyCell != null)
                        {
                            if (mainForm.paste_undo_string != null)
                            {
                                for (int rows = 0; rows < dgw.RowCount; rows++)
                                {
                                    for (int cols = 1; cols <= mainForm.slotsList.Count; cols++)
                                    {
                                        if (dgw.Rows[rows].Cells[cols].Style.BackColor == Color.LightGray)
                                        {
                                            if (mainForm.paste_undo_string != "")
                                            {
                                                dgw.Rows[rows].Cells[cols].Value = mainForm.json_filenames[mainForm.paste_undo_string]["name"];
                                            }
                                            else
                                            {
                                                dgw.Rows[rows].Cells[cols].Value = "";
                                            }
                                            dgw.Rows[rows].Cells[cols].Tag = mainForm.paste_undo_string;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the first copied cell's value and tag into every slot cell that dgw_CellClick
        /// left light gray. Before each write the cell's old tag goes into paste_undo_string, so
        /// afterwards it holds the tag of the last gray cell in row, then column order.
        /// </summary>
        private void pasteToSame()
        {
            try
            {
                if (dgw != null)
                {
                    if (dgw.CurrentCell != null)
                    {
                        if (mainForm.copyCell != null)
                        {
                            if (mainForm.copyCell.Count() > 0)
                            {
                                for (int rows = 0; rows < dgw.RowCount; rows++)
                                {
                                    for (int cols = 1; cols <= mainForm.slotsList.Count; cols++)
                                    {
                                        if (dgw.Rows[rows].Cells[cols].Style.BackColor == Color.LightGray)
                                        {
                                            mainForm.paste_undo_string = dgw.Rows[rows].Cells[cols].Tag.ToString();
                                            dgw.Rows[rows].Cells[cols].Value = mainForm.copyCell[0].Value;
                                            dgw.Rows[rows].Cells[cols].Tag = mainForm.copyCell[0].Tag;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts a row drag when the left button is held after a press in the number column and
        /// the pointer has left the drag box. The dragged data is the row object, which
        /// Dgw_DragDrop reads back as a DataGridViewRow; DoDragDrop returns only when the drop is
        /// over.
        /// </summary>
        private void dgw_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            if (IndexFromMouseDown != null)
            {
                if (IndexFromMouseDown.RowIndex >= 0 && IndexFromMouseDown.ColumnIndex >= 0)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left && IndexFromMouseDown.ColumnIndex == 0)
                    {
                        if (dragBoxFromMouseDown != Rectangle.Empty &&
                            !dragBoxFromMouseDown.Contains(e.X, e.Y))
                        {
                            DragDropEffects dropEffect = dgw.DoDragDrop(dgw.Rows[IndexFromMouseDown.RowIndex], DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the hit test and the grid name for a later row move and selects what was pressed:
        /// the whole row for the number column, the single cell otherwise. With shiftActive it
        /// extends the selection instead, from the first selected row to the row above the pressed
        /// one; first selected row 2 and a press on row 6 select rows 2 to 5.
        /// </summary>
        private void dgw_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView dgw = sender as DataGridView;
                IndexFromMouseDown = dgw.HitTest(e.X, e.Y);
                //Shift - Select
                if (shiftActive && dgw.SelectedRows.Count > 0)
                {
                    int indexEnd = IndexFromMouseDown.RowIndex;
                    int indexStart = dgw.SelectedRows[0].Index;
                    for (int i = indexStart; i < indexEnd; i++)
                    {
                        dgw.Rows[i].Selected = true;
                    }
                    shiftActive = false;
                    return;
                }

                // Dgw_DragDrop compares this name so that rows are moved only within the grid they
                // were dragged from.
                mainForm.dgw_name_move = dgw.Name;
                if (IndexFromMouseDown.RowIndex != -1)
                {
                    dgw.ClearSelection();
                    if (IndexFromMouseDown.ColumnIndex == 0)
                    {
                        DataGridViewRow row = dgw.Rows[IndexFromMouseDown.RowIndex];
                        row.Selected = true;
                        // Mono's grid selects the clicked cell alone after this event.
                        dgw.BeginInvoke(new Action(() => row.Selected = true));
                    }
                    else
                    {
                        dgw.Rows[IndexFromMouseDown.RowIndex].Cells[IndexFromMouseDown.ColumnIndex].Selected = true;
                    }
                    // Mono's grid never shows a column's menu, so a right click on a cell shows it here.
                    if (e.Button == MouseButtons.Right && Type.GetType("Mono.Runtime") != null)
                    {
                        dgw.Columns[IndexFromMouseDown.ColumnIndex].ContextMenuStrip?.Show(dgw, e.Location);
                    }
                    // Remember the point where the mouse down occurred.
                    // The DragSize indicates the size that the mouse can move
                    // before a drag event should be started.                
                    if (IndexFromMouseDown.ColumnIndex == 0)
                    {
                        Size dragSize = SystemInformation.DragSize;

                        // Create a rectangle using the DragSize, with the mouse position being
                        // at the center of the rectangle.
                        dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                    }
                }
                else
                {
                    // Reset the rectangle if the mouse is not over a row.
                    dragBoxFromMouseDown = Rectangle.Empty;
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        private void Dgw_MouseEnter(object sender, EventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            // Tells the main form, by grid name, which grid the pointer is over.
            mainForm.mouse_enter_dgw = dgw.Name;
        }

        /// <summary>
        /// Appends an empty entry: each slot cell gets an empty value and tag, and the duration the
        /// default picture time in the current display form. The first row of an empty grid is also
        /// selected. The jump list is refilled when this tab is playing, and setFirstRow renumbers
        /// the first column.
        /// </summary>
        private void Add_slot_Click(object sender, EventArgs e)
        {
            int tempRow = dgw.Rows.Add();
            // A provisional number equal to the new row count; setFirstRow below rewrites it for
            // the chosen layout.
            dgw.Rows[tempRow].Cells[0].Value = dgw.RowCount;
            if (dgw.RowCount == 1)
            {
                dgw.Rows[0].Selected = true;
            }

            for (int i = 0; i < mainForm.slotsList.Count; i++)
            {
                dgw.Rows[tempRow].Cells[i + 1].Value = "";
                dgw.Rows[tempRow].Cells[i + 1].Tag = "";
            }
            if (mainForm.config_Control.durationShow.Checked)
            {
                dgw.Rows[tempRow].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds((double)mainForm.config_Control.defaultTimePictures.Value);
            }
            else
            {
                dgw.Rows[tempRow].Cells[dgw.Columns.Count - 1].Value = mainForm.config_Control.defaultTimePictures.Value;
            }
            // The jump list is built from the number cells, so it shows the provisional number
            // before setFirstRow runs.
            if ((dgw.Parent.Parent as TabPage).Text == mainForm.player1.playlist_play_now_label.Text)
            {
                mainForm.player1.jumb_cb.Items.Clear();
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    if (dgw.Rows[i].Cells[1].Value != null)
                    {
                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[i].Cells[0].Value.ToString() + ".-" + dgw.Rows[i].Cells[1].Value.ToString());
                    }
                    else
                    {
                        mainForm.player1.jumb_cb.Items.Add(dgw.Rows[i].Cells[0].Value.ToString() + ".-");
                    }
                }
            }

            setFirstRow();
        }

        /// <summary>
        /// Inserts an empty entry below the current row, filled like Add_slot_Click, and renumbers
        /// all rows as text. dgw.Tag works as a counter raised by one per insert. Without a current
        /// cell, for example in an empty grid, it appends instead.
        /// </summary>
        private void Insert_slot_Click(object sender, EventArgs e)
        {
            try
            {
                long tempROW = Convert.ToInt64(dgw.Tag);

                if (dgw.CurrentCell != null)
                {

                    DataGridViewRow row = new DataGridViewRow();
                    dgw.Rows.Insert(dgw.CurrentCell.RowIndex + 1, row);

                    for (int i = 0; i < mainForm.slotsList.Count; i++)
                    {
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[i + 1].Value = "";
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[i + 1].Tag = "";
                    }
                    if (mainForm.config_Control.durationShow.Checked)
                    {
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds((double)mainForm.config_Control.defaultTimePictures.Value);
                    }
                    else
                    {
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[dgw.Columns.Count - 1].Value = mainForm.config_Control.defaultTimePictures.Value;
                    }
                    dgw.Tag = tempROW + 1;
                    for (int i = 0; i < dgw.RowCount; i++)
                    {
                        dgw.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    // The jump list and the first-column layout are refreshed here only when this
                    // tab is the one playing.
                    if ((dgw.Parent.Parent as TabPage).Text == mainForm.player1.playlist_play_now_label.Text)
                    {
                        mainForm.player1.jumb_cb.Items.Clear();
                        mainForm.player1.jumb_cb.Items.AddRange(getJumpNames());
                        setFirstRow();
                    }
                }
                else
                {
                    Add_slot_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Removes the row of the first selected cell, selects the whole row of the cell selected
        /// after the removal, and recomputes the totals. Errors, for example with no selected cell,
        /// are written to the debugger box.
        /// </summary>
        private void Remove_slot_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgw.RowCount > 0)
                {
                    dgw.Rows.RemoveAt(dgw.SelectedCells[0].RowIndex);
                }
                if (dgw.SelectedCells.Count > 0)
                {
                    dgw.Rows[dgw.SelectedCells[0].RowIndex].Selected = true;
                }
                setDurationTime(dgw);
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Selects the project tree node whose name equals the selected cell's tag, with a
        /// liveinput| prefix removed. Top-level nodes named Composition are not searched. For each
        /// collected node the loop checks the node and then its ancestors up to a node named
        /// Project, and stops at the first match.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                if (dgw.SelectedCells[0].Tag == null)
                {
                    return;
                }
                var tag = dgw.SelectedCells[0].Tag.ToString();
                if (tag.StartsWith("liveinput|"))
                {
                    tag = tag.Replace("liveinput|", "");
                }
                TreeView myTreeView = mainForm.treeControl.treeView1;
                List<TreeNode> allNodes = new List<TreeNode>();

                for (int x = 0; x < myTreeView.Nodes.Count; x++)
                {
                    if (myTreeView.Nodes[x].Name == "Composition")
                    {
                        continue;
                    }
                    mainForm.AddChildren(allNodes, myTreeView.Nodes[x]);
                }

                for (int i = 0; i < allNodes.Count; i++)
                {
                    TreeNode node = allNodes[i];

                    // z is set back to 0 after each step to a parent so the walk continues; z = 2
                    // ends it at the Project node, and a node without a parent is checked twice
                    // before the loop ends.
                    for (int z = 0; z < 2; z++)
                    {
                        if (node != null)
                        {
                            if (node.Name != "Project")
                            {
                                if (node.Name == tag)
                                {
                                    myTreeView.Select();
                                    myTreeView.SelectedNode = node;
                                    return;
                                }
                                if (node.Parent != null)
                                {
                                    node = node.Parent;
                                    z = 0;
                                }
                            }
                            else
                            {
                                z = 2;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While the default fade time is used, the fade time box is disabled and the read-only
        /// Global box, placed over it, is shown instead.
        /// </summary>
        private void defaultFadeTime_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultFadeTime.Checked)
            {
                fadeTime.Enabled = false;
                this.global_lb.Visible = true;
                return;
            }
            fadeTime.Enabled = true;
            this.global_lb.Visible = false;
        }

        /// <summary>
        /// Saves the first selected row as a composition: the slot tags in slot order and the
        /// duration cell converted to an int go to the tree control, which returns the new
        /// composition key or null. On success each slot cell shows the key and takes its tag from
        /// the composition's files at its slot index, or an empty string.
        /// </summary>
        private void btn_addcomp_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedRows != null)
            {
                if (dgw.SelectedRows.Count > 0)
                {
                    string[] files = new string[mainForm.slotsList.Count];
                    for (int i = 0; i < files.Length; i++)
                    {
                        files[i] = dgw.SelectedRows[0].Cells[i + 1].Tag.ToString();
                    }
                    string key = mainForm.treeControl.addCompositionFromPlaylist(files, Convert.ToInt32(dgw.SelectedRows[0].Cells[mainForm.slotsList.Count + 1].Value));
                    if (key == null)
                    {
                        mainForm.debugger_write(null, "Fail to Create Playlist");
                        return;
                    }
                    // The composition's files array is read from the main form's JSON under the
                    // returned key.
                    JArray files_compo = (JArray)mainForm.json_compositions[key]["files"];
                    for (int i = 0; i < files.Length; i++)
                    {
                        dgw.SelectedRows[0].Cells[i + 1].Value = key;
                        if (files_compo[i] != null)
                        {
                            dgw.SelectedRows[0].Cells[i + 1].Tag = files_compo[i];
                            continue;
                        }
                        dgw.SelectedRows[0].Cells[i + 1].Tag = "";
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as mouseEnter: a click on the start offset box reports this playlist's tab
        /// title to the main form.
        /// </summary>
        private void startOffset_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < mainForm.tabControl1.TabPages.Count; i++)
            {
                if ((PlaylistControl)mainForm.tabControl1.TabPages[i].Controls["playlistControl"] == this)
                {
                    mainForm.mouseEnterPlaylist(mainForm.tabControl1.TabPages[i].Text, sender);
                    break;
                }
            }
        }

        /// <summary>
        /// While the default hold setting is on, the hold button is disabled and the read-only
        /// Global box over it is shown.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (holdLastFrameChecked.Checked)
            {
                holdLastFrame.Enabled = false;
                global_hold.Visible = true;
                return;
            }
            holdLastFrame.Enabled = true;
            global_hold.Visible = false;
        }

        /// <summary>
        /// The hold button's text turns white under the pointer; leaving restores the theme green
        /// unless the button is checked.
        /// </summary>
        private void checkBox1_MouseEnter(object sender, EventArgs e)
        {
            holdLastFrame.ForeColor = Color.White;
        }

        private void checkBox1_MouseLeave(object sender, EventArgs e)
        {
            if (!holdLastFrame.Checked)
            {
                holdLastFrame.ForeColor = Color.FromArgb(43, 182, 115);
                return;
            }
            holdLastFrame.ForeColor = Color.White;
        }

        /// <summary>
        /// A checked hold button keeps white text, an unchecked one the theme green, the same
        /// colors the hover handlers use.
        /// </summary>
        private void holdLastFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (!holdLastFrame.Checked)
            {
                holdLastFrame.ForeColor = Color.FromArgb(43, 182, 115);
                return;
            }
            holdLastFrame.ForeColor = Color.White;
        }

        private void playlist_duration_Click(object sender, EventArgs e)
        {
        }

        private void dgw_KeyUp(object sender, KeyEventArgs e)
        {
            // Recomputes the highlight after keyboard navigation has moved the selection.
            dgw_CellClick(sender, null);
        }

        private void clearAudio_Click(object sender, EventArgs e)
        {
            // The key kept in Tag is cleared together with the shown name.
            audioFile.Text = "";
            audioFile.Tag = "";
        }

        /// <summary>
        /// Accepts only a tree file item whose json_filenames entry has the codec audio; folders
        /// carry a Tag and are refused. The box shows the item's text and keeps its key in Tag.
        /// </summary>
        private void audioFile_DragDrop(object sender, DragEventArgs e)
        {
            TreeElement te = e.Data.GetData(e.Data.GetFormats()[0]) as TreeElement;
            if (te == null)
            {
                return;
            }
            if (te.Tag != null)
            { //folder cannot be dragged
                return;
            }
            //file cannot be empty
            if (mainForm.json_filenames[te.Name] == null)
            {
                return;
            }
            // The entry is read while holding the lock on json_filenames.
            lock (mainForm.json_filenames)
            {
                JObject json = (JObject)mainForm.json_filenames[te.Name];
                //only audio file only
                if (!json.ContainsKey("codec") || json["codec"].ToString() != "audio")
                {
                    return;
                }
            }
            audioFile.Text = te.Text;
            audioFile.Tag = te.Name;
        }

        /// <summary>
        /// During a row move, stores the hovered row in highRow for the drop line. During a tree
        /// drag, grays the hovered slot cell and gives the previously grayed cell its saved color
        /// back when the pointer moves on; number and duration cells are not grayed. The grid is
        /// repainted on each call.
        /// </summary>
        private void dgw_DragOver(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.None)
            {
                return;
            }
            Point clientPoint = dgw.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hittest = dgw.HitTest(clientPoint.X, clientPoint.Y);
            if (mainForm.dragTreeNode == null)
            {
                if (hittest.RowIndex > -1 && hittest.ColumnIndex > -1)
                {
                    highRow = hittest.RowIndex;
                }
            }
            else
            {
                if (m_lastColoredCell != null)
                {
                    if (hittest.ColumnIndex != m_lastColoredCell.column || hittest.RowIndex != m_lastColoredCell.row)
                    {
                        // The saved cell may be gone after rows or columns were removed; the saved
                        // state is kept and nothing more happens in this call.
                        if (dgw.RowCount <= m_lastColoredCell.row || dgw.ColumnCount <= m_lastColoredCell.column)
                        {
                            return;
                        }
                        if (dgw[m_lastColoredCell.column, m_lastColoredCell.row] != null)
                        {
                            dgw[m_lastColoredCell.column, m_lastColoredCell.row].Style.BackColor = m_lastColoredCell.color;
                        }
                        m_lastColoredCell = null;
                    }
                }
                // A new cell is grayed only after the previous one was restored, so at most one
                // cell holds the hover color.
                if (hittest.ColumnIndex > 0 && hittest.ColumnIndex < dgw.ColumnCount - 1 && hittest.RowIndex > -1 && m_lastColoredCell == null)
                {
                    m_lastColoredCell = new lastColoredCell(hittest.ColumnIndex, hittest.RowIndex, dgw[hittest.ColumnIndex, hittest.RowIndex].Style.BackColor);
                    dgw[hittest.ColumnIndex, hittest.RowIndex].Style.BackColor = Color.Gray;
                }
                highRow = -1;
            }
            dgw.Refresh();
        }

        /// <summary>
        /// True when a cell and the cell above it carry the same tag containing SubPlaylist|, so
        /// consecutive cells of one sub playlist are drawn as one block. Row 0 and the number
        /// column never qualify, since they have no row above or hold no slot.
        /// </summary>
        private bool isSubPlaylist(DataGridView dgw, int column, int row)
        {
            if (row <= 0 || column <= 0)
            {
                return false;
            }
            if (dgw.RowCount < row || dgw.ColumnCount < column)
            {
                return false;
            }
            DataGridViewCell currentCell = dgw[column, row];
            DataGridViewCell topCell = dgw[column, row - 1];

            if (currentCell.Tag == null || topCell.Tag == null)
            {
                return false;
            }
            if (!currentCell.Tag.ToString().Contains("SubPlaylist|") || !topCell.Tag.ToString().Contains("SubPlaylist|"))
            {
                return false;
            }
            return currentCell.Tag.ToString() == topCell.Tag.ToString();
        }

        /// <summary>
        /// While a row is dragged (highRow above 0), the parts other than the border are painted
        /// for each cell, and the cells of the target row get a white frame and a green line at
        /// their top or bottom, chosen by which half of the cell holds the pointer, the same rule
        /// Dgw_DragDrop applies. Otherwise light green number cells are painted in full here. Cells
        /// inside a sub playlist lose their top border.
        /// </summary>
        private void Dgw_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView == null)
            {
                return;
            }
            Point posMouse = dataGridView.PointToClient(Cursor.Position);
            if (highRow > 0)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                if (e.RowIndex == highRow)
                {
                    using (Pen pen = new Pen(Color.FromArgb(43, 182, 115), 0.5F))
                    {
                        using (Pen pen2 = new Pen(Color.White, 0.5F))
                        {
                            // Cells right of column 0 start the frame one pixel further left so it
                            // covers the shared grid line.
                            int leftCorrect = 0;
                            if (e.ColumnIndex > 0)
                            {
                                leftCorrect = 1;
                            }
                            var rect = e.CellBounds;
                            //Border for paining
                            e.Graphics.DrawRectangle(pen2, rect.Left - leftCorrect, rect.Top - 1, rect.Width - 1 + leftCorrect, rect.Height);
                            // Example: a cell 22 high with top 100 gets the line at its top for
                            // pointer y 100 to 111 and at its bottom below that.
                            if (rect.Top <= posMouse.Y && rect.Top + (rect.Height / 2) >= posMouse.Y)
                            {
                                e.Graphics.DrawLine(pen, rect.Left, rect.Top - 1, rect.Right, rect.Top - 1);
                            }
                            else if (rect.Top + (rect.Height / 2) < posMouse.Y && rect.Top + rect.Bottom > posMouse.Y)
                            {
                                e.Graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                            }

                            e.Handled = true;
                        }
                    }
                }
            }
            else if (e.ColumnIndex != 0)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
            }
            else if (e.CellStyle.BackColor == Color.LightGreen)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus);
                e.Handled = true;
            }
            if (isSubPlaylist(dataGridView, e.ColumnIndex, e.RowIndex))
            {
                e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adapts the cell menu before it opens: Load Next and Goto show only for the playlist the
        /// player holds, a right click on the duration column opens no menu, and on the number
        /// column the composition, find and goto playlist items are hidden. Nothing changes when no
        /// cell is selected.
        /// </summary>
        private void remove_menu_strip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dgw.SelectedCells == null || dgw.SelectedCells.Count <= 0)
            {
                return;
            }
            if (mainForm.player1.getPlaylistControl() == this)
            {
                remove_menu_strip.Items["loadNext"].Visible = true;
                remove_menu_strip.Items["gotoNr"].Visible = true;
            }
            else
            {
                remove_menu_strip.Items["loadNext"].Visible = false;
                remove_menu_strip.Items["gotoNr"].Visible = false;
            }
            if (dgw.SelectedCells[0].ColumnIndex == dgw.ColumnCount - 1)
            {
                e.Cancel = true;
                return;
            }
            if (dgw.SelectedCells[0].ColumnIndex == 0)
            {
                remove_menu_strip.Items["addCompositionToolStripMenuItem"].Visible = false;
                remove_menu_strip.Items["findToolStripMenuItem"].Visible = false;
                remove_menu_strip.Items["gotoPlalyistToolStripMenuItem"].Visible = false;
                remove_menu_strip.Items["gotoPlalyistToolStripMenuItem"].Visible = false;
                return;
            }
            remove_menu_strip.Items["addCompositionToolStripMenuItem"].Visible = true;
            remove_menu_strip.Items["findToolStripMenuItem"].Visible = true;
            remove_menu_strip.Items["gotoPlalyistToolStripMenuItem"].Visible = true;
            remove_menu_strip.Items["gotoPlalyistToolStripMenuItem"].Visible = true;
            Skinning.playlistSetRightClickSkin(remove_menu_strip);
        }

        /// <summary>
        /// Selects the jump list entry with the selected cell's row index, which matches because
        /// the jump list has one entry per row in order, and presses the player's jump button.
        /// </summary>
        private void loadNext_Click(object sender, EventArgs e)
        {
            mainForm.player1.jumb_cb.SelectedIndex = dgw.SelectedCells[0].RowIndex;
            mainForm.player1.jump_button.PerformClick();
        }

        /// <summary>
        /// Same jump, followed by a press of the player's next button.
        /// </summary>
        private void gotoNr_Click(object sender, EventArgs e)
        {
            mainForm.player1.jumb_cb.SelectedIndex = dgw.SelectedCells[0].RowIndex;
            mainForm.player1.jump_button.PerformClick();
            mainForm.player1.next_button.PerformClick();
        }

        private void subPlaylist_Click(object sender, EventArgs e)
        {
            if (dgw != null)
            {
                if (dgw.SelectedCells != null)
                {
                    int testa = dgw.SelectedCells.Count;
                }
            }
        }

        /// <summary>
        /// Whether the timecode box next to the HH, MM, SS and FF fields is ticked.
        /// </summary>
        public bool getTimecodeIsActive()
        {
            return timecodeActive.Checked;
        }

        /// <summary>
        /// Formats the timecode fields as HH:MM:SS:FF with two digits each, so 1, 2, 3 and 4 give
        /// "01:02:03:04". The designer limits the hour to 23 and the other fields to 59.
        /// </summary>
        public string getTimecodeTime()
        {
            return Convert.ToInt32(hour.Value).ToString("D2") + ":" + Convert.ToInt32(minute.Value).ToString("D2") + ":" + Convert.ToInt32(second.Value).ToString("D2") + ":" + Convert.ToInt32(frame.Value).ToString("D2");
        }
    }
}
