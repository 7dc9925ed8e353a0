/*
 * Edits one text composition inside a WinForms control: a one-row grid with one column per slot
 * plus a final Duration column, and a second grid with one row of text settings per text entry on
 * the main form. init must run first, because it stores the main form and handle that every
 * handler uses, adds the slot columns, and fills both grids from the composition JSON. The Delete
 * key, drag-and-drop, copy/paste and edit handlers change only the first grid. Closing collects
 * both grids back into a JObject, stores it in the main form's composition table and disposes the
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Management;
using Ionic.Zip;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using DravoRia.Controls._00Generic;

namespace DravoRia
{
    public partial class TextCompositionControl : UserControl
    {
        /// <summary>
        /// Set only by init; every handler reads it, so none may run before init.
        /// </summary>
        private Form34 mainForm;
        /// <summary>
        /// Stays null for a composition that has never been saved; close_btn_Click then creates
        /// one.
        /// </summary>
        private string handle;

        public TextCompositionControl()
        {
            // Builds the empty grids: dgw holds only the Duration column and dgw2 has its twelve
            // fixed columns.
            InitializeComponent();
        }

        public void init(Form34 form, JObject json)
        {
            // With no JSON nothing is set, so mainForm stays null and any later handler call on it
            // throws.
            if (json == null)
                return;

            mainForm = form;
            handle = (string)json["handle"];

            Skinning.setSkin(this, mainForm.privateFonts);

            //Headers
            for (int i = 0; i < mainForm.slotsList.Count(); i++)
            {
                DataGridViewColumn va = new DataGridViewColumn();
                va.HeaderText = mainForm.slotsList[i].NameSlot;
                va.Width = (int)((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value;
                va.ReadOnly = true;
                va.CellTemplate = dgw.Columns[0].CellTemplate;
                va.Resizable = DataGridViewTriState.True;
                va.SortMode = DataGridViewColumnSortMode.NotSortable;

                // Inserting at i keeps the designer's Duration column last, so after the loop it
                // sits at Columns.Count - 1, which every other method relies on.
                dgw.Columns.Insert(i, va);
            }

            dgw.Rows.Add();
            // This default is replaced a few lines below by the JSON duration.
            dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"]).Value;

            JArray files = (JArray)json["files"];
            for (int i = 0; i < files.Count(); i++)
            {
                // Files beyond the slot count are dropped: with 3 slots and 5 files, i reaches 3
                // (the Duration index) and the loop stops. Slots with no file keep a null Tag and
                // are saved as "".
                if (i == dgw.Columns.Count - 1)
                    break;

                if ((string)files[i] != "" && mainForm.json_filenames[(string)files[i]] != null)
                {
                    dgw.Rows[0].Cells[i].Value = mainForm.json_filenames[(string)files[i]]["name"];
                    // The cell shows the file's name, while the Tag holds the handle that
                    // close_btn_Click writes back into "files".
                    dgw.Rows[0].Cells[i].Tag = mainForm.json_filenames[(string)files[i]]["handle"];
                }
                else
                    dgw.Rows[0].Cells[i].Value = "";
            }

            // The cell holds a TimeSpan or a plain count of seconds, depending on the durationShow
            // setting. close_btn_Click and Dgw_CellEndEdit read it under the same setting.
            if (mainForm.config_Control.durationShow.Checked)
                dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json["duration"]));
            else
                dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value = (int)json["duration"];

            //Comboboxes in table
            DataGridViewComboBoxColumn comboColumn;
            // The font combo column offers the main form's font table, with the "value" field used
            // both as the stored and the shown value.
            comboColumn = (DataGridViewComboBoxColumn)dgw2.Columns["Font"];
            comboColumn.DataSource = mainForm.fontTable;
            comboColumn.ValueMember = "value";
            comboColumn.DisplayMember = "value";

            //Rows
            JArray textcompositions = (JArray)json["text"];
            // dgw2 always gets one row per main-form text entry; bmButton1_Click depends on that
            // row-to-entry match. Stored entries past that count are ignored, and rows past the
            // stored count get defaults.
            for (int i = 0; i < mainForm.textList.Count(); i++)
            {
                int index = dgw2.Rows.Add();
                if (i < textcompositions.Count())
                {
                    JObject textcomposition = (JObject)textcompositions[i];

                    // The cell indices follow the designer's column order (Text, Pos X, Pos Y,
                    // Size X, Size Y, FontSize, Font, Red, Green, Blue, In, Out) and must match
                    // the keys close_btn_Click writes.
                    addJsonToDgw(dgw2.Rows[index].Cells[0], textcomposition["text"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[1], textcomposition["xpos"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[2], textcomposition["ypos"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[3], textcomposition["xsize"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[4], textcomposition["ysize"]);
                    addJsonToDgwInt(dgw2.Rows[index].Cells[5], textcomposition["pt"]);
                    try
                    {
                        // When the "font" key is absent, ToString on the null token throws and the
                        // catch below only logs it, leaving the Font cell unset.
                        addJsonToDgw(dgw2.Rows[index].Cells[6], textcomposition["font"].ToString());
                    }
                    catch (Exception ex)
                    {
                        if (textcomposition["font"] != null && textcomposition["font"].ToString() != "")
                            mainForm.debugger_write(ex, "Could not find font data on local system: " + textcomposition["font"].ToString());
                        else
                            mainForm.debugger_write(ex, "Could not find font data on local system");
                    }
                    addJsonToDgw(dgw2.Rows[index].Cells[7], textcomposition["red"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[8], textcomposition["green"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[9], textcomposition["blue"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[10], textcomposition["in"]);
                    addJsonToDgw(dgw2.Rows[index].Cells[11], textcomposition["out"]);
                }
                else
                {
                    // Defaults for a new row: empty text at 0,0 sized 1920 by 1080, 45 pt Arial,
                    // colour 255/255/255, In 0 and Out 30 * 60 = 1800.
                    dgw2.Rows[index].Cells[0].Value = "";

                    dgw2.Rows[index].Cells[1].Value = 0;
                    dgw2.Rows[index].Cells[2].Value = 0;
                    dgw2.Rows[index].Cells[3].Value = 1920;
                    dgw2.Rows[index].Cells[4].Value = 1080;

                    dgw2.Rows[index].Cells[5].Value = 45;

                    dgw2.Rows[index].Cells[6].Value = "Arial";

                    dgw2.Rows[index].Cells[7].Value = 255;
                    dgw2.Rows[index].Cells[8].Value = 255;
                    dgw2.Rows[index].Cells[9].Value = 255;

                    dgw2.Rows[index].Cells[10].Value = 0;
                    dgw2.Rows[index].Cells[11].Value = 30 * 60;
                }

            }
        }
        /// <summary>
        /// A missing key becomes an empty cell. Otherwise the JSON token itself is stored, and
        /// addToJson later writes such a token back as its ToString text.
        /// </summary>
        private void addJsonToDgw(DataGridViewCell cell, object value)
        {
            if (value == null)
                cell.Value = "";
            else
                cell.Value = value;

        }
        /// <summary>
        /// A missing size becomes 45, the same font size that new rows get.
        /// </summary>
        private void addJsonToDgwInt(DataGridViewCell cell, object value)
        {
            if (value == null)
                cell.Value = 45;
            else
                cell.Value = value;

        }
        /// <summary>
        /// Takes the drop source from the main form's dragTreeNode, not from the drag data. The
        /// node's Name is used as the key into json_filenames.
        /// </summary>
        private void Dgw_DragDrop(object sender, DragEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            e.Data.GetData(typeof(DataGridViewRow));

            string path = null;
            if (mainForm.dragTreeNode != null)
                path = mainForm.dragTreeNode.Name;

            Point clientPoint = dgw.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hitTest = dgw.HitTest(clientPoint.X, clientPoint.Y);

            // Only a known file that is not marked "converting" and has a duration can be dropped.
            // When this test fails, dragTreeNode is left set.
            if (path != null && path != "" && mainForm.json_filenames[path] != null && (string)mainForm.json_filenames[path]["codec"] != "converting" && mainForm.json_filenames[path]["duration"] != null)
            {
                // Drops on headers (index -1) or on the Duration column are refused, but
                // dragTreeNode is cleared either way.
                if (hitTest.ColumnIndex != -1 && hitTest.RowIndex != -1 && hitTest.ColumnIndex != dgw.Columns.Count - 1)
                {
                    dgw[hitTest.ColumnIndex, hitTest.RowIndex].Style.BackColor = Color.White;
                    dgw[hitTest.ColumnIndex, hitTest.RowIndex].Value = mainForm.json_filenames[path]["name"];
                    // Stores the tree node's Name as the Tag, which close_btn_Click writes into
                    // "files".
                    dgw[hitTest.ColumnIndex, hitTest.RowIndex].Tag = path;
                    mainForm.dragTreeNode = null;
                }
                else
                    mainForm.dragTreeNode = null;
            }
        }
        private void Dgw_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any effect the source allows, so the checks happen only in Dgw_DragDrop.
            e.Effect = e.AllowedEffect;
        }

        private void dgw_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            JObject json = new JObject();

            //Buttons and titeltext
            JArray files = new JArray();
            // Skips the last column, so only slot cells become file entries, in column order.
            for (int i = 0; i < dgw.Columns.Count - 1; i++)
            {
                if (dgw.Rows[0].Cells[i].Tag == null)
                    files.Add("");
                else
                    ((JContainer)files).Add(dgw.Rows[0].Cells[i].Tag);
            }
            json.Add("files", files);

            // Reads the duration under the same setting that chose its format. For example, a
            // shown 00:01:30 is parsed and saved as 90 total seconds (a double), while in plain
            // mode "90" is saved as the int 90.
            if (mainForm.config_Control.durationShow.Checked)
                json.Add("duration", TimeSpan.Parse(dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value.ToString()).TotalSeconds);
            else
                json.Add("duration", Convert.ToInt32(dgw.Rows[0].Cells[dgw.Columns.Count - 1].Value));

            // The control's Name is the lookup key for compositions that have no handle yet.
            json.Add("name", this.Name);
            json.Add("handle", handle);

            //Infowindow data:
            JArray array = new JArray();
            // Every dgw2 row is saved, including rows that init filled only with defaults.
            for (int i = 0; i < dgw2.Rows.Count; i++)
            {
                JObject infowindow = new JObject();

                addToJson(infowindow, "text", dgw2.Rows[i].Cells[0].Value);
                addToJson(infowindow, "xpos", dgw2.Rows[i].Cells[1].Value);
                addToJson(infowindow, "ypos", dgw2.Rows[i].Cells[2].Value);
                addToJson(infowindow, "xsize", dgw2.Rows[i].Cells[3].Value);
                addToJson(infowindow, "ysize", dgw2.Rows[i].Cells[4].Value);
                addToJson(infowindow, "pt", dgw2.Rows[i].Cells[5].Value);
                addToJson(infowindow, "font", dgw2.Rows[i].Cells[6].Value);
                addToJson(infowindow, "red", dgw2.Rows[i].Cells[7].Value);
                addToJson(infowindow, "green", dgw2.Rows[i].Cells[8].Value);
                addToJson(infowindow, "blue", dgw2.Rows[i].Cells[9].Value);
                addToJson(infowindow, "in", dgw2.Rows[i].Cells[10].Value);
                addToJson(infowindow, "out", dgw2.Rows[i].Cells[11].Value);

                array.Add(infowindow);
            }
            json.Add("text", array);

            // A first save replaces any entry stored under the control's Name with one keyed by a
            // fresh handle. The handle is set before the lookup below, so the new key is used
            // there.
            if (handle == null)
            {
                handle = mainForm.treeControl.createHandle();
                if (mainForm.json_textcompositions.ContainsKey(this.Name))
                    mainForm.json_textcompositions.Remove(this.Name);
                json["handle"] = handle;
            }

            // A new handle gets a new entry; an existing one has its stored JObject replaced in
            // place by json via Replace. Both paths then notify the main form and dispose this
            // control, so nothing may use it after this call.
            if (mainForm.json_textcompositions.ContainsKey(handle) == false)
            {
                mainForm.json_textcompositions[handle] = json;
                mainForm.changeTextComposition(json);
                this.Dispose();
            }
            else
            {
                ((JObject)mainForm.json_textcompositions[handle]).Replace(json);

                mainForm.changeTextComposition(json);
                this.Dispose();
            }
        }
        /// <summary>
        /// Chooses how to write a cell value by its runtime type name. Strings, doubles and ints
        /// keep their JSON type. Anything else, such as a JToken loaded by init, a TimeSpan or a
        /// bool, is written as its ToString text; an x position loaded as the JSON number 100 and
        /// not edited comes back as the string "100". A null value becomes "".
        /// </summary>
        private void addToJson(JObject json, string key, object token)
        {
            if (token == null)
            {
                json.Add(key, "");
                return;
            }

            switch (token.GetType().Name)
            {
                case "String":
                    json.Add(key, (string)token);
                    break;
                case "Double":
                    json.Add(key, (double)token);
                    break;
                case "Int32":
                    json.Add(key, (int)token);
                    break;
                default:
                    json.Add(key, token.ToString());
                    break;
            }
        }


        /// <summary>
        /// Handles keys only for the slot grid, dgw.
        /// </summary>
        private void shortkeys(object sender, KeyEventArgs e)
        {
            if (dgw != null)
            {
                if (e.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        // Ctrl+C and Ctrl+V use a clipboard list kept on the main form, not the
                        // system clipboard.
                        copyToolStripMenuItem_Click();
                    }
                    else if (e.KeyCode == Keys.V)
                    {
                        pasteToolStripMenuItem_Click();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    for (int j = 0; j < dgw.SelectedCells.Count; j++)
                    {
                        // Delete leaves the Duration column unchanged. It sets Tag to "" rather
                        // than null, and saving writes both as "".
                        if (dgw.SelectedCells[j].ColumnIndex != dgw.Columns.Count - 1)
                        {
                            dgw.SelectedCells[j].Style.BackColor = Color.White;
                            dgw.SelectedCells[j].Value = "";
                            dgw.SelectedCells[j].Tag = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies only when individual cells are selected rather than whole rows. It clears the
        /// main form's copied row and fills copyCell.
        /// </summary>
        public void copyToolStripMenuItem_Click()
        {
            try
            {
                // Copy
                if (dgw != null && dgw.SelectedRows.Count <= 0)
                {
                    mainForm.copyRow = null;
                    mainForm.copyCell.Clear();

                    // The list holds the cell objects themselves, so a paste reads their Value and
                    // Tag as they are at paste time.
                    for (int i = 0; i < dgw.SelectedCells.Count; i++)
                        mainForm.copyCell.Add(dgw.SelectedCells[i]);

                    // A stable sort by row. With dgw's single row, the cells keep the order in
                    // which SelectedCells returned them.
                    mainForm.copyCell = mainForm.copyCell.OrderBy(i => i.RowIndex).ToList();

                }
            }
            catch (Exception exe)
            {
                mainForm.debugger.AppendText(exe.ToString() + Environment.NewLine);
            }
        }

        public void pasteToolStripMenuItem_Click()
        {
            try
            { // Paste

                if (dgw != null)
                {
                    try
                    {
                        if (dgw.CurrentCell != null)
                        {
                            if (mainForm.copyCell != null && mainForm.copyCell.Count() > 0)
                            {
                                try
                                {
                                    // With several target cells, each non-Duration cell gets the
                                    // first copied cell's value and Tag.
                                    if (dgw.SelectedCells.Count > 1)
                                    {
                                        for (int j = 0; j < dgw.SelectedCells.Count; j++)
                                        {
                                            if (dgw.SelectedCells[j].ColumnIndex != dgw.Columns.Count - 1)
                                            {
                                                dgw.SelectedCells[j].Value = mainForm.copyCell[0].Value;
                                                dgw.SelectedCells[j].Tag = mainForm.copyCell[0].Tag;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Here colIndex holds the row index and rowIndex the
                                        // column index, and the loop steps colIndex, the row.
                                        // Since dgw has one row, only the first copied cell lands.
                                        // For example, pasting three copied cells into slot 2
                                        // writes the first into slot 2; colIndex then becomes 1,
                                        // which equals RowCount, so the other two are skipped.
                                        int colIndex = dgw.SelectedCells[0].RowIndex;
                                        int rowIndex = dgw.SelectedCells[0].ColumnIndex;
                                        for (int i = 0; i < mainForm.copyCell.Count(); i++)
                                        {
                                            if (colIndex < dgw.RowCount && rowIndex < dgw.ColumnCount)
                                            {
                                                DataGridViewCell cell = dgw.Rows[colIndex].Cells[rowIndex];

                                                if (cell.ColumnIndex != dgw.Columns.Count - 1)
                                                {
                                                    cell.Value = mainForm.copyCell[i].Value;
                                                    cell.Tag = mainForm.copyCell[i].Tag;
                                                }

                                                colIndex++;
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }

                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }





        /// <summary>
        /// Saves the cell's text before editing so that Dgw_CellEndEdit can restore it when the new
        /// input is rejected.
        /// </summary>
        private void Dgw_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;
            mainForm.last_cell_value = dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }
        private void Dgw_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgw = sender as DataGridView;

            // Only the Duration column is checked; other edits are left as entered.
            if (e.ColumnIndex == dgw.Columns.Count - 1)
            {
                if (dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    // At most eight digits a part, so that no part overflows Int32 nor a sum TimeSpan.
                    Regex regex = new Regex("^[0-9]{1,8}$");
                    // Accepts seconds, minutes:seconds or hours:minutes:seconds. Any part that is
                    // not all digits restores the old text.
                    string[] numbers = dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(':');
                    if (numbers.Length > 0)
                    {
                        for (int i = 0; i < numbers.Length; i++)
                        {
                            if (regex.IsMatch(numbers[i]) == false)
                            {
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                                return;
                            }
                        }

                        // "1:30" becomes TimeSpan(0,1,30), shown as 00:01:30. "90" alone becomes
                        // 00:01:30 as well, because TimeSpan carries over. More than three parts
                        // restores the old text.
                        if (mainForm.config_Control.durationShow.Checked)
                        {
                            if (numbers.Length == 1)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(numbers[0]));
                            else if (numbers.Length == 2)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, Convert.ToInt32(numbers[0]), Convert.ToInt32(numbers[1]));
                            else if (numbers.Length == 3)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(Convert.ToInt32(numbers[0]), Convert.ToInt32(numbers[1]), Convert.ToInt32(numbers[2]));
                            else
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                        }
                        else
                        {
                            // In plain mode the same parsing is stored as TotalSeconds (a double):
                            // "1:30" becomes 90.
                            if (numbers.Length == 1)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, 0, Convert.ToInt32(numbers[0])).TotalSeconds;
                            else if (numbers.Length == 2)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(0, Convert.ToInt32(numbers[0]), Convert.ToInt32(numbers[1])).TotalSeconds;
                            else if (numbers.Length == 3)
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = new TimeSpan(Convert.ToInt32(numbers[0]), Convert.ToInt32(numbers[1]), Convert.ToInt32(numbers[2])).TotalSeconds;
                            else
                                dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                        }
                    }
                    else
                    {
                        if (regex.IsMatch(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) == false)
                        {
                            dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
                            return;
                        }

                        if (mainForm.config_Control.durationShow.Checked)
                            dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = TimeSpan.FromSeconds(Convert.ToInt32(dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                    }
                }
                else
                    dgw.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mainForm.last_cell_value;
            }
        }

        /// <summary>
        /// Copies the position values of each main-form text entry into the Pos X and Pos Y cells
        /// of the matching row. It relies on init having made one row per entry, and any exception
        /// is logged.
        /// </summary>
        private void bmButton1_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgw2.RowCount; i++)
                {
                    dgw2.Rows[i].Cells[1].Value = mainForm.textList[i].posX.Value;
                    dgw2.Rows[i].Cells[2].Value = mainForm.textList[i].posY.Value;
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "Text Import Positions");
            }

        }
    }
}
