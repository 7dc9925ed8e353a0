namespace DravoRia
{
    partial class Form34
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRecentMenue = new System.Windows.Forms.ToolStripMenuItem();
            this.bundleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLogtoolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigToolsStripMenueItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortkeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeview_nenustrip_file = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertInPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addInPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.event_remove = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.password = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.copyOsc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyOSCAdresseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNameToolStripName = new System.Windows.Forms.ToolStripMenuItem();
            this.customControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customButtons = new System.Windows.Forms.ToolStripMenuItem();
            this.customFaders = new System.Windows.Forms.ToolStripMenuItem();
            this.labelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numericToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customControlItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.commandItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceEntrysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hidePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOSCAdressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_menuestrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.upload = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treePanel = new DravoRia.Controls._00Generic.BMPanel();
            this.bmTabControl1 = new DravoRia.Controls._00Generic.BMTabControl();
            this.tree = new System.Windows.Forms.TabPage();
            this.treeControl = new DravoRia.ProjectTreeControl();
            this.remoting = new System.Windows.Forms.TabPage();
            this.customControlPanel = new DravoRia.Controls._00Generic.BMPanel();
            this.moveMode_lb = new System.Windows.Forms.Label();
            this.bmPanel6 = new DravoRia.Controls._00Generic.BMPanel();
            this.file_btn = new DravoRia.Controls._00Generic.BMButton();
            this.info_btn = new DravoRia.Controls._00Generic.BMButton();
            this.custom_btn = new DravoRia.Controls._00Generic.BMButton();
            this.bmPanel5 = new DravoRia.Controls._00Generic.BMPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.playerPanel = new DravoRia.Controls._00Generic.BMPanel();
            this.player1 = new DravoRia.Player();
            this.bmPanel3 = new DravoRia.Controls._00Generic.BMPanel();
            this.clock_lb = new System.Windows.Forms.Label();
            this.timeZoneLabel = new System.Windows.Forms.Label();
            this.mtcLabel = new System.Windows.Forms.Label();
            this.systemFpsLb = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.connect = new DravoRia.Controls._00Generic.BMButton();
            this.upload_btn = new DravoRia.Controls._00Generic.BMButton();
            this.abortUpload = new DravoRia.Controls._00Generic.BMButton();
            this.btn_manager_mode = new DravoRia.Controls._00Generic.BMButton();
            this.config_button = new DravoRia.Controls._00Generic.BMButton();
            this.master_slots = new DravoRia.Controls._00Generic.BMButton();
            this.switch_function = new DravoRia.Controls._00Generic.BMButton();
            this.getlayerinfo = new DravoRia.Controls._00Generic.BMButton();
            this.gotoClients = new DravoRia.Controls._00Generic.BMButton();
            this.label46 = new System.Windows.Forms.Label();
            this.btn_matrix_main = new DravoRia.Controls._00Generic.BMButton();
            this.btn_matrix_backup = new DravoRia.Controls._00Generic.BMButton();
            this.centerPanel = new DravoRia.Controls._00Generic.BMPanel();
            this.tabControl1 = new DravoRia.Controls._00Generic.BMTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.playlistControl2 = new DravoRia.PlaylistControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bmPanel2 = new DravoRia.Controls._00Generic.BMPanel();
            this.addPlaylist_btn = new DravoRia.Controls._00Generic.BMButton();
            this.removePlaylist_btn = new DravoRia.Controls._00Generic.BMButton();
            this.tab_move_left = new DravoRia.Controls._00Generic.BMButton();
            this.tab_move_right = new DravoRia.Controls._00Generic.BMButton();
            this.configPanel = new DravoRia.Controls._00Generic.BMPanel();
            this.file_transfer = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventPanel1 = new System.Windows.Forms.Panel();
            this.eventPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.eventEmptyControl1 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl2 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl3 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl4 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl5 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl6 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl7 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl8 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl9 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl10 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl11 = new DravoRia.Controls.Event.eventEmptyControl();
            this.eventEmptyControl12 = new DravoRia.Controls.Event.eventEmptyControl();
            this.bmPanel4 = new DravoRia.Controls._00Generic.BMPanel();
            this.abort_event = new DravoRia.Controls._00Generic.BMButton();
            this.time_event_label = new System.Windows.Forms.Label();
            this.eventPlaylist = new System.Windows.Forms.Label();
            this.siteEvent = new System.Windows.Forms.Label();
            this.eventUp = new DravoRia.Controls._00Generic.BMButton();
            this.eventDown = new DravoRia.Controls._00Generic.BMButton();
            this.bmPanel1 = new DravoRia.Controls._00Generic.BMPanel();
            this.debugger = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.oscMessage = new System.Windows.Forms.TextBox();
            this.clear_debugger = new DravoRia.Controls._00Generic.BMButton();
            this.button4 = new DravoRia.Controls._00Generic.BMButton();
            this.label48 = new System.Windows.Forms.Label();
            this.thumb_pic = new System.Windows.Forms.PictureBox();
            this.masterSlotsControl1 = new DravoRia.MasterSlotsControl();
            this.correctionControl1 = new DravoRia.CorrectionControl();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.ConfigToolsStripMenueItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.openRecentMenue,
            this.bundleToolStripMenuItem,
            this.saveLogtoolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "File";
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Text = "New Project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.save_Click);
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAs_Click);
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.load_Click);
            this.openRecentMenue.Name = "openRecentMenue";
            this.openRecentMenue.Text = "Open Recent";
            this.bundleToolStripMenuItem.Name = "bundleToolStripMenuItem";
            this.bundleToolStripMenuItem.Text = "Bundle";
            this.bundleToolStripMenuItem.Click += new System.EventHandler(this.bundle_Click);
            this.saveLogtoolStripMenuItem2.Name = "saveLogtoolStripMenuItem2";
            this.saveLogtoolStripMenuItem2.Text = "Save Logfile";
            this.saveLogtoolStripMenuItem2.Click += new System.EventHandler(this.saveLogFile);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.ConfigToolsStripMenueItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showContentToolStripMenuItem,
            this.shortkeysToolStripMenuItem});
            this.ConfigToolsStripMenueItem.Name = "ConfigToolsStripMenueItem";
            this.ConfigToolsStripMenueItem.Text = "Tools";
            this.showContentToolStripMenuItem.Name = "showContentToolStripMenuItem";
            this.showContentToolStripMenuItem.Text = "Show Content";
            this.shortkeysToolStripMenuItem.Name = "shortkeysToolStripMenuItem";
            this.shortkeysToolStripMenuItem.Text = "Shortkeys";
            this.shortkeysToolStripMenuItem.Click += new System.EventHandler(this.shortkeysToolStripMenuItem_Click);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "About";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // treeview_nenustrip_file
            // 
            this.treeview_nenustrip_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem,
            this.insertInPlaylistToolStripMenuItem,
            this.addInPlaylistToolStripMenuItem});
            this.treeview_nenustrip_file.Name = "treeview_nenustrip_file";
            this.treeview_nenustrip_file.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.treeview_menustrip_file_ItemClicked);
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            this.insertInPlaylistToolStripMenuItem.Name = "insertInPlaylistToolStripMenuItem";
            this.insertInPlaylistToolStripMenuItem.Text = "Insert in Playlist";
            this.addInPlaylistToolStripMenuItem.Name = "addInPlaylistToolStripMenuItem";
            this.addInPlaylistToolStripMenuItem.Text = "Add in Playlist";
            this.event_remove.Name = "event_remove";
            // 
            // password
            // 
            this.password.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox2});
            this.password.Name = "password";
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox2_KeyDown);
            // 
            // copyOsc
            // 
            this.copyOsc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyOSCAdresseToolStripMenuItem,
            this.copyNameToolStripName});
            this.copyOsc.Name = "copyOsc";
            this.copyOSCAdresseToolStripMenuItem.Name = "copyOSCAdresseToolStripMenuItem";
            this.copyOSCAdresseToolStripMenuItem.Text = "Copy OSC Adress";
            this.copyOSCAdresseToolStripMenuItem.Click += new System.EventHandler(this.copyOSCAdresseToolStripMenuItem_Click);
            this.copyNameToolStripName.Name = "copyNameToolStripName";
            this.copyNameToolStripName.Text = "Copy Name";
            this.copyNameToolStripName.Click += new System.EventHandler(this.copyNameToolStripName_Click);
            // 
            // customControl
            // 
            this.customControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customButtons,
            this.customFaders,
            this.labelToolStripMenuItem,
            this.numericToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveMenuItem});
            this.customControl.Name = "customControl";
            this.customControl.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.customControl_ItemClicked);
            this.customButtons.Name = "customButtons";
            this.customButtons.Text = "Button";
            this.customFaders.Name = "customFaders";
            this.customFaders.Text = "Fader";
            this.labelToolStripMenuItem.Name = "labelToolStripMenuItem";
            this.labelToolStripMenuItem.Text = "Label";
            this.numericToolStripMenuItem.Name = "numericToolStripMenuItem";
            this.numericToolStripMenuItem.Text = "Numeric";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.moveMenuItem.Name = "moveMenuItem";
            this.moveMenuItem.Text = "Move";
            this.moveMenuItem.Click += new System.EventHandler(this.moveMenuItem_Click);
            // 
            // customControlItem
            // 
            this.customControlItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commandItem,
            this.moveItem,
            this.removeItem});
            this.customControlItem.Name = "customControlItem";
            this.commandItem.Name = "commandItem";
            this.commandItem.Text = "Properties";
            this.commandItem.Click += new System.EventHandler(this.commandItem_Click);
            this.moveItem.Name = "moveItem";
            this.moveItem.Text = "Move";
            this.moveItem.Click += new System.EventHandler(this.moveMenuItem_Click);
            this.removeItem.Name = "removeItem";
            this.removeItem.Text = "Remove";
            this.removeItem.Click += new System.EventHandler(this.removeItem_Click);
            // 
            // cellMenuStrip
            // 
            this.cellMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.removeToolStripMenuItem2,
            this.replaceEntrysToolStripMenuItem,
            this.hidePlaylistToolStripMenuItem,
            this.copyNameToolStripMenuItem,
            this.copyOSCAdressToolStripMenuItem});
            this.cellMenuStrip.Name = "cellMenuStrip";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Playlist";
            this.toolStripMenuItem1.DropDownOpening += new System.EventHandler(this.toolStripMenuItem1_DropDownOpening);
            this.removeToolStripMenuItem2.Name = "removeToolStripMenuItem2";
            this.removeToolStripMenuItem2.Text = "Remove Entry";
            this.removeToolStripMenuItem2.Click += new System.EventHandler(this.removeToolStripMenuItem2_Click);
            this.replaceEntrysToolStripMenuItem.Name = "replaceEntrysToolStripMenuItem";
            this.replaceEntrysToolStripMenuItem.Text = "Replace Entrys";
            this.replaceEntrysToolStripMenuItem.Click += new System.EventHandler(this.replaceEntrysToolStripMenuItem_Click);
            this.hidePlaylistToolStripMenuItem.Name = "hidePlaylistToolStripMenuItem";
            this.hidePlaylistToolStripMenuItem.Text = "Hide Playlist";
            this.hidePlaylistToolStripMenuItem.Click += new System.EventHandler(this.hidePlaylistToolStripMenuItem_Click);
            this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
            this.copyNameToolStripMenuItem.Text = "Copy Name";
            this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.copyNameToolStripName_Click);
            this.copyOSCAdressToolStripMenuItem.Name = "copyOSCAdressToolStripMenuItem";
            this.copyOSCAdressToolStripMenuItem.Text = "Copy OSC Adress";
            this.copyOSCAdressToolStripMenuItem.Click += new System.EventHandler(this.copyOSCAdresseToolStripMenuItem_Click);
            // 
            // tab_menuestrip
            // 
            this.tab_menuestrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPlaylistToolStripMenuItem,
            this.renameToolStripMenuItem1,
            this.removePlaylistToolStripMenuItem,
            this.toolStripMenuItem2});
            this.tab_menuestrip.Name = "tab_menuestrip";
            this.tab_menuestrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tab_menuestrip_ItemClicked);
            this.addPlaylistToolStripMenuItem.Name = "addPlaylistToolStripMenuItem";
            this.addPlaylistToolStripMenuItem.Text = "Add Playlist";
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.Text = "Rename";
            this.removePlaylistToolStripMenuItem.Name = "removePlaylistToolStripMenuItem";
            this.removePlaylistToolStripMenuItem.Text = "Remove Playlist";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Duplicate Playlist";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // timers
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.upload.Interval = 1000;
            this.upload.Tick += new System.EventHandler(this.upload_Tick);
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // mainPanel: the centre column at the sizes its controls are designed for (the
            // playlist area 1530x740, the config panel 1302x719); a smaller window scrolls it.
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.AutoScrollMinSize = new System.Drawing.Size(0, 1190);
            this.mainPanel.Controls.Add(this.tableLayoutPanel2);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 269F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.treePanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mainPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.masterSlotsControl1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.correctionControl1, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.bmTabControl1);
            this.treePanel.Controls.Add(this.bmPanel6);
            this.treePanel.Controls.Add(this.bmPanel5);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Margin = new System.Windows.Forms.Padding(0);
            this.treePanel.Name = "treePanel";
            this.bmPanel5.BackgroundImage = global::DravoRia.Properties.Resources.bc_icon2;
            this.bmPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bmPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.bmPanel5.Height = 60;
            this.bmPanel5.Name = "bmPanel5";
            this.bmPanel6.Controls.Add(this.custom_btn);
            this.bmPanel6.Controls.Add(this.info_btn);
            this.bmPanel6.Controls.Add(this.file_btn);
            this.bmPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.bmPanel6.Height = 30;
            this.bmPanel6.Name = "bmPanel6";
            this.file_btn.Location = new System.Drawing.Point(3, 3);
            this.file_btn.Name = "file_btn";
            this.file_btn.Size = new System.Drawing.Size(72, 24);
            this.file_btn.Text = "Files";
            this.file_btn.Click += new System.EventHandler(this.file_btn_Click);
            this.info_btn.Location = new System.Drawing.Point(79, 3);
            this.info_btn.Name = "info_btn";
            this.info_btn.Size = new System.Drawing.Size(72, 24);
            this.info_btn.Text = "Info";
            this.custom_btn.Location = new System.Drawing.Point(155, 3);
            this.custom_btn.Name = "custom_btn";
            this.custom_btn.Size = new System.Drawing.Size(72, 24);
            this.custom_btn.Text = "Custom";
            this.custom_btn.Click += new System.EventHandler(this.custom_btn_Click);
            // 
            // bmTabControl1
            // 
            this.bmTabControl1.Controls.Add(this.tree);
            this.bmTabControl1.Controls.Add(this.remoting);
            this.bmTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bmTabControl1.Name = "bmTabControl1";
            this.bmTabControl1.SelectedIndex = 0;
            this.bmTabControl1.SelectedIndexChanged += new System.EventHandler(this.bmTabControl1_TabIndexChanged);
            this.tree.Controls.Add(this.treeControl);
            this.tree.Name = "tree";
            this.tree.Text = "Project";
            this.treeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeControl.Name = "treeControl";
            this.remoting.Controls.Add(this.moveMode_lb);
            this.remoting.Controls.Add(this.customControlPanel);
            this.remoting.Name = "remoting";
            this.remoting.Text = "Remoting";
            this.customControlPanel.ContextMenuStrip = this.customControl;
            this.customControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customControlPanel.Name = "customControlPanel";
            this.customControlPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.customControlPanel_MouseDown);
            this.moveMode_lb.AutoSize = true;
            this.moveMode_lb.Location = new System.Drawing.Point(3, 3);
            this.moveMode_lb.Name = "moveMode_lb";
            this.moveMode_lb.Text = "Move Mode";
            this.moveMode_lb.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.Controls.Add(this.playerPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.centerPanel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.eventPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.bmPanel1, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // playerPanel
            // 
            this.playerPanel.Controls.Add(this.player1);
            this.playerPanel.Controls.Add(this.bmPanel3);
            this.playerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.playerPanel.Name = "playerPanel";
            this.player1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.player1.Name = "player1";
            this.bmPanel3.Controls.Add(this.clock_lb);
            this.bmPanel3.Controls.Add(this.timeZoneLabel);
            this.bmPanel3.Controls.Add(this.mtcLabel);
            this.bmPanel3.Controls.Add(this.systemFpsLb);
            this.bmPanel3.Controls.Add(this.label20);
            this.bmPanel3.Controls.Add(this.connect);
            this.bmPanel3.Controls.Add(this.upload_btn);
            this.bmPanel3.Controls.Add(this.abortUpload);
            this.bmPanel3.Controls.Add(this.btn_manager_mode);
            this.bmPanel3.Controls.Add(this.config_button);
            this.bmPanel3.Controls.Add(this.master_slots);
            this.bmPanel3.Controls.Add(this.switch_function);
            this.bmPanel3.Controls.Add(this.getlayerinfo);
            this.bmPanel3.Controls.Add(this.gotoClients);
            this.bmPanel3.Controls.Add(this.label46);
            this.bmPanel3.Controls.Add(this.btn_matrix_main);
            this.bmPanel3.Controls.Add(this.btn_matrix_backup);
            this.bmPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.bmPanel3.Name = "bmPanel3";
            this.bmPanel3.Width = 300;
            this.clock_lb.AutoSize = true;
            this.clock_lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.clock_lb.Location = new System.Drawing.Point(6, 4);
            this.clock_lb.Name = "clock_lb";
            this.clock_lb.Text = "00:00:00";
            this.timeZoneLabel.AutoSize = true;
            this.timeZoneLabel.Location = new System.Drawing.Point(110, 10);
            this.timeZoneLabel.Name = "timeZoneLabel";
            this.timeZoneLabel.Text = "UTC";
            this.mtcLabel.AutoSize = true;
            this.mtcLabel.Location = new System.Drawing.Point(160, 10);
            this.mtcLabel.Name = "mtcLabel";
            this.mtcLabel.Text = "00:00:00:00";
            this.systemFpsLb.AutoSize = true;
            this.systemFpsLb.Location = new System.Drawing.Point(6, 34);
            this.systemFpsLb.Name = "systemFpsLb";
            this.systemFpsLb.Text = "System FPS";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(160, 34);
            this.label20.Name = "label20";
            this.label20.Text = "MTC";
            this.connect.BackgroundImage = global::DravoRia.Properties.Resources.remote_connect;
            this.connect.BackgroundImageClick = global::DravoRia.Properties.Resources.remote_connect_click;
            this.connect.BackgroundImageHover = global::DravoRia.Properties.Resources.remote_connect_hover;
            this.connect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.connect.Location = new System.Drawing.Point(6, 58);
            this.connect.Name = "connect";
            this.connect.Size = new System.Drawing.Size(90, 28);
            this.connect.Text = "Connect";
            this.connect.Click += new System.EventHandler(this.connect_Click);
            this.connect.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.upload_btn.BackgroundImage = global::DravoRia.Properties.Resources.remote_file_upload;
            this.upload_btn.BackgroundImageClick = global::DravoRia.Properties.Resources.remote_file_upload_click;
            this.upload_btn.BackgroundImageHover = global::DravoRia.Properties.Resources.remote_file_upload_hover;
            this.upload_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.upload_btn.Location = new System.Drawing.Point(102, 58);
            this.upload_btn.Name = "upload_btn";
            this.upload_btn.Size = new System.Drawing.Size(90, 28);
            this.upload_btn.Text = "Upload";
            this.upload_btn.Click += new System.EventHandler(this.upload_btn_Click);
            this.upload_btn.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.abortUpload.BackgroundImage = global::DravoRia.Properties.Resources.events_abort;
            this.abortUpload.BackgroundImageClick = global::DravoRia.Properties.Resources.events_abort_click;
            this.abortUpload.BackgroundImageHover = global::DravoRia.Properties.Resources.events_abort_hover;
            this.abortUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.abortUpload.Location = new System.Drawing.Point(198, 58);
            this.abortUpload.Name = "abortUpload";
            this.abortUpload.Size = new System.Drawing.Size(90, 28);
            this.abortUpload.Text = "Abort Upload";
            this.abortUpload.Click += new System.EventHandler(this.abortUpload_Click);
            this.btn_manager_mode.BackgroundImage = global::DravoRia.Properties.Resources.remote_operator_mode;
            this.btn_manager_mode.BackgroundImageClick = global::DravoRia.Properties.Resources.remote_operator_mode_click;
            this.btn_manager_mode.BackgroundImageHover = global::DravoRia.Properties.Resources.remote_operator_mode_hover;
            this.btn_manager_mode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_manager_mode.BackgroundImageToggle = global::DravoRia.Properties.Resources.remote_chillout_mode;
            this.btn_manager_mode.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.remote_chillout_mode_click;
            this.btn_manager_mode.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.remote_chillout_mode_hover;
            this.btn_manager_mode.Location = new System.Drawing.Point(6, 92);
            this.btn_manager_mode.Name = "btn_manager_mode";
            this.btn_manager_mode.Size = new System.Drawing.Size(90, 28);
            this.btn_manager_mode.Text = "Manager";
            this.btn_manager_mode.Toggle = true;
            this.btn_manager_mode.Click += new System.EventHandler(this.btn_manager_mode_Click);
            this.btn_manager_mode.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.config_button.BackgroundImage = global::DravoRia.Properties.Resources.playlist_setup;
            this.config_button.BackgroundImageClick = global::DravoRia.Properties.Resources.playlist_setup_click;
            this.config_button.BackgroundImageHover = global::DravoRia.Properties.Resources.playlist_setup_hover;
            this.config_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.config_button.BackgroundImageToggle = global::DravoRia.Properties.Resources.playlist_setup;
            this.config_button.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.playlist_setup_click;
            this.config_button.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.playlist_setup_hover;
            this.config_button.Location = new System.Drawing.Point(102, 92);
            this.config_button.Name = "config_button";
            this.config_button.Size = new System.Drawing.Size(90, 28);
            this.config_button.Text = "Config";
            this.config_button.Toggle = true;
            this.master_slots.BackgroundImage = global::DravoRia.Properties.Resources.playlist_bright;
            this.master_slots.BackgroundImageClick = global::DravoRia.Properties.Resources.playlist_bright_click;
            this.master_slots.BackgroundImageHover = global::DravoRia.Properties.Resources.playlist_bright_hover;
            this.master_slots.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.master_slots.BackgroundImageToggle = global::DravoRia.Properties.Resources.playlist_bright;
            this.master_slots.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.playlist_bright_click;
            this.master_slots.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.playlist_bright_hover;
            this.master_slots.Location = new System.Drawing.Point(198, 92);
            this.master_slots.Name = "master_slots";
            this.master_slots.Size = new System.Drawing.Size(90, 28);
            this.master_slots.Text = "Master";
            this.master_slots.Toggle = true;
            this.master_slots.Click += new System.EventHandler(this.switch_master_function_Click);
            this.master_slots.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.switch_function.BackgroundImage = global::DravoRia.Properties.Resources.playlist_color;
            this.switch_function.BackgroundImageClick = global::DravoRia.Properties.Resources.playlist_color_click;
            this.switch_function.BackgroundImageHover = global::DravoRia.Properties.Resources.playlist_color_hover;
            this.switch_function.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.switch_function.BackgroundImageToggle = global::DravoRia.Properties.Resources.playlist_color;
            this.switch_function.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.playlist_color_click;
            this.switch_function.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.playlist_color_hover;
            this.switch_function.Location = new System.Drawing.Point(6, 126);
            this.switch_function.Name = "switch_function";
            this.switch_function.Size = new System.Drawing.Size(90, 28);
            this.switch_function.Text = "Color";
            this.switch_function.Toggle = true;
            this.switch_function.Click += new System.EventHandler(this.switch_function_Click);
            this.switch_function.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.getlayerinfo.Location = new System.Drawing.Point(102, 126);
            this.getlayerinfo.Name = "getlayerinfo";
            this.getlayerinfo.Size = new System.Drawing.Size(90, 28);
            this.getlayerinfo.Text = "Layer Info";
            this.getlayerinfo.Click += new System.EventHandler(this.bmButton1_Click);
            this.gotoClients.Location = new System.Drawing.Point(198, 126);
            this.gotoClients.Name = "gotoClients";
            this.gotoClients.Size = new System.Drawing.Size(90, 28);
            this.gotoClients.Text = "Clients";
            this.gotoClients.Click += new System.EventHandler(this.gotoClients_Click);
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 164);
            this.label46.Name = "label46";
            this.label46.Text = "Matrix";
            this.btn_matrix_main.Location = new System.Drawing.Point(102, 158);
            this.btn_matrix_main.Name = "btn_matrix_main";
            this.btn_matrix_main.Size = new System.Drawing.Size(90, 28);
            this.btn_matrix_main.Text = "Main";
            this.btn_matrix_main.Click += new System.EventHandler(this.lightware_to_Main);
            this.btn_matrix_main.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.btn_matrix_backup.Location = new System.Drawing.Point(198, 158);
            this.btn_matrix_backup.Name = "btn_matrix_backup";
            this.btn_matrix_backup.Size = new System.Drawing.Size(90, 28);
            this.btn_matrix_backup.Text = "Backup";
            this.btn_matrix_backup.Click += new System.EventHandler(this.lightware_to_Backup);
            this.btn_matrix_backup.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.tabControl1);
            this.centerPanel.Controls.Add(this.configPanel);
            this.centerPanel.Controls.Add(this.file_transfer);
            this.centerPanel.Controls.Add(this.bmPanel2);
            this.centerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.centerPanel.Name = "centerPanel";
            this.bmPanel2.Controls.Add(this.addPlaylist_btn);
            this.bmPanel2.Controls.Add(this.removePlaylist_btn);
            this.bmPanel2.Controls.Add(this.tab_move_left);
            this.bmPanel2.Controls.Add(this.tab_move_right);
            this.bmPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.bmPanel2.Width = 24;
            this.bmPanel2.Name = "bmPanel2";
            this.addPlaylist_btn.BackgroundImage = global::DravoRia.Properties.Resources.playlist_add;
            this.addPlaylist_btn.BackgroundImageClick = global::DravoRia.Properties.Resources.playlist_add_click;
            this.addPlaylist_btn.BackgroundImageHover = global::DravoRia.Properties.Resources.playlist_add_hover;
            this.addPlaylist_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addPlaylist_btn.Location = new System.Drawing.Point(1, 2);
            this.addPlaylist_btn.Name = "addPlaylist_btn";
            this.addPlaylist_btn.Size = new System.Drawing.Size(22, 22);
            this.addPlaylist_btn.Text = "+";
            this.addPlaylist_btn.Click += new System.EventHandler(this.addPlaylist_btn_Click);
            this.addPlaylist_btn.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.removePlaylist_btn.BackgroundImage = global::DravoRia.Properties.Resources.playlist_delete;
            this.removePlaylist_btn.BackgroundImageClick = global::DravoRia.Properties.Resources.playlist_delete_click;
            this.removePlaylist_btn.BackgroundImageHover = global::DravoRia.Properties.Resources.playlist_delete_hover;
            this.removePlaylist_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.removePlaylist_btn.Location = new System.Drawing.Point(1, 28);
            this.removePlaylist_btn.Name = "removePlaylist_btn";
            this.removePlaylist_btn.Size = new System.Drawing.Size(22, 22);
            this.removePlaylist_btn.Text = "-";
            this.removePlaylist_btn.Click += new System.EventHandler(this.removePlaylist_btn_Click);
            this.removePlaylist_btn.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.tab_move_left.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_back;
            this.tab_move_left.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_back_click;
            this.tab_move_left.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_back_hover;
            this.tab_move_left.Location = new System.Drawing.Point(1, 54);
            this.tab_move_left.Name = "tab_move_left";
            this.tab_move_left.Size = new System.Drawing.Size(22, 22);
            this.tab_move_left.Text = "<";
            this.tab_move_left.Click += new System.EventHandler(this.tab_move_left_Click);
            this.tab_move_right.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_next;
            this.tab_move_right.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_next_click;
            this.tab_move_right.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_next_hover;
            this.tab_move_right.Location = new System.Drawing.Point(1, 80);
            this.tab_move_right.Name = "tab_move_right";
            this.tab_move_right.Size = new System.Drawing.Size(22, 22);
            this.tab_move_right.Text = ">";
            this.tab_move_right.Click += new System.EventHandler(this.tab_move_right_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.AllowDrop = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabControl1_ControlAdded);
            this.tabControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.tc_DragOver);
            this.tabControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            this.tabControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDoubleClick);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            this.tabControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tc_MouseMove);
            this.tabPage1.Controls.Add(this.playlistControl2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "tabPage1";
            this.playlistControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playlistControl2.Name = "playlistControl";
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "tabPage2";
            this.configPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configPanel.Name = "configPanel";
            this.configPanel.Visible = false;
            // 
            // file_transfer
            // 
            this.file_transfer.AllowUserToAddRows = false;
            this.file_transfer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.progress});
            this.file_transfer.Dock = System.Windows.Forms.DockStyle.Top;
            this.file_transfer.Height = 120;
            this.file_transfer.Name = "file_transfer";
            this.file_transfer.RowHeadersVisible = false;
            this.dataGridViewTextBoxColumn2.HeaderText = "File";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn3.HeaderText = "Key";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn4.HeaderText = "Client";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn5.HeaderText = "State";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.progress.HeaderText = "Progress";
            this.progress.Name = "progress";
            // 
            // eventPanel1
            // 
            this.eventPanel1.Controls.Add(this.eventPanel);
            this.eventPanel1.Controls.Add(this.bmPanel4);
            this.eventPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.eventPanel1.Name = "eventPanel1";
            this.eventPanel.AutoScroll = true;
            this.eventPanel.Controls.Add(this.eventEmptyControl1);
            this.eventPanel.Controls.Add(this.eventEmptyControl2);
            this.eventPanel.Controls.Add(this.eventEmptyControl3);
            this.eventPanel.Controls.Add(this.eventEmptyControl4);
            this.eventPanel.Controls.Add(this.eventEmptyControl5);
            this.eventPanel.Controls.Add(this.eventEmptyControl6);
            this.eventPanel.Controls.Add(this.eventEmptyControl7);
            this.eventPanel.Controls.Add(this.eventEmptyControl8);
            this.eventPanel.Controls.Add(this.eventEmptyControl9);
            this.eventPanel.Controls.Add(this.eventEmptyControl10);
            this.eventPanel.Controls.Add(this.eventEmptyControl11);
            this.eventPanel.Controls.Add(this.eventEmptyControl12);
            this.eventPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventPanel.Name = "eventPanel";
            this.eventEmptyControl1.Name = "eventEmptyControl1";
            this.eventEmptyControl2.Name = "eventEmptyControl2";
            this.eventEmptyControl3.Name = "eventEmptyControl3";
            this.eventEmptyControl4.Name = "eventEmptyControl4";
            this.eventEmptyControl5.Name = "eventEmptyControl5";
            this.eventEmptyControl6.Name = "eventEmptyControl6";
            this.eventEmptyControl7.Name = "eventEmptyControl7";
            this.eventEmptyControl8.Name = "eventEmptyControl8";
            this.eventEmptyControl9.Name = "eventEmptyControl9";
            this.eventEmptyControl10.Name = "eventEmptyControl10";
            this.eventEmptyControl11.Name = "eventEmptyControl11";
            this.eventEmptyControl12.Name = "eventEmptyControl12";
            this.bmPanel4.Controls.Add(this.abort_event);
            this.bmPanel4.Controls.Add(this.time_event_label);
            this.bmPanel4.Controls.Add(this.eventPlaylist);
            this.bmPanel4.Controls.Add(this.siteEvent);
            this.bmPanel4.Controls.Add(this.eventUp);
            this.bmPanel4.Controls.Add(this.eventDown);
            this.bmPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.bmPanel4.Name = "bmPanel4";
            this.bmPanel4.Width = 200;
            this.abort_event.BackgroundImage = global::DravoRia.Properties.Resources.events_abort;
            this.abort_event.BackgroundImageClick = global::DravoRia.Properties.Resources.events_abort_click;
            this.abort_event.BackgroundImageHover = global::DravoRia.Properties.Resources.events_abort_hover;
            this.abort_event.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.abort_event.Location = new System.Drawing.Point(6, 6);
            this.abort_event.Name = "abort_event";
            this.abort_event.Size = new System.Drawing.Size(90, 40);
            this.abort_event.Text = "Abort Event";
            this.abort_event.Click += new System.EventHandler(this.abort_event_Click);
            this.abort_event.MouseEnter += new System.EventHandler(this.mouseEnter);
            this.time_event_label.AutoSize = true;
            this.time_event_label.Location = new System.Drawing.Point(102, 8);
            this.time_event_label.Name = "time_event_label";
            this.time_event_label.Text = "00:00:00";
            this.eventPlaylist.AutoSize = true;
            this.eventPlaylist.Location = new System.Drawing.Point(102, 30);
            this.eventPlaylist.Name = "eventPlaylist";
            this.eventPlaylist.Text = "";
            this.siteEvent.AutoSize = true;
            this.siteEvent.Location = new System.Drawing.Point(6, 60);
            this.siteEvent.Name = "siteEvent";
            this.siteEvent.Text = "1";
            this.eventUp.Location = new System.Drawing.Point(40, 54);
            this.eventUp.Name = "eventUp";
            this.eventUp.Size = new System.Drawing.Size(28, 28);
            this.eventUp.Text = "^";
            this.eventDown.Location = new System.Drawing.Point(72, 54);
            this.eventDown.Name = "eventDown";
            this.eventDown.Size = new System.Drawing.Size(28, 28);
            this.eventDown.Text = "v";
            // 
            // bmPanel1
            // 
            this.bmPanel1.Controls.Add(this.debugger);
            this.bmPanel1.Controls.Add(this.flowLayoutPanel1);
            this.bmPanel1.Controls.Add(this.thumb_pic);
            this.bmPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bmPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.bmPanel1.Name = "bmPanel1";
            this.debugger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugger.Multiline = true;
            this.debugger.Name = "debugger";
            this.debugger.ReadOnly = true;
            this.debugger.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flowLayoutPanel1.Controls.Add(this.oscMessage);
            this.flowLayoutPanel1.Controls.Add(this.clear_debugger);
            this.flowLayoutPanel1.Controls.Add(this.button4);
            this.flowLayoutPanel1.Controls.Add(this.label48);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Width = 260;
            this.oscMessage.ContextMenuStrip = this.copyOsc;
            this.oscMessage.Name = "oscMessage";
            this.oscMessage.ReadOnly = true;
            this.oscMessage.Width = 250;
            this.clear_debugger.Name = "clear_debugger";
            this.clear_debugger.Size = new System.Drawing.Size(90, 24);
            this.clear_debugger.Text = "Clear";
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 24);
            this.button4.Text = "Password";
            this.button4.ContextMenuStrip = this.password;
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.Text = "";
            this.thumb_pic.Dock = System.Windows.Forms.DockStyle.Left;
            this.thumb_pic.Name = "thumb_pic";
            this.thumb_pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.thumb_pic.Width = 160;
            // 
            // masterSlotsControl1, correctionControl1 (designed 400x765; scrolls when the window
            // is lower)
            // 
            this.masterSlotsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.masterSlotsControl1.Name = "masterSlotsControl1";
            this.correctionControl1.AutoScroll = true;
            this.correctionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.correctionControl1.Name = "correctionControl1";
            // 
            // Form34
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.ClientSize = new System.Drawing.Size(1600, 900);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form34";
            this.Text = "LED Board Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form34_FormClosing);
            this.Load += new System.EventHandler(this.Form34_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form34_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
    }
}
