/*
 * Edits one composition in a one-row grid. init builds one read-only column for each of the main
 * form's slots, placed before the designer's duration column. It fills each slot cell with a file
 * name, keeping the file's handle in the cell's Tag, and fills the duration cell from the
 * composition's "duration". Slot cells then change only by dropping a tree node, by Ctrl+C/Ctrl+V
 * through the main form's shared copyCell list, or by Delete, while the duration cell is typed in
 * and normalised when its edit ends. Clicking Close writes the Tags and the duration back into the
 * JSON, replaces the main form's stored composition and disposes the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DravoRia.Controls._00Generic;

namespace DravoRia
{
    public partial class CompositionControl : UserControl
    {
        /// <summary>
        /// Set by init; the drop, key, edit and close handlers read its config controls, file table
        /// and clipboard state, so init must run before the user interacts with the control.
        /// </summary>
        private Form34 mainForm;
        /// <summary>
        /// The composition being edited. Close overwrites its "files" and "duration" and reads its
        /// "handle" to find the stored copy to replace.
        /// </summary>
        private JObject m_json;

        public CompositionControl()
        {
            InitializeComponent();
        }

        public void init(Form34 form, JObject json)
        {
            // With either argument null, nothing is set up and the grid keeps only its designer
            // duration column.
            if (json is null || form is null) return;

            m_json = json;

            mainForm = form;

            Skinning.setSkin(this, mainForm.privateFonts);

            // Each slot column is inserted at index i, so the designer's duration column ends up
            // last. Every "Columns.Count - 1" in this class refers to that duration column.
            for (int i = 0; i < mainForm.slotsList.Count(); i++)
            {
                // Reuses the designer column's cell template so slot cells are text cells.
                // ReadOnly keeps typing out of slot cells, leaving drop, paste and Delete as the
                // only ways to change them.
                DataGridViewColumn column = new DataGridViewColumn
                {
                    HeaderText = mainForm.slotsList[i].NameSlot,
                    Width = (int)((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value,
                    ReadOnly = true,
                    CellTemplate = dgw.Columns[0].CellTemplate,
                    Resizable = DataGridViewTriState.True,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };

                dgw.Columns.Insert(i, column);
            }

            // The grid has exactly one row, and every handler addresses it as row 0.
            dgw.Rows.Add();
            dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"]).Value;


            // "files" is read by position: entry i fills slot column i.
            JArray files = (JArray)json["files"];

            for (int i = 0; i < files.Count(); i++)
            {
                // Entries beyond the slot count are ignored. For example, with 3 slots
                // Columns.Count is 4, so a 5-entry array stops at i == 3 and fills columns 0 to 2.
                if (i == dgw.Columns.Count - 1) break;

                // An empty entry, or a key missing from json_filenames, shows an empty cell and
                // leaves its Tag null, so Close writes "" back for that slot.
                if ((string)files[i] != "" && mainForm.json_filenames[(string)files[i]] != null)
                {
                    dgw.Rows[0].Cells[i].Value = mainForm.json_filenames[(string)files[i]]["name"];
                    dgw.Rows[0].Cells[i].Tag = mainForm.json_filenames[(string)files[i]]["handle"];
                }
                else
                {
                    dgw.Rows[0].Cells[i].Value = "";
                }
            }


            // The durationShow checkbox decides the duration cell's form everywhere in this class.
            // Checked gives a TimeSpan (90 seconds shows as 00:01:30); unchecked gives a plain
            // number of seconds.
            if (mainForm.config_Control.durationShow.Checked)
            {
                dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json["duration"]));
            }
            else
            {
                dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = (int)json["duration"];

            }

        }

        #region DataGridView events
        private void Dgw_DragDrop(object sender, DragEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            e.Data.GetData(typeof(DataGridViewRow));

            string index = null;

            // The dragged item is the tree node the main form recorded when the drag started. Its
            // Name is used as the key into json_filenames.
            if (mainForm.dragTreeNode != null)
            {

                index = (string)mainForm.dragTreeNode.Name;
            }
            //to get mouse position relative to dataGridView
            Point clientPoint = dgw.PointToClient(new Point(e.X, e.Y));
            //use DataGridView HitTest method to find the cell over which mouse is dragged
            DataGridView.HitTestInfo hitTestInfo = dgw.HitTest(clientPoint.X, clientPoint.Y);

            // A drop is accepted only for a known file that has a duration and whose codec is not
            // "converting". Otherwise nothing changes and dragTreeNode is left set.
            if (index != null && index != "" && mainForm.json_filenames[index] != null && (string)mainForm.json_filenames[index]["codec"] != "converting" && mainForm.json_filenames[index]["duration"] != null)
            {
                if (hitTestInfo.ColumnIndex != -1 && hitTestInfo.RowIndex != -1)
                {
                    // Drops onto the duration column, or outside any cell, place nothing but still
                    // clear the recorded node.
                    if (hitTestInfo.ColumnIndex != dgw.Columns.Count - 1)
                    {
                        //color cell
                        dgw[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Style.BackColor = System.Drawing.Color.White;

                        dgw[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Value = mainForm.json_filenames[index]["name"];
                        // The Tag holds the key, and Close writes it into "files".
                        dgw[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Tag = index;

                        mainForm.dragTreeNode = null;
                    }
                    else
                    {
                        mainForm.dragTreeNode = null;
                    }
                }
                else
                {
                    mainForm.dragTreeNode = null;
                }
            }

        }

        private void Dgw_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        private void dgw_MouseMove(object sender, MouseEventArgs e)
        {
        }


        private void close_btn_Click(object sender, EventArgs e)
        {
            JArray files = new JArray();

            // Walks the slot columns only; the duration column is excluded by the "- 1" bound.
            for (int i = 0; i < dgw.Columns.Count - 1; i++)
            {
                // A null Tag (never filled) becomes "", and so does the "" that Delete writes.
                if (dgw.Rows[0].Cells[i].Tag == null)
                {

                    files.Add("");
                }
                else
                {
                    files.Add(dgw.Rows[0].Cells[i].Tag);

                }

            }

            m_json["files"] = files;


            if (mainForm.config_Control.durationShow.Checked)
            {

                // Parses the cell's text, whether it holds a TimeSpan or the restored previous
                // text. For example, "00:01:30" gives TotalSeconds 90, stored as a double.
                TimeSpan result = TimeSpan.Parse(dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value.ToString());

                m_json["duration"] = result.TotalSeconds;
            }
            else
            {
                // In number mode, CellEndEdit stores TotalSeconds as a double, and Convert.ToInt32
                // turns it back into an int (90.0 becomes 90).
                var result = Convert.ToInt32(dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value);

                m_json["duration"] = result;
            }




            // If the composition's handle is no longer in the main form, the control closes
            // without replacing the stored copy or calling changeComposition.
            if (!mainForm.json_compositions.ContainsKey((string)m_json["handle"]))
            {
                Dispose();
                return;
            }


            ((JObject)mainForm.json_compositions[(string)m_json["handle"]]).Replace(m_json);

            // Hands the updated composition to the main form, then the control disposes itself.
            mainForm.changeComposition(m_json);

            Dispose();


        }

        #endregion

        #region shortkeys

        private void shortkeys(object sender, KeyEventArgs e)
        {
            if (dgw != null)
            {
                if (e.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        this.copyToolStripMenuItem_Click();
                    }
                    if (e.KeyCode == Keys.V)
                    {
                        this.pasteToolStripMenuItem_Click();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Clears both Value and Tag, so a cleared slot is saved as "".
                    for (var i = 0; i < dgw.SelectedCells.Count; i++)
                    {
                        // Delete leaves the duration column unchanged.
                        if (dgw.SelectedCells[i].ColumnIndex != dgw.Columns.Count - 1)
                        {
                            dgw.SelectedCells[i].Style.BackColor = System.Drawing.Color.White;
                            dgw.SelectedCells[i].Value = "";
                            dgw.SelectedCells[i].Tag = "";
                        }
                    }
                }
            }
        }

        public void copyToolStripMenuItem_Click()
        {
            try
            {
                if (dgw != null && dgw.SelectedRows.Count <= 0)
                {
                    // Copy works only on cell selections; whole-row selections leave the clipboard
                    // unchanged. copyRow is reset so paste uses the cell list.
                    mainForm.copyRow = null;

                    mainForm.copyCell.Clear();

                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                    {
                        // Stores references to the cells themselves, so paste reads their Value
                        // and Tag as they are at paste time, not as they were when copied.
                        mainForm.copyCell.Add(dgw.SelectedCells[i]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        public void pasteToolStripMenuItem_Click()
        {
            try
            {
                if (dgw != null)
                {
                    try
                    {
                        if (dgw.CurrentCell != null && (mainForm.copyRow != null || mainForm.copyCell != null))
                        {
                            if (mainForm.copyCell != null && mainForm.copyCell.Count() > 0)
                            {
                                try
                                {
                                    // With several target cells selected, every selected slot cell
                                    // receives the first copied cell's value and handle. The
                                    // duration column is skipped.
                                    if (dgw.SelectedCells.Count > 1)
                                    {
                                        for (int i = 0; i < dgw.SelectedCells.Count; i++)
                                        {
                                            if (dgw.SelectedCells[i].ColumnIndex != dgw.Columns.Count - 1)
                                            {
                                                dgw.SelectedCells[i].Value = mainForm.copyCell[0].Value;
                                                dgw.SelectedCells[i].Tag = mainForm.copyCell[0].Tag;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With one target cell, the copied cells are written down
                                        // the same column, one row each. Since the grid has one
                                        // row, only copyCell[0] lands; for i >= 1, row equals
                                        // RowCount and the rest are skipped.
                                        int row = dgw.SelectedCells[0].RowIndex;
                                        int col = (dgw.SelectedCells[0].ColumnIndex);
                                        for (int i = 0; i < mainForm.copyCell.Count(); i++)
                                        {
                                            if (row < dgw.RowCount && (col) < dgw.ColumnCount)
                                            {
                                                if (dgw.Rows[row].Cells[col].ColumnIndex != dgw.Columns.Count - 1)
                                                {
                                                    DataGridViewCell dgc = dgw.Rows[row].Cells[col];
                                                    dgc.Value = mainForm.copyCell[i].Value;
                                                    dgc.Tag = mainForm.copyCell[i].Tag;
                                                }
                                                // The row advances even when the target is the
                                                // duration column, which is never written.
                                                row++;
                                            }
                                        }
                                    }
                                }
                                catch { }

                            }

                        }
                    }
                    catch { }
                }
            }
            catch (System.Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }

        }

        #endregion

        private void Dgw_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;

            // Saves the cell's text before editing so CellEndEdit can restore it when the new text
            // is rejected.
            mainForm.last_cell_value = dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();


        }

        private void Dgw_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;


            // Only the duration column is handled, and it is the only column that can be typed
            // into, since the slot columns are read-only.
            if (e.ColumnIndex == dgw.Columns.Count - 1)
            {
                // At most eight digits a part, so that no part overflows Int32 nor a sum TimeSpan.
                Regex rgx_number = new Regex(@"^[0-9]{1,8}$");

                if (dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    // Accepts "s", "m:s" or "h:m:s". Split always returns at least one part; an
                    // empty entry gives [""], which fails the digit check and is restored.
                    string[] SplitTime = dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(':');

                    if (SplitTime.Length > 0)
                    {

                        for (var i = 0; i < SplitTime.Length; i++)
                        {
                            // Any part that is not 1 to 8 digits, such as "1:a" or "-5", restores
                            // the saved text.
                            if (!rgx_number.IsMatch(SplitTime[i]))
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                                return;
                            }
                        }

                        if (mainForm.config_Control.durationShow.Checked)
                        {

                            if (SplitTime.Length == 1)
                            {
                                // The TimeSpan constructor carries overflowing fields over, so
                                // "90" becomes 00:01:30 and "0:75" becomes 00:01:15.
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(SplitTime[0]));

                            }
                            else if (SplitTime.Length == 2)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, Convert.ToInt32(SplitTime[0]), Convert.ToInt32(SplitTime[1]));

                            }
                            else if (SplitTime.Length == 3)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(Convert.ToInt32(SplitTime[0]), Convert.ToInt32(SplitTime[1]), Convert.ToInt32(SplitTime[2]));

                            }
                            else
                            {
                                // Four or more parts, such as "1:2:3:4", are rejected and the
                                // saved text is put back.
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;

                            }
                        }
                        else
                        {
                            if (SplitTime.Length == 1)
                            {
                                // Number mode normalises the same way but stores total seconds as
                                // a double. For example, "1:30" becomes 90 and "1:0:0" becomes
                                // 3600.
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(SplitTime[0])).TotalSeconds;

                            }
                            else if (SplitTime.Length == 2)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, Convert.ToInt32(SplitTime[0]), Convert.ToInt32(SplitTime[1])).TotalSeconds;

                            }
                            else if (SplitTime.Length == 3)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(Convert.ToInt32(SplitTime[0]), Convert.ToInt32(SplitTime[1]), Convert.ToInt32(SplitTime[2])).TotalSeconds;

                            }
                            else
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;

                            }
                        }

                    }
                    else
                    {

                        if (!rgx_number.IsMatch(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                        }
                        else
                        {
                            if (mainForm.config_Control.durationShow.Checked)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = TimeSpan.FromSeconds(Convert.ToInt32(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                            }

                        }


                    }

                }
                else
                {
                    // A cleared cell (null value) gets the saved text back.
                    dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                }
            }

        }

    }
}
