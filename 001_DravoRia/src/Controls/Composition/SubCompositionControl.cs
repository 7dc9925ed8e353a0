/*
 * Edits one sub-composition held as a JObject. init copies its pause and restart flags into the
 * check boxes and builds a single grid row of file slots followed by a duration cell. Drops from
 * the main form's tree fill slots, and close_btn_Click writes the grid and flags back into the
 * same JObject and swaps it into the main form's sub-composition table. init must run first, since
 * the handlers use the form and JObject it stores. Each slot shows a name and keeps the source
 * handle in its Tag, and the Tag is what gets saved.
 */
using DravoRia.Components;
using DravoRia.Controls._00Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Management;
using System.Drawing;


namespace DravoRia.Controls.Composition
{
    public partial class SubCompositionControl : UserControl
    {
        private Form34 mainForm;
        private JObject m_json;

        public SubCompositionControl()
        {
            InitializeComponent();
        }

        public void init(Form34 form, JObject json)
        {
            if (json == null || form == null) return;

            m_json = json;
            mainForm = form;

            Skinning.setSkin(this, mainForm.privateFonts);

            // Each flag is optional, and a missing key keeps the designer default, which is
            // checked.
            if (m_json.ContainsKey("canPausedEvents"))
            {
                this.pauseSubEvent.Checked = (bool)m_json["canPausedEvents"];
            }if (m_json.ContainsKey("canPaused"))
            {
                this.pauseSub.Checked = (bool)m_json["canPaused"];
            }
            if (m_json.ContainsKey("restard"))
            {
                this.restardTAKE.Checked = (bool)m_json["restard"];
            }

            // Inserts a read-only, unsortable File slot column in front of the designer's Duration
            // column, so Duration stays last. With one slot there are two columns: 0 for the file
            // and 1 for the duration.
            DataGridViewColumn duration = new DataGridViewColumn();
            duration.HeaderText = "File";
            duration.Width = (int)((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value;
            duration.ReadOnly = true;
            duration.CellTemplate = this.dgw.Columns[0].CellTemplate;
            duration.Resizable = DataGridViewTriState.True;
            duration.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgw.Columns.Insert(0, duration);

            dgw.Rows.Add();
            // Seeds the duration cell with the default picture time; the cell is overwritten below
            // from the JSON duration.
            dgw.Rows[0].Cells[dgw.Columns.Count -1].Value = ((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"]).Value;
            JArray files = (JArray)json["files"];
            // Fills slots from the saved handles in order and stops once the slots run out. With
            // two columns the loop stops at i = 1, so only files[0] is shown, and save rebuilds
            // files from the slots alone.
            for (int i = 0; i < files.Count(); i++)
            {   
                if(i == dgw.Columns.Count -1) break;
                // An empty handle, or one the main form's file table doesn't return, leaves an
                // empty slot with no Tag.
                if((string)files[i] != "" && mainForm.json_filenames[(string)files[i]] != null)
                {
                    dgw.Rows[0].Cells[i].Value = mainForm.json_filenames[(string)files[i]]["name"];
                    dgw.Rows[0].Cells[i].Tag = mainForm.json_filenames[(string)files[i]]["handle"];
                  
                }else
                {
        
                    dgw.Rows[0].Cells[i].Value = "";
                }
            }

            // The duration shows as a TimeSpan or as plain seconds, depending on the durationShow
            // setting; 90 becomes 00:01:30 or 90.
            if (mainForm.config_Control.durationShow.Checked)
            {
                this.dgw.Rows[0].Cells[this.dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json["duration"]));

            }
            else
            {
                this.dgw.Rows[0].Cells[this.dgw.Columns.Count - 1].Value = (int)json["duration"];
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            // With no row, nothing is written back and the control is only disposed.
            if(this.dgw.RowCount > 0)
            {
                JArray files = new JArray();
                // Every column but the last is a slot. A slot with no Tag saves as an empty
                // string, so slot positions are kept.
                for (int i = 0; i < this.dgw.Columns.Count - 1; i++)
                {
                    if (this.dgw.Rows[0].Cells[i].Tag == null)
                    {
                       files.Add("");
                    }
                    else
                    {
                        files.Add(this.dgw.Rows[0].Cells[i].Tag);
                    }
                }
                m_json["files"] = files;
                // Reads duration back in the format the cell holds; e.g. "00:01:30" becomes 90
                // seconds, while a plain number is taken as seconds.
                object durationValue = this.dgw.Rows[0].Cells[this.dgw.Columns.Count - 1].Value;
                if (durationValue is TimeSpan || durationValue.ToString().Contains(":"))
                {
                    m_json["duration"] = TimeSpan.Parse(durationValue.ToString()).TotalSeconds;
                }
                else
                {
                    m_json["duration"] = Convert.ToInt32(durationValue);
                }
                m_json["canPaused"] = this.pauseSub.Checked;
                m_json["canPausedEvents"] = this.pauseSubEvent.Checked;
                m_json["restard"] = this.restardTAKE.Checked;



                // If the handle is no longer in the main form's table, the edits stay in m_json
                // only. Otherwise the stored token is replaced by m_json.
                if (!mainForm.json_subCompositions.ContainsKey((string)m_json["handle"]))
                {
                    this.Dispose();
                    return;
                }
                ((JObject)mainForm.json_subCompositions[(string)m_json["handle"]]).Replace(m_json);
            }
            this.Dispose();
        }

        /// <summary>
        /// Accepts whichever effect the drag source allows, so any drag reaches Dgw_DragDrop.
        /// </summary>
        private void Dgw_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        private void dgw_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The dropped item comes from the main form's dragTreeNode, whose Name is the handle, not
        /// from the drag data. The screen drop point is converted to grid coordinates and
        /// hit-tested to pick a cell.
        /// </summary>
        private void Dgw_DragDrop(object sender, DragEventArgs e)
        {
            DataGridView conn = sender as DataGridView;
            TreeNode treeNode = e.Data.GetData(typeof(System.Windows.Forms.DataGridViewRow)) as System.Windows.Forms.TreeNode;
            String handle = null;
            if (mainForm.dragTreeNode != null)
            {
                handle = mainForm.dragTreeNode.Name;
            }

            Point clientPoint = conn.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hit = conn.HitTest(clientPoint.X, clientPoint.Y);

            if (handle != null && handle != "")
            {
                jsonKeyValue item = mainForm.getJsonKeyFromMainJson(handle);
                if (item == null) return;
                switch (item.type)
                { 
                    case JsonKeyType.file:
                        JObject miniJson = item.json;
                      
                        // A file still converting or without a duration is refused, and
                        // dragTreeNode is left set.
                        if ((string)miniJson["codec"] == "converting" || miniJson["duration"] == null) break;

                        // Only a real cell other than the last, Duration column takes the drop.
                        // With two columns, a drop on column 0, row 0 fills it, while a drop on
                        // the header (row -1) or on column 1 only clears dragTreeNode.
                        if (hit.ColumnIndex != -1 && hit.RowIndex != -1 && hit.ColumnIndex != conn.Columns.Count -1)
                        {
                            conn[hit.ColumnIndex, hit.RowIndex].Style.BackColor = Color.White;
                            conn[hit.ColumnIndex, hit.RowIndex].Value = miniJson["name"];
                            conn[hit.ColumnIndex, hit.RowIndex].Tag = handle;
                            mainForm.dragTreeNode = null;
                        }
                        else
                        {
                            mainForm.dragTreeNode = null;
                        }
                        break;
                    case JsonKeyType.web:
                        JObject webressources = item.json;
                        int defaultTime = Convert.ToInt32(mainForm.config_Control.getDefaultTimePictures());
                        if (hit.ColumnIndex != -1 && hit.RowIndex != -1 && hit.ColumnIndex != conn.Columns.Count - 1)
                        {
                            conn[hit.ColumnIndex, hit.RowIndex].Style.BackColor = Color.White;
                            conn[hit.ColumnIndex, hit.RowIndex].Value = webressources["name"];
                            conn[hit.ColumnIndex, hit.RowIndex].Tag = handle;
                            mainForm.dragTreeNode = null;
                        }
                        else
                        {
                            mainForm.dragTreeNode = null;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
