using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    /// <summary>
    /// Editor of one multirotation: a single row of pictures, one column each in the order shown,
    /// then the duration. Column headers can be dragged to reorder, Delete removes a picture.
    /// Close writes the entry back and builds its bitmap with Form34.createMulti.
    /// </summary>
    public partial class MultirotationControl : UserControl
    {
        private Form34 mainForm;
        private JObject m_json;
        private TreeNode m_node;

        public MultirotationControl()
        {
            InitializeComponent();
        }

        public void init(Form34 form, JObject json, TreeNode node)
        {
            if (json == null || form == null) return;

            m_json = json;
            mainForm = form;
            m_node = node;

            Skinning.setSkin(this, mainForm.privateFonts);

            dgw.Rows.Add();
            foreach (JToken file in (JArray)json["files"])
            {
                // Handles of removed media were cleared to "" and are dropped here.
                if ((string)file != "" && mainForm.json_filenames[(string)file] != null)
                {
                    addFile(dgw.Columns.Count - 1, (string)file);
                }
            }

            speed.Value = (int)json["speed"];

            if (mainForm.config_Control.durationShow.Checked)
            {
                dgw.Rows[0].Cells[duration.Index].Value = TimeSpan.FromSeconds(Convert.ToInt32(json["duration"]));
            }
            else
            {
                dgw.Rows[0].Cells[duration.Index].Value = (int)json["duration"];
            }
        }

        private void addFile(int index, string handle)
        {
            DataGridViewColumn column = new DataGridViewColumn
            {
                HeaderText = "File",
                Width = (int)((NumericUpDown)mainForm.config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value,
                ReadOnly = true,
                CellTemplate = duration.CellTemplate,
                Resizable = DataGridViewTriState.True,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            dgw.Columns.Insert(index, column);
            dgw.Rows[0].Cells[index].Value = mainForm.json_filenames[handle]["name"];
            dgw.Rows[0].Cells[index].Tag = handle;
        }

        /// <summary>
        /// The bitmap holds the pictures side by side at their own size, so its width is the sum
        /// of their widths and its height the largest height.
        /// </summary>
        private void close_btn_Click(object sender, EventArgs e)
        {
            JArray files = new JArray();
            int width = 0;
            int height = 0;
            foreach (DataGridViewColumn column in dgw.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (column == duration) continue;

                string handle = (string)dgw.Rows[0].Cells[column.Index].Tag;
                files.Add(handle);
                width += (int)mainForm.json_filenames[handle]["width"];
                height = Math.Max(height, (int)mainForm.json_filenames[handle]["height"]);
            }

            m_json["files"] = files;
            m_json["count"] = files.Count;
            m_json["width"] = width;
            m_json["height"] = height;
            m_json["speed"] = (int)speed.Value;

            // A duration that does not parse keeps the stored one.
            string value = Convert.ToString(dgw.Rows[0].Cells[duration.Index].Value);
            if (mainForm.config_Control.durationShow.Checked)
            {
                TimeSpan time;
                if (TimeSpan.TryParse(value, out time)) m_json["duration"] = time.TotalSeconds;
            }
            else
            {
                int seconds;
                if (int.TryParse(value, out seconds)) m_json["duration"] = seconds;
            }

            if (!mainForm.json_multirotation.ContainsKey((string)m_json["handle"]))
            {
                Dispose();
                return;
            }

            m_json["fullname"] = mainForm.createMulti(files, (string)m_json["handle"], width, height);
            ((JObject)mainForm.json_multirotation[(string)m_json["handle"]]).Replace(m_json);

            // The new bitmap is queued for the connected clients like the tree's upload item does.
            if ((string)m_json["fullname"] != "" && m_node != null)
            {
                mainForm.check_content(m_node);
            }
            Dispose();
        }

        private void Dgw_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Only pictures with a known size are taken. A drop on a picture replaces it; anywhere
        /// else the picture is added at the end.
        /// </summary>
        private void Dgw_DragDrop(object sender, DragEventArgs e)
        {
            if (mainForm.dragTreeNode == null) return;

            string handle = mainForm.dragTreeNode.Name;
            mainForm.dragTreeNode = null;

            JToken file = mainForm.json_filenames[handle];
            if (file == null || (string)file["codec"] != "image" || file["width"] == null || file["height"] == null) return;

            Point clientPoint = dgw.PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo hit = dgw.HitTest(clientPoint.X, clientPoint.Y);

            if (hit.ColumnIndex != -1 && hit.RowIndex != -1 && hit.ColumnIndex != duration.Index)
            {
                dgw.Rows[0].Cells[hit.ColumnIndex].Value = file["name"];
                dgw.Rows[0].Cells[hit.ColumnIndex].Tag = handle;
            }
            else
            {
                addFile(dgw.Columns.Count - 1, handle);
            }
        }

        private void Dgw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete) return;

            List<DataGridViewColumn> remove = new List<DataGridViewColumn>();
            foreach (DataGridViewCell cell in dgw.SelectedCells)
            {
                if (cell.OwningColumn != duration && !remove.Contains(cell.OwningColumn))
                {
                    remove.Add(cell.OwningColumn);
                }
            }
            foreach (DataGridViewColumn column in remove)
            {
                dgw.Columns.Remove(column);
            }
        }
    }
}
