/*
 * Lets the user edit a colour correction for a playlist entry using nine faders, keeps the stored
 * settings in a grid and pushes the values to the player and to peers. Picking an entry in the
 * slots combo loads its grid row into the faders, or resets them when it has no row. Moving a
 * fader sends its value divided by 100 to the on-air layer, and with Auto Store checked it also
 * writes the row. Each grid row is keyed by the entry handle in the Tag of its first cell. Store
 * and Delete broadcast their change over UDP, and remoteAdd and remoteRemove apply incoming
 * changes from any thread. The control also paints its own border onto its parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DravoRia
{
    public class CorrectionControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// When false, fader_ValueChanged still updates labels but does not call client_send, so
        /// loading stored values into the faders does not push them to the layer.
        /// </summary>
        private bool faderCheck = true;
        private Form34 mainForm;
        /// <summary>
        /// Set from the control's size and X position in init; this class only records them.
        /// </summary>
        public int mWidth;
        public int mHeight;
        public int mPositionX;
        private Control previousParent;
        /// <summary>
        /// Drawn by ParentPaint around the outside of the control.
        /// </summary>
        public float BorderWidth = 2.0f;
        public Color BorderColor = Color.FromArgb(43, 182, 115);

        public CorrectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any handler that uses mainForm, because every such handler dereferences
        /// it. It also replaces the default BorderColor with the main form's colour.
        /// </summary>
        public void init(Form34 main)
        {
            mainForm = main;
            DravoRia.Skinning.setSkin(this, mainForm.privateFonts);
            mWidth = this.Width;
            mHeight = this.Height;
            mPositionX = this.Location.X;
            BorderColor = mainForm.BorderDefaultColor;
        }

        private void resetMix_Click(object sender, EventArgs e)
        {
            fader_mix_rgb.Value = 0;
        }

        private void resetBright_Click(object sender, EventArgs e)
        {
            fader_bright.Value = 128;
        }

        /// <summary>
        /// Works for any reset button whose name matches a fader with "reset" replaced by "fader".
        /// For example, reset_green_min maps to fader_green_min. reset_saturation is wired here as
        /// well, so saturation also resets to 128.
        /// </summary>
        private void resetColorMin_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            DravoRia.Controls._00Generic.BMFader f = (DravoRia.Controls._00Generic.BMFader)this.Controls[b.Name.Replace("reset", "fader")];

            f.Value = 128;
        }

        /// <summary>
        /// Uses the same name mapping as the Min handler but sets the fader to 255.
        /// </summary>
        private void resetColorMax_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            DravoRia.Controls._00Generic.BMFader f = (DravoRia.Controls._00Generic.BMFader)this.Controls[b.Name.Replace("reset", "fader")];

            f.Value = 255;
        }

        /// <summary>
        /// These are the fader defaults. Each assignment raises ValueChanged, so with faderCheck
        /// true and a device present, each value is also sent.
        /// </summary>
        private void reset_all_Click(object sender, EventArgs e)
        {
            fader_mix_rgb.Value = 0;
            fader_bright.Value = 128;
            fader_red_min.Value = 128;
            fader_blue_min.Value = 128;
            fader_green_min.Value = 128;
            fader_red_max.Value = 255;
            fader_blue_max.Value = 255;
            fader_green_max.Value = 255;
            fader_saturation.Value = 128;
        }

        /// <summary>
        /// Shared ValueChanged handler for all nine faders. The label and the parameter name are
        /// both derived from the fader's name, so fader_red_max with value 255 updates
        /// label_red_max and sends "red_max" with the value "2.55".
        /// </summary>
        private void fader_ValueChanged(object sender, EventArgs e)
        {
            DravoRia.Controls._00Generic.BMFader b = (DravoRia.Controls._00Generic.BMFader)sender;

            Label l = (Label)this.Controls[b.Name.Replace("fader", "label")];

            l.Text = b.Value.ToString();

            // The combo index doubles as the layer index passed to layerOnAir, and a negative
            // index means nothing is selected.
            int index = slots.SelectedIndex;

            if (index < 0)
                return;

            if (faderCheck && mainForm.pb_device.Count > 0)
                mainForm.client_send(mainForm.getPlayer().layerOnAir(index), b.Name.Replace("fader_", ""), (Convert.ToDouble(b.Value) / 100d).ToString(), LayerClass.Layer);

            if (autoStore.Checked)
            {
                store_color_0_Click(null, null);
            }
        }

        /// <summary>
        /// Writes the current fader values into the grid row for the selected entry, creating the
        /// row if it is missing. It then broadcasts the nine values with the handle. It returns
        /// silently on no selection, a missing playlist control or an unknown handle.
        /// </summary>
        private void store_color_0_Click(object sender, EventArgs e)
        {
            if (slots.SelectedIndex < 0)
                return;

            if (mainForm.json_filenames == null)
                return;

            lock (mainForm.json_filenames)
            {
                PlaylistControl ctrl = mainForm.getPlaylistControl();
                if (ctrl == null) return;

                // The combo index is used directly into getRowHandles, so slot order must follow
                // that handle list.
                string handle = (string)ctrl.getRowHandles(-100, false)[slots.SelectedIndex];

                // The handle must exist in json_filenames, because the new row's Name cell is read
                // from its "name" entry.
                if (handle == "" || handle == null || mainForm.json_filenames[handle] == null)
                    return;

                int dgw_row = checkRowsForEntry(handle);

                if (dgw_row == -1)
                {
                    dgw_row = dgw.Rows.Add();
                    dgw.Rows[dgw_row].Cells[0].Value = mainForm.json_filenames[handle]["name"];
                    dgw.Rows[dgw_row].Cells[0].Tag = handle;
                    dgw.Rows[dgw_row].Cells[1].Value = fader_mix_rgb.Value;
                    dgw.Rows[dgw_row].Cells[2].Value = fader_bright.Value;
                    dgw.Rows[dgw_row].Cells[3].Value = fader_red_min.Value;
                    dgw.Rows[dgw_row].Cells[4].Value = fader_red_max.Value;
                    dgw.Rows[dgw_row].Cells[5].Value = fader_green_min.Value;
                    dgw.Rows[dgw_row].Cells[6].Value = fader_green_max.Value;
                    dgw.Rows[dgw_row].Cells[7].Value = fader_blue_min.Value;
                    dgw.Rows[dgw_row].Cells[8].Value = fader_blue_max.Value;
                    dgw.Rows[dgw_row].Cells[9].Value = fader_saturation.Value;
                }
                else
                {
                    dgw.Rows[dgw_row].Cells[1].Value = fader_mix_rgb.Value;
                    dgw.Rows[dgw_row].Cells[2].Value = fader_bright.Value;
                    dgw.Rows[dgw_row].Cells[3].Value = fader_red_min.Value;
                    dgw.Rows[dgw_row].Cells[4].Value = fader_red_max.Value;
                    dgw.Rows[dgw_row].Cells[5].Value = fader_green_min.Value;
                    dgw.Rows[dgw_row].Cells[6].Value = fader_green_max.Value;
                    dgw.Rows[dgw_row].Cells[7].Value = fader_blue_min.Value;
                    dgw.Rows[dgw_row].Cells[8].Value = fader_blue_max.Value;
                    dgw.Rows[dgw_row].Cells[9].Value = fader_saturation.Value;
                }


                string[] parameters = { "colorCorrection", "add" };
                // Value order matches grid columns 1 to 9, and remoteAdd reads it back in that
                // order.
                object[] parameters2 = { handle, fader_mix_rgb.Value, fader_bright.Value, fader_red_min.Value, fader_red_max.Value, fader_green_min.Value, fader_green_max.Value, fader_blue_min.Value, fader_blue_max.Value, fader_saturation.Value };
                mainForm.udp_send(parameters, parameters2);
            }
        }

        /// <summary>
        /// Applies an "add" received from elsewhere. Calls from other threads re-enter through
        /// BeginInvoke on the grid's UI thread. obj must hold a handle followed by nine values. Any
        /// exception, such as a failed Convert.ToInt32, is swallowed, and nothing is broadcast
        /// back.
        /// </summary>
        public void remoteAdd(System.Collections.Generic.List<object> obj)
        {
            try
            {
                if (dgw.InvokeRequired)
                {
                    dgw.BeginInvoke(new Action(() => remoteAdd(obj)));
                    return;
                }

                if (mainForm.json_filenames == null)
                    return;

                if (obj.Count < 10)
                    return;

                string handle = (string)obj[0];

                lock (mainForm.json_filenames)
                {
                    if (handle == "" || handle == null || mainForm.json_filenames[handle] == null)
                        return;

                    int dgw_row = checkRowsForEntry(handle);

                    if (dgw_row == -1)
                    {
                        dgw_row = dgw.Rows.Add();
                        dgw.Rows[dgw_row].Cells[0].Value = mainForm.json_filenames[handle]["name"];
                        dgw.Rows[dgw_row].Cells[0].Tag = handle;
                    }

                    for (int i = 1;i<10;i++)
                    {
                        dgw.Rows[dgw_row].Cells[i].Value = Convert.ToInt32(obj[i]);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The bounds check runs on the calling thread before marshalling, so the index is checked
        /// against RowCount at call time.
        /// </summary>
        public void remoteRemove(int row)
        {
            if (row >= 0 && row < dgw.RowCount)
            {
                if (dgw.InvokeRequired)
                {
                    dgw.BeginInvoke(new Action(() =>
                    {
                        dgw.Rows.RemoveAt(row);
                    }));
                }
                else
                {
                    dgw.Rows.RemoveAt(row);
                }
            }
        }
        
        /// <summary>
        /// Loads the row of the first selected cell into the faders. This fires fader_ValueChanged
        /// for each one, so values are sent when faderCheck is true. The cast to int assumes the
        /// cells hold boxed ints, as Store and remoteAdd write them.
        /// </summary>
        private void btn_get_0_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                fader_mix_rgb.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[1].Value;
                fader_bright.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[2].Value;
                fader_red_min.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[3].Value;
                fader_red_max.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[4].Value;
                fader_green_min.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[5].Value;
                fader_green_max.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[6].Value;
                fader_blue_min.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[7].Value;
                fader_blue_max.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[8].Value;
                fader_saturation.Value = (int)dgw.Rows[dgw.SelectedCells[0].RowIndex].Cells[9].Value;
            }
        }

        /// <summary>
        /// Only the row index is broadcast, not the handle. remoteRemove removes by that index, so
        /// it hits the same entry only where the grids share row order.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (dgw.SelectedCells.Count > 0)
            {
                int row = dgw.SelectedCells[0].RowIndex;
                dgw.Rows.RemoveAt(row);

                string[] parameters = { "colorCorrection", "remove" };
                object[] parameters2 = { row };
                mainForm.udp_send(parameters, parameters2);
            }
        }

        /// <summary>
        /// Linear scan on the first cell's Tag. It returns the first matching row index, or -1. Tag
        /// must be non-null on every row, which holds for rows created by Store and remoteAdd.
        /// </summary>
        private int checkRowsForEntry(string handle)
        {
            for (int i = 0; i < dgw.RowCount;i++)
            {
                if (dgw.Rows[i].Cells[0].Tag.ToString() == handle)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Loads the stored values for the newly selected entry into the faders. faderCheck is
        /// cleared around the fader writes so loading does not re-send values to the layer.
        /// </summary>
        private void slots_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (slots.SelectedIndex < 0)
                return;

            if (mainForm.json_filenames == null)
                return;

            lock (mainForm.json_filenames)
            {
                PlaylistControl ctrl = mainForm.getPlaylistControl();
                if (ctrl == null) return;

                string handle = (string)ctrl.getRowHandles(-100, false)[slots.SelectedIndex];

                if (handle == "" || handle == null || mainForm.json_filenames[handle] == null)
                    return;

                int dgw_row = checkRowsForEntry(handle);

                if (dgw_row == -1)
                {
                    // No stored row means the entry gets the defaults. PerformClick runs
                    // reset_all_Click while sending is suppressed.
                    faderCheck = false;

                    reset_all.PerformClick();

                    faderCheck = true;

                    return;
                }

                faderCheck = false;

                fader_mix_rgb.Value = (int)dgw.Rows[dgw_row].Cells[1].Value;
                fader_bright.Value = (int)dgw.Rows[dgw_row].Cells[2].Value;
                fader_red_min.Value = (int)dgw.Rows[dgw_row].Cells[3].Value;
                fader_red_max.Value = (int)dgw.Rows[dgw_row].Cells[4].Value;
                fader_green_min.Value = (int)dgw.Rows[dgw_row].Cells[5].Value;
                fader_green_max.Value = (int)dgw.Rows[dgw_row].Cells[6].Value;
                fader_blue_min.Value = (int)dgw.Rows[dgw_row].Cells[7].Value;
                fader_blue_max.Value = (int)dgw.Rows[dgw_row].Cells[8].Value;
                fader_saturation.Value = (int)dgw.Rows[dgw_row].Cells[9].Value;

                faderCheck = true;
            }
        }

        /// <summary>
        /// Pushes an entry's stored correction to a layer, or pushes the defaults when it has no
        /// row. The handle "liveinput" always gets the defaults.
        /// </summary>
        public void setColorValue(string handle, int layer)
        {
            int dgw_row = -1;

            if (handle != "liveinput")
            {
                for (int i = 0; i < dgw.RowCount; i++)
                {
                    if (dgw.Rows[i].Cells[0].Tag.ToString() == handle)
                    {
                        dgw_row = i;
                        break;
                    }
                }
            }

            if (dgw_row == -1)
            {
                // These are the fader defaults divided by 100. For example, 128 becomes 1.28 and
                // 255 becomes 2.55. mix_rgb is sent as int 0.
                mainForm.client_send(layer, "mix_rgb", (int)0, LayerClass.Layer);
                mainForm.client_send(layer, "bright", (double)1.28, LayerClass.Layer);
                mainForm.client_send(layer, "red_min", (double)1.28, LayerClass.Layer);
                mainForm.client_send(layer, "red_max", (double)2.55, LayerClass.Layer);
                mainForm.client_send(layer, "green_min", (double)1.28, LayerClass.Layer);
                mainForm.client_send(layer, "green_max", (double)2.55, LayerClass.Layer);
                mainForm.client_send(layer, "blue_min", (double)1.28, LayerClass.Layer);
                mainForm.client_send(layer, "blue_max", (double)2.55, LayerClass.Layer);
                mainForm.client_send(layer, "saturation", (double)1.28, LayerClass.Layer);
            }
            else
            {
                // Column 0 (Name) is skipped. Each remaining column name minus "col_" is the
                // parameter name, so col_blue_min sends "blue_min". Renaming a column changes what
                // is sent.
                for (int i=1;i< dgw.Columns.Count;i++)
                {
                    mainForm.client_send(layer, dgw.Columns[i].Name.Replace("col_",""), (Convert.ToDouble(dgw.Rows[dgw_row].Cells[i].Value) / 100d), LayerClass.Layer);
                }
            }
        }

        /// <summary>
        /// Moves the Paint subscription from the old parent to the new one so the border is drawn
        /// only by the current parent. The removal works with a fresh delegate because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != previousParent)
            {
                if (this.Parent != null)
                    this.Parent.Paint += new PaintEventHandler(ParentPaint);

                if (previousParent != null)
                    previousParent.Paint -= new PaintEventHandler(ParentPaint);

                previousParent = this.Parent;
            }
        }

        /// <summary>
        /// Runs in the parent's Paint, so coordinates are the parent's. The rectangle is grown by
        /// half the pen width on each side, and the pen is centred on the path. With BorderWidth 2,
        /// the rectangle starts at Left-1 and the stroke covers Left-2 to Left, fully outside the
        /// control.
        /// </summary>
        private void ParentPaint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                float inset = BorderWidth / 2f;
                RectangleF rect = new RectangleF(
                    this.Left - inset,
                    this.Top - inset,
                    this.Width + BorderWidth,
                    this.Height + BorderWidth
                );

                path.AddRectangle(rect);
                e.Graphics.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// The border belongs to the parent's surface, so the parent must repaint when the control
        /// resizes or moves.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.Parent != null)
                this.Parent.Invalidate();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (this.Parent != null)
                this.Parent.Invalidate();
        }

        /// <summary>
        /// SelectAll needs MultiSelect, so it is turned on only for the copy. The selection is then
        /// cleared and single-select restored.
        /// </summary>
        private void bmButton1_Click(object sender, EventArgs e)
        {
            dgw.MultiSelect = true;
            dgw.SelectAll();
            Clipboard.SetDataObject(dgw.GetClipboardContent());
            dgw.ClearSelection();
            dgw.MultiSelect = false;
        }

        /// <summary>
        /// The button text holds the toggle state: "&lt;&lt;" calls colorFullRow(true) and switches
        /// to "&gt;&gt;", and any other text does the reverse.
        /// </summary>
        private void extent_Click(object sender, EventArgs e)
        {
            if (extent.Text == "<<")
            {
                mainForm.colorFullRow(true);
                extent.Text = ">>";
            }
            else
            {
                mainForm.colorFullRow(false);
                extent.Text = "<<";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls. Fader, label, reset button and column names follow the naming
        /// patterns that the handlers rely on when they derive one name from another, and each
        /// fader is preset to its reset default.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_bright = new System.Windows.Forms.Label();
            this.label_blue_max = new System.Windows.Forms.Label();
            this.label_blue_min = new System.Windows.Forms.Label();
            this.label_green_max = new System.Windows.Forms.Label();
            this.label_green_min = new System.Windows.Forms.Label();
            this.label_red_max = new System.Windows.Forms.Label();
            this.label_red_min = new System.Windows.Forms.Label();
            this.label_mix_rgb = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.columne1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_mix_rgb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_bright = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_red_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_red_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_green_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_green_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_blue_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_blue_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_saturation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fader_blue_min = new DravoRia.Controls._00Generic.BMFader();
            this.fader_green_min = new DravoRia.Controls._00Generic.BMFader();
            this.fader_red_min = new DravoRia.Controls._00Generic.BMFader();
            this.fader_blue_max = new DravoRia.Controls._00Generic.BMFader();
            this.fader_green_max = new DravoRia.Controls._00Generic.BMFader();
            this.fader_red_max = new DravoRia.Controls._00Generic.BMFader();
            this.fader_bright = new DravoRia.Controls._00Generic.BMFader();
            this.fader_mix_rgb = new DravoRia.Controls._00Generic.BMFader();
            this.btn_delete = new DravoRia.Controls._00Generic.BMButton();
            this.reset_all = new DravoRia.Controls._00Generic.BMButton();
            this.reset_blue_min = new DravoRia.Controls._00Generic.BMButton();
            this.reset_blue_max = new DravoRia.Controls._00Generic.BMButton();
            this.reset_green_min = new DravoRia.Controls._00Generic.BMButton();
            this.reset_green_max = new DravoRia.Controls._00Generic.BMButton();
            this.reset_red_min = new DravoRia.Controls._00Generic.BMButton();
            this.reset_red_max = new DravoRia.Controls._00Generic.BMButton();
            this.reset_mix_rgb = new DravoRia.Controls._00Generic.BMButton();
            this.reset_bright = new DravoRia.Controls._00Generic.BMButton();
            this.slots = new DravoRia.Controls._00Generic.BMComboBox();
            this.btn_get_0 = new DravoRia.Controls._00Generic.BMButton();
            this.store_color_0 = new DravoRia.Controls._00Generic.BMButton();
            this.fader_saturation = new DravoRia.Controls._00Generic.BMFader();
            this.label1 = new System.Windows.Forms.Label();
            this.label_saturation = new System.Windows.Forms.Label();
            this.reset_saturation = new DravoRia.Controls._00Generic.BMButton();
            this.bmButton1 = new DravoRia.Controls._00Generic.BMButton();
            this.extent = new DravoRia.Controls._00Generic.BMButton();
            this.autoStore = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.SuspendLayout();
            // 
            // label_bright
            // 
            this.label_bright.AutoSize = true;
            this.label_bright.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_bright.Location = new System.Drawing.Point(103, 169);
            this.label_bright.Name = "label_bright";
            this.label_bright.Size = new System.Drawing.Size(25, 13);
            this.label_bright.TabIndex = 204;
            this.label_bright.Text = "128";
            // 
            // label_blue_max
            // 
            this.label_blue_max.AutoSize = true;
            this.label_blue_max.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_blue_max.Location = new System.Drawing.Point(107, 601);
            this.label_blue_max.Name = "label_blue_max";
            this.label_blue_max.Size = new System.Drawing.Size(25, 13);
            this.label_blue_max.TabIndex = 200;
            this.label_blue_max.Text = "255";
            this.label_blue_max.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_blue_min
            // 
            this.label_blue_min.AutoSize = true;
            this.label_blue_min.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_blue_min.Location = new System.Drawing.Point(54, 601);
            this.label_blue_min.Name = "label_blue_min";
            this.label_blue_min.Size = new System.Drawing.Size(25, 13);
            this.label_blue_min.TabIndex = 199;
            this.label_blue_min.Text = "128";
            this.label_blue_min.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_green_max
            // 
            this.label_green_max.AutoSize = true;
            this.label_green_max.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_green_max.Location = new System.Drawing.Point(102, 446);
            this.label_green_max.Name = "label_green_max";
            this.label_green_max.Size = new System.Drawing.Size(25, 13);
            this.label_green_max.TabIndex = 198;
            this.label_green_max.Text = "255";
            this.label_green_max.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_green_min
            // 
            this.label_green_min.AutoSize = true;
            this.label_green_min.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_green_min.Location = new System.Drawing.Point(51, 446);
            this.label_green_min.Name = "label_green_min";
            this.label_green_min.Size = new System.Drawing.Size(25, 13);
            this.label_green_min.TabIndex = 197;
            this.label_green_min.Text = "128";
            this.label_green_min.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_red_max
            // 
            this.label_red_max.AutoSize = true;
            this.label_red_max.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_red_max.Location = new System.Drawing.Point(104, 307);
            this.label_red_max.Name = "label_red_max";
            this.label_red_max.Size = new System.Drawing.Size(25, 13);
            this.label_red_max.TabIndex = 196;
            this.label_red_max.Text = "255";
            this.label_red_max.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_red_min
            // 
            this.label_red_min.AutoSize = true;
            this.label_red_min.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_red_min.Location = new System.Drawing.Point(52, 307);
            this.label_red_min.Name = "label_red_min";
            this.label_red_min.Size = new System.Drawing.Size(25, 13);
            this.label_red_min.TabIndex = 195;
            this.label_red_min.Text = "128";
            this.label_red_min.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_mix_rgb
            // 
            this.label_mix_rgb.AutoSize = true;
            this.label_mix_rgb.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_mix_rgb.Location = new System.Drawing.Point(54, 169);
            this.label_mix_rgb.Name = "label_mix_rgb";
            this.label_mix_rgb.Size = new System.Drawing.Size(13, 13);
            this.label_mix_rgb.TabIndex = 194;
            this.label_mix_rgb.Text = "0";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label41.Location = new System.Drawing.Point(99, 50);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(34, 13);
            this.label41.TabIndex = 193;
            this.label41.Text = "Bright";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label37.Location = new System.Drawing.Point(73, 471);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(28, 13);
            this.label37.TabIndex = 189;
            this.label37.Text = "Blue";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label36.Location = new System.Drawing.Point(70, 320);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(36, 13);
            this.label36.TabIndex = 188;
            this.label36.Text = "Green";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label35.Location = new System.Drawing.Point(78, 181);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(27, 13);
            this.label35.TabIndex = 187;
            this.label35.Text = "Red";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label34.Location = new System.Drawing.Point(101, 484);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(27, 13);
            this.label34.TabIndex = 186;
            this.label34.Text = "Max";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label33.Location = new System.Drawing.Point(52, 484);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 13);
            this.label33.TabIndex = 185;
            this.label33.Text = "Min";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label32.Location = new System.Drawing.Point(52, 333);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 13);
            this.label32.TabIndex = 184;
            this.label32.Text = "Min";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label31.Location = new System.Drawing.Point(100, 333);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(27, 13);
            this.label31.TabIndex = 183;
            this.label31.Text = "Max";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label30.Location = new System.Drawing.Point(103, 194);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(27, 13);
            this.label30.TabIndex = 182;
            this.label30.Text = "Max";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label22.Location = new System.Drawing.Point(52, 194);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 13);
            this.label22.TabIndex = 181;
            this.label22.Text = "Min";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label21.Location = new System.Drawing.Point(47, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 180;
            this.label21.Text = "Master";
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.dgw.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columne1,
            this.col_mix_rgb,
            this.col_bright,
            this.col_red_min,
            this.col_red_max,
            this.col_green_min,
            this.col_green_max,
            this.col_blue_min,
            this.col_blue_max,
            this.col_saturation});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgw.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgw.EnableHeadersVisualStyles = false;
            this.dgw.GridColor = System.Drawing.SystemColors.Control;
            this.dgw.Location = new System.Drawing.Point(182, 49);
            this.dgw.MultiSelect = false;
            this.dgw.Name = "dgw";
            this.dgw.RowHeadersVisible = false;
            this.dgw.Size = new System.Drawing.Size(206, 560);
            this.dgw.TabIndex = 207;
            // 
            // columne1
            // 
            this.columne1.HeaderText = "Name";
            this.columne1.Name = "columne1";
            this.columne1.ReadOnly = true;
            // 
            // col_mix_rgb
            // 
            this.col_mix_rgb.HeaderText = "Mix";
            this.col_mix_rgb.Name = "col_mix_rgb";
            this.col_mix_rgb.ReadOnly = true;
            // 
            // col_bright
            // 
            this.col_bright.HeaderText = "Bright";
            this.col_bright.Name = "col_bright";
            this.col_bright.ReadOnly = true;
            // 
            // col_red_min
            // 
            this.col_red_min.HeaderText = "RedMin";
            this.col_red_min.Name = "col_red_min";
            this.col_red_min.ReadOnly = true;
            // 
            // col_red_max
            // 
            this.col_red_max.HeaderText = "RedMax";
            this.col_red_max.Name = "col_red_max";
            this.col_red_max.ReadOnly = true;
            // 
            // col_green_min
            // 
            this.col_green_min.HeaderText = "GreenMin";
            this.col_green_min.Name = "col_green_min";
            this.col_green_min.ReadOnly = true;
            // 
            // col_green_max
            // 
            this.col_green_max.HeaderText = "GreenMax";
            this.col_green_max.Name = "col_green_max";
            this.col_green_max.ReadOnly = true;
            // 
            // col_blue_min
            // 
            this.col_blue_min.HeaderText = "BlueMin";
            this.col_blue_min.Name = "col_blue_min";
            this.col_blue_min.ReadOnly = true;
            // 
            // col_blue_max
            // 
            this.col_blue_max.HeaderText = "BlueMax";
            this.col_blue_max.Name = "col_blue_max";
            this.col_blue_max.ReadOnly = true;
            // 
            // col_saturation
            // 
            this.col_saturation.HeaderText = "Saturation";
            this.col_saturation.Name = "col_saturation";
            // 
            // fader_blue_min
            // 
            this.fader_blue_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_blue_min.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_blue_min.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_blue_min.FaderBorderWidth = 2;
            this.fader_blue_min.FaderHeight = 6;
            this.fader_blue_min.Location = new System.Drawing.Point(48, 498);
            this.fader_blue_min.Maximum = 255;
            this.fader_blue_min.MinColor = System.Drawing.Color.Blue;
            this.fader_blue_min.Minimum = 0;
            this.fader_blue_min.Name = "fader_blue_min";
            this.fader_blue_min.Size = new System.Drawing.Size(34, 100);
            this.fader_blue_min.TabIndex = 226;
            this.fader_blue_min.Text = "bmFader1";
            this.fader_blue_min.Value = 128;
            this.fader_blue_min.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_green_min
            // 
            this.fader_green_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_green_min.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_green_min.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_green_min.FaderBorderWidth = 2;
            this.fader_green_min.FaderHeight = 6;
            this.fader_green_min.Location = new System.Drawing.Point(48, 347);
            this.fader_green_min.Maximum = 255;
            this.fader_green_min.MinColor = System.Drawing.Color.Green;
            this.fader_green_min.Minimum = 0;
            this.fader_green_min.Name = "fader_green_min";
            this.fader_green_min.Size = new System.Drawing.Size(34, 100);
            this.fader_green_min.TabIndex = 225;
            this.fader_green_min.Text = "bmFader1";
            this.fader_green_min.Value = 128;
            this.fader_green_min.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_red_min
            // 
            this.fader_red_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_red_min.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_red_min.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_red_min.FaderBorderWidth = 2;
            this.fader_red_min.FaderHeight = 6;
            this.fader_red_min.Location = new System.Drawing.Point(48, 208);
            this.fader_red_min.Maximum = 255;
            this.fader_red_min.MinColor = System.Drawing.Color.Red;
            this.fader_red_min.Minimum = 0;
            this.fader_red_min.Name = "fader_red_min";
            this.fader_red_min.Size = new System.Drawing.Size(34, 100);
            this.fader_red_min.TabIndex = 224;
            this.fader_red_min.Text = "bmFader1";
            this.fader_red_min.Value = 128;
            this.fader_red_min.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_blue_max
            // 
            this.fader_blue_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_blue_max.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_blue_max.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_blue_max.FaderBorderWidth = 2;
            this.fader_blue_max.FaderHeight = 6;
            this.fader_blue_max.Location = new System.Drawing.Point(99, 498);
            this.fader_blue_max.Maximum = 255;
            this.fader_blue_max.MinColor = System.Drawing.Color.Blue;
            this.fader_blue_max.Minimum = 0;
            this.fader_blue_max.Name = "fader_blue_max";
            this.fader_blue_max.Size = new System.Drawing.Size(34, 100);
            this.fader_blue_max.TabIndex = 223;
            this.fader_blue_max.Text = "bmFader1";
            this.fader_blue_max.Value = 255;
            this.fader_blue_max.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_green_max
            // 
            this.fader_green_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_green_max.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_green_max.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_green_max.FaderBorderWidth = 2;
            this.fader_green_max.FaderHeight = 6;
            this.fader_green_max.Location = new System.Drawing.Point(99, 347);
            this.fader_green_max.Maximum = 255;
            this.fader_green_max.MinColor = System.Drawing.Color.Green;
            this.fader_green_max.Minimum = 0;
            this.fader_green_max.Name = "fader_green_max";
            this.fader_green_max.Size = new System.Drawing.Size(34, 100);
            this.fader_green_max.TabIndex = 222;
            this.fader_green_max.Text = "bmFader1";
            this.fader_green_max.Value = 255;
            this.fader_green_max.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_red_max
            // 
            this.fader_red_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_red_max.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_red_max.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_red_max.FaderBorderWidth = 2;
            this.fader_red_max.FaderHeight = 6;
            this.fader_red_max.Location = new System.Drawing.Point(99, 208);
            this.fader_red_max.Maximum = 255;
            this.fader_red_max.MinColor = System.Drawing.Color.Red;
            this.fader_red_max.Minimum = 0;
            this.fader_red_max.Name = "fader_red_max";
            this.fader_red_max.Size = new System.Drawing.Size(34, 100);
            this.fader_red_max.TabIndex = 221;
            this.fader_red_max.Text = "bmFader1";
            this.fader_red_max.Value = 255;
            this.fader_red_max.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_bright
            // 
            this.fader_bright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_bright.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_bright.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_bright.FaderBorderWidth = 2;
            this.fader_bright.FaderHeight = 6;
            this.fader_bright.Location = new System.Drawing.Point(99, 66);
            this.fader_bright.Maximum = 255;
            this.fader_bright.MinColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.fader_bright.Minimum = 0;
            this.fader_bright.Name = "fader_bright";
            this.fader_bright.Size = new System.Drawing.Size(34, 100);
            this.fader_bright.TabIndex = 220;
            this.fader_bright.Text = "bmFader1";
            this.fader_bright.Value = 128;
            this.fader_bright.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // fader_mix_rgb
            // 
            this.fader_mix_rgb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_mix_rgb.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_mix_rgb.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_mix_rgb.FaderBorderWidth = 2;
            this.fader_mix_rgb.FaderHeight = 6;
            this.fader_mix_rgb.Location = new System.Drawing.Point(48, 66);
            this.fader_mix_rgb.Maximum = 255;
            this.fader_mix_rgb.MinColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.fader_mix_rgb.Minimum = 0;
            this.fader_mix_rgb.Name = "fader_mix_rgb";
            this.fader_mix_rgb.Size = new System.Drawing.Size(34, 100);
            this.fader_mix_rgb.TabIndex = 219;
            this.fader_mix_rgb.Text = "bmFader1";
            this.fader_mix_rgb.Value = 0;
            this.fader_mix_rgb.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // btn_delete
            // 
            this.btn_delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_delete.BackgroundImageClick = null;
            this.btn_delete.BackgroundImageHover = null;
            this.btn_delete.BackgroundImageToggle = null;
            this.btn_delete.BackgroundImageToggleClick = null;
            this.btn_delete.BackgroundImageToggleHover = null;
            this.btn_delete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_delete.HoverTextColor = System.Drawing.Color.White;
            this.btn_delete.Info = null;
            this.btn_delete.Location = new System.Drawing.Point(279, 699);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 218;
            this.btn_delete.Tag = "0";
            this.btn_delete.Text = "Delete";
            this.btn_delete.Toggle = false;
            this.btn_delete.UseVisualStyleBackColor = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // reset_all
            // 
            this.reset_all.BackColor = System.Drawing.Color.Transparent;
            this.reset_all.BackgroundImageClick = null;
            this.reset_all.BackgroundImageHover = null;
            this.reset_all.BackgroundImageToggle = null;
            this.reset_all.BackgroundImageToggleClick = null;
            this.reset_all.BackgroundImageToggleHover = null;
            this.reset_all.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_all.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_all.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_all.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_all.HoverTextColor = System.Drawing.Color.White;
            this.reset_all.Info = null;
            this.reset_all.Location = new System.Drawing.Point(182, 699);
            this.reset_all.Name = "reset_all";
            this.reset_all.Size = new System.Drawing.Size(75, 23);
            this.reset_all.TabIndex = 217;
            this.reset_all.Tag = "0";
            this.reset_all.Text = "Reset";
            this.reset_all.Toggle = false;
            this.reset_all.UseVisualStyleBackColor = false;
            this.reset_all.Click += new System.EventHandler(this.reset_all_Click);
            // 
            // reset_blue_min
            // 
            this.reset_blue_min.BackColor = System.Drawing.Color.Transparent;
            this.reset_blue_min.BackgroundImageClick = null;
            this.reset_blue_min.BackgroundImageHover = null;
            this.reset_blue_min.BackgroundImageToggle = null;
            this.reset_blue_min.BackgroundImageToggleClick = null;
            this.reset_blue_min.BackgroundImageToggleHover = null;
            this.reset_blue_min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_blue_min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_min.HoverTextColor = System.Drawing.Color.White;
            this.reset_blue_min.Info = null;
            this.reset_blue_min.Location = new System.Drawing.Point(26, 533);
            this.reset_blue_min.Name = "reset_blue_min";
            this.reset_blue_min.Size = new System.Drawing.Size(17, 25);
            this.reset_blue_min.TabIndex = 216;
            this.reset_blue_min.Tag = "0";
            this.reset_blue_min.Text = "R";
            this.reset_blue_min.Toggle = false;
            this.reset_blue_min.UseVisualStyleBackColor = false;
            this.reset_blue_min.Click += new System.EventHandler(this.resetColorMin_Click);
            // 
            // reset_blue_max
            // 
            this.reset_blue_max.BackColor = System.Drawing.Color.Transparent;
            this.reset_blue_max.BackgroundImageClick = null;
            this.reset_blue_max.BackgroundImageHover = null;
            this.reset_blue_max.BackgroundImageToggle = null;
            this.reset_blue_max.BackgroundImageToggleClick = null;
            this.reset_blue_max.BackgroundImageToggleHover = null;
            this.reset_blue_max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_max.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_blue_max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_blue_max.HoverTextColor = System.Drawing.Color.White;
            this.reset_blue_max.Info = null;
            this.reset_blue_max.Location = new System.Drawing.Point(137, 533);
            this.reset_blue_max.Name = "reset_blue_max";
            this.reset_blue_max.Size = new System.Drawing.Size(17, 25);
            this.reset_blue_max.TabIndex = 215;
            this.reset_blue_max.Tag = "0";
            this.reset_blue_max.Text = "R";
            this.reset_blue_max.Toggle = false;
            this.reset_blue_max.UseVisualStyleBackColor = false;
            this.reset_blue_max.Click += new System.EventHandler(this.resetColorMax_Click);
            // 
            // reset_green_min
            // 
            this.reset_green_min.BackColor = System.Drawing.Color.Transparent;
            this.reset_green_min.BackgroundImageClick = null;
            this.reset_green_min.BackgroundImageHover = null;
            this.reset_green_min.BackgroundImageToggle = null;
            this.reset_green_min.BackgroundImageToggleClick = null;
            this.reset_green_min.BackgroundImageToggleHover = null;
            this.reset_green_min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_green_min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_min.HoverTextColor = System.Drawing.Color.White;
            this.reset_green_min.Info = null;
            this.reset_green_min.Location = new System.Drawing.Point(26, 382);
            this.reset_green_min.Name = "reset_green_min";
            this.reset_green_min.Size = new System.Drawing.Size(17, 25);
            this.reset_green_min.TabIndex = 214;
            this.reset_green_min.Tag = "0";
            this.reset_green_min.Text = "R";
            this.reset_green_min.Toggle = false;
            this.reset_green_min.UseVisualStyleBackColor = false;
            this.reset_green_min.Click += new System.EventHandler(this.resetColorMin_Click);
            // 
            // reset_green_max
            // 
            this.reset_green_max.BackColor = System.Drawing.Color.Transparent;
            this.reset_green_max.BackgroundImageClick = null;
            this.reset_green_max.BackgroundImageHover = null;
            this.reset_green_max.BackgroundImageToggle = null;
            this.reset_green_max.BackgroundImageToggleClick = null;
            this.reset_green_max.BackgroundImageToggleHover = null;
            this.reset_green_max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_max.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_green_max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_green_max.HoverTextColor = System.Drawing.Color.White;
            this.reset_green_max.Info = null;
            this.reset_green_max.Location = new System.Drawing.Point(137, 382);
            this.reset_green_max.Name = "reset_green_max";
            this.reset_green_max.Size = new System.Drawing.Size(17, 25);
            this.reset_green_max.TabIndex = 213;
            this.reset_green_max.Tag = "0";
            this.reset_green_max.Text = "R";
            this.reset_green_max.Toggle = false;
            this.reset_green_max.UseVisualStyleBackColor = false;
            this.reset_green_max.Click += new System.EventHandler(this.resetColorMax_Click);
            // 
            // reset_red_min
            // 
            this.reset_red_min.BackColor = System.Drawing.Color.Transparent;
            this.reset_red_min.BackgroundImageClick = null;
            this.reset_red_min.BackgroundImageHover = null;
            this.reset_red_min.BackgroundImageToggle = null;
            this.reset_red_min.BackgroundImageToggleClick = null;
            this.reset_red_min.BackgroundImageToggleHover = null;
            this.reset_red_min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_red_min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_min.HoverTextColor = System.Drawing.Color.White;
            this.reset_red_min.Info = null;
            this.reset_red_min.Location = new System.Drawing.Point(26, 243);
            this.reset_red_min.Name = "reset_red_min";
            this.reset_red_min.Size = new System.Drawing.Size(17, 25);
            this.reset_red_min.TabIndex = 212;
            this.reset_red_min.Tag = "0";
            this.reset_red_min.Text = "R";
            this.reset_red_min.Toggle = false;
            this.reset_red_min.UseVisualStyleBackColor = false;
            this.reset_red_min.Click += new System.EventHandler(this.resetColorMin_Click);
            // 
            // reset_red_max
            // 
            this.reset_red_max.BackColor = System.Drawing.Color.Transparent;
            this.reset_red_max.BackgroundImageClick = null;
            this.reset_red_max.BackgroundImageHover = null;
            this.reset_red_max.BackgroundImageToggle = null;
            this.reset_red_max.BackgroundImageToggleClick = null;
            this.reset_red_max.BackgroundImageToggleHover = null;
            this.reset_red_max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_max.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_red_max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_red_max.HoverTextColor = System.Drawing.Color.White;
            this.reset_red_max.Info = null;
            this.reset_red_max.Location = new System.Drawing.Point(137, 243);
            this.reset_red_max.Name = "reset_red_max";
            this.reset_red_max.Size = new System.Drawing.Size(17, 25);
            this.reset_red_max.TabIndex = 211;
            this.reset_red_max.Tag = "0";
            this.reset_red_max.Text = "R";
            this.reset_red_max.Toggle = false;
            this.reset_red_max.UseVisualStyleBackColor = false;
            this.reset_red_max.Click += new System.EventHandler(this.resetColorMax_Click);
            // 
            // reset_mix_rgb
            // 
            this.reset_mix_rgb.BackColor = System.Drawing.Color.Transparent;
            this.reset_mix_rgb.BackgroundImageClick = null;
            this.reset_mix_rgb.BackgroundImageHover = null;
            this.reset_mix_rgb.BackgroundImageToggle = null;
            this.reset_mix_rgb.BackgroundImageToggleClick = null;
            this.reset_mix_rgb.BackgroundImageToggleHover = null;
            this.reset_mix_rgb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_mix_rgb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_mix_rgb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_mix_rgb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_mix_rgb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_mix_rgb.HoverTextColor = System.Drawing.Color.White;
            this.reset_mix_rgb.Info = null;
            this.reset_mix_rgb.Location = new System.Drawing.Point(26, 106);
            this.reset_mix_rgb.Name = "reset_mix_rgb";
            this.reset_mix_rgb.Size = new System.Drawing.Size(17, 25);
            this.reset_mix_rgb.TabIndex = 210;
            this.reset_mix_rgb.Tag = "0";
            this.reset_mix_rgb.Text = "R";
            this.reset_mix_rgb.Toggle = false;
            this.reset_mix_rgb.UseVisualStyleBackColor = false;
            this.reset_mix_rgb.Click += new System.EventHandler(this.resetMix_Click);
            // 
            // reset_bright
            // 
            this.reset_bright.BackColor = System.Drawing.Color.Transparent;
            this.reset_bright.BackgroundImageClick = null;
            this.reset_bright.BackgroundImageHover = null;
            this.reset_bright.BackgroundImageToggle = null;
            this.reset_bright.BackgroundImageToggleClick = null;
            this.reset_bright.BackgroundImageToggleHover = null;
            this.reset_bright.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_bright.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_bright.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_bright.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_bright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_bright.HoverTextColor = System.Drawing.Color.White;
            this.reset_bright.Info = null;
            this.reset_bright.Location = new System.Drawing.Point(137, 106);
            this.reset_bright.Name = "reset_bright";
            this.reset_bright.Size = new System.Drawing.Size(17, 25);
            this.reset_bright.TabIndex = 209;
            this.reset_bright.Tag = "0";
            this.reset_bright.Text = "R";
            this.reset_bright.Toggle = false;
            this.reset_bright.UseVisualStyleBackColor = false;
            this.reset_bright.Click += new System.EventHandler(this.resetBright_Click);
            // 
            // slots
            // 
            this.slots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.slots.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.slots.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.slots.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.slots.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.slots.FormattingEnabled = true;
            this.slots.HighlightTextColor = System.Drawing.Color.White;
            this.slots.Location = new System.Drawing.Point(43, 16);
            this.slots.Name = "slots";
            this.slots.Size = new System.Drawing.Size(121, 24);
            this.slots.TabIndex = 208;
            this.slots.SelectedIndexChanged += new System.EventHandler(this.slots_SelectedIndexChanged);
            // 
            // btn_get_0
            // 
            this.btn_get_0.BackColor = System.Drawing.Color.Transparent;
            this.btn_get_0.BackgroundImageClick = null;
            this.btn_get_0.BackgroundImageHover = null;
            this.btn_get_0.BackgroundImageToggle = null;
            this.btn_get_0.BackgroundImageToggleClick = null;
            this.btn_get_0.BackgroundImageToggleHover = null;
            this.btn_get_0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_get_0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_get_0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_get_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_get_0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.btn_get_0.HoverTextColor = System.Drawing.Color.White;
            this.btn_get_0.Info = null;
            this.btn_get_0.Location = new System.Drawing.Point(279, 659);
            this.btn_get_0.Name = "btn_get_0";
            this.btn_get_0.Size = new System.Drawing.Size(75, 23);
            this.btn_get_0.TabIndex = 206;
            this.btn_get_0.Tag = "0";
            this.btn_get_0.Text = "Get";
            this.btn_get_0.Toggle = false;
            this.btn_get_0.UseVisualStyleBackColor = false;
            this.btn_get_0.Click += new System.EventHandler(this.btn_get_0_Click);
            // 
            // store_color_0
            // 
            this.store_color_0.BackColor = System.Drawing.Color.Transparent;
            this.store_color_0.BackgroundImageClick = null;
            this.store_color_0.BackgroundImageHover = null;
            this.store_color_0.BackgroundImageToggle = null;
            this.store_color_0.BackgroundImageToggleClick = null;
            this.store_color_0.BackgroundImageToggleHover = null;
            this.store_color_0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.store_color_0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.store_color_0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.store_color_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.store_color_0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.store_color_0.HoverTextColor = System.Drawing.Color.White;
            this.store_color_0.Info = null;
            this.store_color_0.Location = new System.Drawing.Point(182, 659);
            this.store_color_0.Name = "store_color_0";
            this.store_color_0.Size = new System.Drawing.Size(75, 23);
            this.store_color_0.TabIndex = 205;
            this.store_color_0.Tag = "0";
            this.store_color_0.Text = "Store";
            this.store_color_0.Toggle = false;
            this.store_color_0.UseVisualStyleBackColor = false;
            this.store_color_0.Click += new System.EventHandler(this.store_color_0_Click);
            // 
            // fader_saturation
            // 
            this.fader_saturation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fader_saturation.FaderBackColor = System.Drawing.Color.Gray;
            this.fader_saturation.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.fader_saturation.FaderBorderWidth = 2;
            this.fader_saturation.FaderHeight = 6;
            this.fader_saturation.Location = new System.Drawing.Point(48, 640);
            this.fader_saturation.Maximum = 255;
            this.fader_saturation.MinColor = System.Drawing.Color.SlateGray;
            this.fader_saturation.Minimum = 0;
            this.fader_saturation.Name = "fader_saturation";
            this.fader_saturation.Size = new System.Drawing.Size(34, 100);
            this.fader_saturation.TabIndex = 227;
            this.fader_saturation.Text = "bmFader1";
            this.fader_saturation.Value = 128;
            this.fader_saturation.ValueChanged += new System.EventHandler(this.fader_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(40, 624);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 228;
            this.label1.Text = "Saturation";
            // 
            // label_saturation
            // 
            this.label_saturation.AutoSize = true;
            this.label_saturation.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_saturation.Location = new System.Drawing.Point(52, 743);
            this.label_saturation.Name = "label_saturation";
            this.label_saturation.Size = new System.Drawing.Size(25, 13);
            this.label_saturation.TabIndex = 229;
            this.label_saturation.Text = "128";
            this.label_saturation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // reset_saturation
            // 
            this.reset_saturation.BackColor = System.Drawing.Color.Transparent;
            this.reset_saturation.BackgroundImageClick = null;
            this.reset_saturation.BackgroundImageHover = null;
            this.reset_saturation.BackgroundImageToggle = null;
            this.reset_saturation.BackgroundImageToggleClick = null;
            this.reset_saturation.BackgroundImageToggleHover = null;
            this.reset_saturation.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_saturation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_saturation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_saturation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reset_saturation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.reset_saturation.HoverTextColor = System.Drawing.Color.White;
            this.reset_saturation.Info = null;
            this.reset_saturation.Location = new System.Drawing.Point(26, 678);
            this.reset_saturation.Name = "reset_saturation";
            this.reset_saturation.Size = new System.Drawing.Size(17, 25);
            this.reset_saturation.TabIndex = 230;
            this.reset_saturation.Tag = "0";
            this.reset_saturation.Text = "R";
            this.reset_saturation.Toggle = false;
            this.reset_saturation.UseVisualStyleBackColor = false;
            this.reset_saturation.Click += new System.EventHandler(this.resetColorMin_Click);
            // 
            // bmButton1
            // 
            this.bmButton1.BackColor = System.Drawing.Color.Transparent;
            this.bmButton1.BackgroundImageClick = null;
            this.bmButton1.BackgroundImageHover = null;
            this.bmButton1.BackgroundImageToggle = null;
            this.bmButton1.BackgroundImageToggleClick = null;
            this.bmButton1.BackgroundImageToggleHover = null;
            this.bmButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.bmButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.bmButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.bmButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bmButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.bmButton1.HoverTextColor = System.Drawing.Color.White;
            this.bmButton1.Info = null;
            this.bmButton1.Location = new System.Drawing.Point(182, 738);
            this.bmButton1.Name = "bmButton1";
            this.bmButton1.Size = new System.Drawing.Size(172, 23);
            this.bmButton1.TabIndex = 231;
            this.bmButton1.Tag = "0";
            this.bmButton1.Text = "Copy all To Clipboard";
            this.bmButton1.Toggle = false;
            this.bmButton1.UseVisualStyleBackColor = false;
            this.bmButton1.Click += new System.EventHandler(this.bmButton1_Click);
            // 
            // extent
            // 
            this.extent.BackColor = System.Drawing.Color.Transparent;
            this.extent.BackgroundImageClick = null;
            this.extent.BackgroundImageHover = null;
            this.extent.BackgroundImageToggle = null;
            this.extent.BackgroundImageToggleClick = null;
            this.extent.BackgroundImageToggleHover = null;
            this.extent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.extent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.extent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.extent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.extent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.extent.HoverTextColor = System.Drawing.Color.White;
            this.extent.Info = null;
            this.extent.Location = new System.Drawing.Point(3, 3);
            this.extent.Name = "extent";
            this.extent.Size = new System.Drawing.Size(29, 65);
            this.extent.TabIndex = 232;
            this.extent.Text = "<<";
            this.extent.Toggle = false;
            this.extent.UseVisualStyleBackColor = false;
            this.extent.Click += new System.EventHandler(this.extent_Click);
            // 
            // autoStore
            // 
            this.autoStore.AutoSize = true;
            this.autoStore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.autoStore.Location = new System.Drawing.Point(182, 624);
            this.autoStore.Name = "autoStore";
            this.autoStore.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.autoStore.Size = new System.Drawing.Size(76, 17);
            this.autoStore.TabIndex = 239;
            this.autoStore.Text = "Auto Store";
            this.autoStore.UseVisualStyleBackColor = true;
            // 
            // CorrectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.autoStore);
            this.Controls.Add(this.extent);
            this.Controls.Add(this.bmButton1);
            this.Controls.Add(this.reset_saturation);
            this.Controls.Add(this.label_saturation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fader_saturation);
            this.Controls.Add(this.fader_blue_min);
            this.Controls.Add(this.fader_green_min);
            this.Controls.Add(this.fader_red_min);
            this.Controls.Add(this.fader_blue_max);
            this.Controls.Add(this.fader_green_max);
            this.Controls.Add(this.fader_red_max);
            this.Controls.Add(this.fader_bright);
            this.Controls.Add(this.fader_mix_rgb);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.reset_all);
            this.Controls.Add(this.reset_blue_min);
            this.Controls.Add(this.reset_blue_max);
            this.Controls.Add(this.reset_green_min);
            this.Controls.Add(this.reset_green_max);
            this.Controls.Add(this.reset_red_min);
            this.Controls.Add(this.reset_red_max);
            this.Controls.Add(this.reset_mix_rgb);
            this.Controls.Add(this.reset_bright);
            this.Controls.Add(this.slots);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.btn_get_0);
            this.Controls.Add(this.store_color_0);
            this.Controls.Add(this.label_bright);
            this.Controls.Add(this.label_blue_max);
            this.Controls.Add(this.label_blue_min);
            this.Controls.Add(this.label_green_max);
            this.Controls.Add(this.label_green_min);
            this.Controls.Add(this.label_red_max);
            this.Controls.Add(this.label_red_min);
            this.Controls.Add(this.label_mix_rgb);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Name = "CorrectionControl";
            this.Size = new System.Drawing.Size(400, 765);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private DravoRia.Controls._00Generic.BMButton btn_get_0;
        private DravoRia.Controls._00Generic.BMButton store_color_0;
        private System.Windows.Forms.Label label_bright;
        private System.Windows.Forms.Label label_blue_max;
        private System.Windows.Forms.Label label_blue_min;
        private System.Windows.Forms.Label label_green_max;
        private System.Windows.Forms.Label label_green_min;
        private System.Windows.Forms.Label label_red_max;
        private System.Windows.Forms.Label label_red_min;
        private System.Windows.Forms.Label label_mix_rgb;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Each row holds one entry: the name in column 0 with the handle in its Tag, then the nine
        /// values as ints in fader order.
        /// </summary>
        private System.Windows.Forms.DataGridView dgw;
        private DravoRia.Controls._00Generic.BMButton reset_bright;
        private DravoRia.Controls._00Generic.BMButton reset_mix_rgb;
        private DravoRia.Controls._00Generic.BMButton reset_red_min;
        private DravoRia.Controls._00Generic.BMButton reset_red_max;
        private DravoRia.Controls._00Generic.BMButton reset_green_min;
        private DravoRia.Controls._00Generic.BMButton reset_green_max;
        private DravoRia.Controls._00Generic.BMButton reset_blue_min;
        private DravoRia.Controls._00Generic.BMButton reset_blue_max;
        private DravoRia.Controls._00Generic.BMButton reset_all;
        /// <summary>
        /// Public, and its indices are read as positions into the playlist handle list and as layer
        /// indices.
        /// </summary>
        public DravoRia.Controls._00Generic.BMComboBox slots;
        private DravoRia.Controls._00Generic.BMButton btn_delete;
        private DravoRia.Controls._00Generic.BMFader fader_mix_rgb;
        private DravoRia.Controls._00Generic.BMFader fader_bright;
        private DravoRia.Controls._00Generic.BMFader fader_red_max;
        private DravoRia.Controls._00Generic.BMFader fader_green_max;
        private DravoRia.Controls._00Generic.BMFader fader_blue_max;
        private DravoRia.Controls._00Generic.BMFader fader_red_min;
        private DravoRia.Controls._00Generic.BMFader fader_green_min;
        private DravoRia.Controls._00Generic.BMFader fader_blue_min;
        private DravoRia.Controls._00Generic.BMFader fader_saturation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_saturation;
        private DravoRia.Controls._00Generic.BMButton reset_saturation;
        private DravoRia.Controls._00Generic.BMButton bmButton1;
        private DravoRia.Controls._00Generic.BMButton extent;
        private System.Windows.Forms.DataGridViewTextBoxColumn columne1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_mix_rgb;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_bright;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_red_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_red_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_green_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_green_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_blue_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_blue_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_saturation;
        /// <summary>
        /// Public; when checked, every fader change also runs the Store handler.
        /// </summary>
        public System.Windows.Forms.CheckBox autoStore;
    }
}
