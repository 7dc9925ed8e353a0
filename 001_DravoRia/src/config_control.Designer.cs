namespace DravoRia
{
    partial class config_control
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new DravoRia.Controls._00Generic.BMTabControl();
            this.generalPage = new System.Windows.Forms.TabPage();
            this.clientsPage = new System.Windows.Forms.TabPage();
            this.slotsPage = new System.Windows.Forms.TabPage();
            this.overlayPage = new System.Windows.Forms.TabPage();
            this.textPage = new System.Windows.Forms.TabPage();
            this.matrixPage = new System.Windows.Forms.TabPage();
            this.midiPage = new System.Windows.Forms.TabPage();
            this.variablesPage = new System.Windows.Forms.TabPage();
            this.timerPage = new System.Windows.Forms.TabPage();
            this.schedulePage = new System.Windows.Forms.TabPage();
            this.remotingPage = new System.Windows.Forms.TabPage();
            this.converterPage = new System.Windows.Forms.TabPage();
            this.logPage = new System.Windows.Forms.TabPage();
            this.aboutPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.defaultSlotsWidth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.defaultTimePictures = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.defaultFade = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.preloadTake = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.systemFps = new DravoRia.Controls._00Generic.BMComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.firstCloumn = new DravoRia.Controls._00Generic.BMComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.takePrev = new DravoRia.Controls._00Generic.BMComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.timeZoneNum = new System.Windows.Forms.NumericUpDown();
            this.durationShow = new System.Windows.Forms.CheckBox();
            this.scrollPlaylist = new System.Windows.Forms.CheckBox();
            this.switch_playlist_tab = new System.Windows.Forms.CheckBox();
            this.lastFrame = new System.Windows.Forms.CheckBox();
            this.clearTimelineCB = new System.Windows.Forms.CheckBox();
            this.playlistDoubleClick = new System.Windows.Forms.CheckBox();
            this.zOrder = new System.Windows.Forms.CheckBox();
            this.infoResolution = new System.Windows.Forms.CheckBox();
            this.remove_shure = new System.Windows.Forms.CheckBox();
            this.masterDmxRange = new System.Windows.Forms.CheckBox();
            this.autoEnableLogging = new System.Windows.Forms.CheckBox();
            this.waitResponse = new System.Windows.Forms.CheckBox();
            this.disableExtOsc = new System.Windows.Forms.CheckBox();
            this.disableExtOscAllowLocal = new System.Windows.Forms.CheckBox();
            this.crossGroup = new System.Windows.Forms.GroupBox();
            this.cross1 = new System.Windows.Forms.RadioButton();
            this.cross2 = new System.Windows.Forms.RadioButton();
            this.backupGroup = new System.Windows.Forms.GroupBox();
            this.backupSenderDisable = new System.Windows.Forms.RadioButton();
            this.backupSenderBroadcast = new System.Windows.Forms.RadioButton();
            this.backupSenderIP = new System.Windows.Forms.RadioButton();
            this.backupSenderIPAdress = new DravoRia.Controls._00Generic.BMTextBox();
            this.flowClients = new System.Windows.Forms.FlowLayoutPanel();
            this.flowOutputs = new System.Windows.Forms.FlowLayoutPanel();
            this.addClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.addOutputBtn = new DravoRia.Controls._00Generic.BMButton();
            this.resetAlertBtn = new DravoRia.Controls._00Generic.BMButton();
            this.flowOverlayControl = new System.Windows.Forms.FlowLayoutPanel();
            this.addOverlayBtn = new DravoRia.Controls._00Generic.BMButton();
            this.flowLayoutPanelText = new System.Windows.Forms.FlowLayoutPanel();
            this.addTextBtn = new DravoRia.Controls._00Generic.BMButton();
            this.matrixFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.addMatrixBtn = new DravoRia.Controls._00Generic.BMButton();
            this.label9 = new System.Windows.Forms.Label();
            this.ip_matrix = new DravoRia.Controls._00Generic.BMTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.port_matrix = new System.Windows.Forms.NumericUpDown();
            this.send_r = new System.Windows.Forms.CheckBox();
            this.send_n = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.matrix_send_main = new DravoRia.Controls._00Generic.BMTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.matrix_send_backup = new DravoRia.Controls._00Generic.BMTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.midiInCombo = new DravoRia.Controls._00Generic.BMComboBox();
            this.dgw_midi = new System.Windows.Forms.DataGridView();
            this.midiChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiOsc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.midiValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgw_variable = new System.Windows.Forms.DataGridView();
            this.variableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.variableValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label14 = new System.Windows.Forms.Label();
            this.timer1Lb = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.timer2Lb = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.timer3Lb = new System.Windows.Forms.Label();
            this.flowSchedule = new System.Windows.Forms.FlowLayoutPanel();
            this.addScheduleBtn = new DravoRia.Controls._00Generic.BMButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tcpEnable = new System.Windows.Forms.CheckBox();
            this.tcpPort = new System.Windows.Forms.NumericUpDown();
            this.tcpAdapter = new DravoRia.Controls._00Generic.BMComboBox();
            this.httpEnable = new System.Windows.Forms.CheckBox();
            this.httpPort = new System.Windows.Forms.NumericUpDown();
            this.httpAdapter = new DravoRia.Controls._00Generic.BMComboBox();
            this.oscEnable = new System.Windows.Forms.CheckBox();
            this.oscPort = new System.Windows.Forms.NumericUpDown();
            this.oscAdapter = new DravoRia.Controls._00Generic.BMComboBox();
            this.oscDeprecated = new System.Windows.Forms.CheckBox();
            this.remotingText = new DravoRia.Controls._00Generic.BMTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.converterFormat = new DravoRia.Controls._00Generic.BMComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.converterChunks = new System.Windows.Forms.NumericUpDown();
            this.converterFps = new System.Windows.Forms.CheckBox();
            this.enableLog = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.logfile_header_name = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.header_picture_path = new DravoRia.Controls._00Generic.BMTextBox();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.logNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custom_logo = new System.Windows.Forms.PictureBox();
            this.about_custom_label = new System.Windows.Forms.Label();
            this.changelog_about = new System.Windows.Forms.TextBox();
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.clientsPage.SuspendLayout();
            this.slotsPage.SuspendLayout();
            this.overlayPage.SuspendLayout();
            this.textPage.SuspendLayout();
            this.matrixPage.SuspendLayout();
            this.midiPage.SuspendLayout();
            this.variablesPage.SuspendLayout();
            this.timerPage.SuspendLayout();
            this.schedulePage.SuspendLayout();
            this.remotingPage.SuspendLayout();
            this.converterPage.SuspendLayout();
            this.logPage.SuspendLayout();
            this.aboutPage.SuspendLayout();
            this.crossGroup.SuspendLayout();
            this.backupGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultSlotsWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultTimePictures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultFade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preloadTake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.port_matrix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_midi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_variable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.httpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oscPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.converterChunks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.generalPage);
            this.tabControl1.Controls.Add(this.clientsPage);
            this.tabControl1.Controls.Add(this.slotsPage);
            this.tabControl1.Controls.Add(this.overlayPage);
            this.tabControl1.Controls.Add(this.textPage);
            this.tabControl1.Controls.Add(this.matrixPage);
            this.tabControl1.Controls.Add(this.midiPage);
            this.tabControl1.Controls.Add(this.variablesPage);
            this.tabControl1.Controls.Add(this.timerPage);
            this.tabControl1.Controls.Add(this.schedulePage);
            this.tabControl1.Controls.Add(this.remotingPage);
            this.tabControl1.Controls.Add(this.converterPage);
            this.tabControl1.Controls.Add(this.logPage);
            this.tabControl1.Controls.Add(this.aboutPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1302, 719);
            this.tabControl1.TabIndex = 1;
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.label1);
            this.generalPage.Controls.Add(this.defaultSlotsWidth);
            this.generalPage.Controls.Add(this.label2);
            this.generalPage.Controls.Add(this.defaultTimePictures);
            this.generalPage.Controls.Add(this.label3);
            this.generalPage.Controls.Add(this.defaultFade);
            this.generalPage.Controls.Add(this.label4);
            this.generalPage.Controls.Add(this.preloadTake);
            this.generalPage.Controls.Add(this.label5);
            this.generalPage.Controls.Add(this.systemFps);
            this.generalPage.Controls.Add(this.label6);
            this.generalPage.Controls.Add(this.firstCloumn);
            this.generalPage.Controls.Add(this.label7);
            this.generalPage.Controls.Add(this.takePrev);
            this.generalPage.Controls.Add(this.label8);
            this.generalPage.Controls.Add(this.timeZoneNum);
            this.generalPage.Controls.Add(this.durationShow);
            this.generalPage.Controls.Add(this.scrollPlaylist);
            this.generalPage.Controls.Add(this.switch_playlist_tab);
            this.generalPage.Controls.Add(this.lastFrame);
            this.generalPage.Controls.Add(this.clearTimelineCB);
            this.generalPage.Controls.Add(this.playlistDoubleClick);
            this.generalPage.Controls.Add(this.zOrder);
            this.generalPage.Controls.Add(this.infoResolution);
            this.generalPage.Controls.Add(this.remove_shure);
            this.generalPage.Controls.Add(this.masterDmxRange);
            this.generalPage.Controls.Add(this.autoEnableLogging);
            this.generalPage.Controls.Add(this.waitResponse);
            this.generalPage.Controls.Add(this.disableExtOsc);
            this.generalPage.Controls.Add(this.disableExtOscAllowLocal);
            this.generalPage.Controls.Add(this.crossGroup);
            this.generalPage.Controls.Add(this.backupGroup);
            this.generalPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.generalPage.Location = new System.Drawing.Point(4, 22);
            this.generalPage.Name = "general";
            this.generalPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalPage.Size = new System.Drawing.Size(1294, 693);
            this.generalPage.TabIndex = 2;
            this.generalPage.Text = "General";
            // 
            // clientsPage
            // 
            this.clientsPage.Controls.Add(this.flowClients);
            this.clientsPage.Controls.Add(this.flowOutputs);
            this.clientsPage.Controls.Add(this.addClientBtn);
            this.clientsPage.Controls.Add(this.addOutputBtn);
            this.clientsPage.Controls.Add(this.resetAlertBtn);
            this.clientsPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.clientsPage.Location = new System.Drawing.Point(4, 22);
            this.clientsPage.Name = "clients";
            this.clientsPage.Padding = new System.Windows.Forms.Padding(3);
            this.clientsPage.Size = new System.Drawing.Size(1294, 693);
            this.clientsPage.TabIndex = 3;
            this.clientsPage.Text = "Clients";
            // 
            // slotsPage
            // 
            this.slotsPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.slotsPage.Location = new System.Drawing.Point(4, 22);
            this.slotsPage.Name = "slots";
            this.slotsPage.Padding = new System.Windows.Forms.Padding(3);
            this.slotsPage.Size = new System.Drawing.Size(1294, 693);
            this.slotsPage.TabIndex = 4;
            this.slotsPage.Text = "Slots";
            // 
            // overlayPage
            // 
            this.overlayPage.Controls.Add(this.flowOverlayControl);
            this.overlayPage.Controls.Add(this.addOverlayBtn);
            this.overlayPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.overlayPage.Location = new System.Drawing.Point(4, 22);
            this.overlayPage.Name = "overlay";
            this.overlayPage.Padding = new System.Windows.Forms.Padding(3);
            this.overlayPage.Size = new System.Drawing.Size(1294, 693);
            this.overlayPage.TabIndex = 5;
            this.overlayPage.Text = "Overlay";
            // 
            // textPage
            // 
            this.textPage.Controls.Add(this.flowLayoutPanelText);
            this.textPage.Controls.Add(this.addTextBtn);
            this.textPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.textPage.Location = new System.Drawing.Point(4, 22);
            this.textPage.Name = "text";
            this.textPage.Padding = new System.Windows.Forms.Padding(3);
            this.textPage.Size = new System.Drawing.Size(1294, 693);
            this.textPage.TabIndex = 6;
            this.textPage.Text = "Text";
            // 
            // matrixPage
            // 
            this.matrixPage.Controls.Add(this.matrixFlow);
            this.matrixPage.Controls.Add(this.addMatrixBtn);
            this.matrixPage.Controls.Add(this.label9);
            this.matrixPage.Controls.Add(this.ip_matrix);
            this.matrixPage.Controls.Add(this.label10);
            this.matrixPage.Controls.Add(this.port_matrix);
            this.matrixPage.Controls.Add(this.send_r);
            this.matrixPage.Controls.Add(this.send_n);
            this.matrixPage.Controls.Add(this.label11);
            this.matrixPage.Controls.Add(this.matrix_send_main);
            this.matrixPage.Controls.Add(this.label12);
            this.matrixPage.Controls.Add(this.matrix_send_backup);
            this.matrixPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.matrixPage.Location = new System.Drawing.Point(4, 22);
            this.matrixPage.Name = "matrix";
            this.matrixPage.Padding = new System.Windows.Forms.Padding(3);
            this.matrixPage.Size = new System.Drawing.Size(1294, 693);
            this.matrixPage.TabIndex = 7;
            this.matrixPage.Text = "Matrix";
            // 
            // midiPage
            // 
            this.midiPage.Controls.Add(this.label13);
            this.midiPage.Controls.Add(this.midiInCombo);
            this.midiPage.Controls.Add(this.dgw_midi);
            this.midiPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.midiPage.Location = new System.Drawing.Point(4, 22);
            this.midiPage.Name = "midi";
            this.midiPage.Padding = new System.Windows.Forms.Padding(3);
            this.midiPage.Size = new System.Drawing.Size(1294, 693);
            this.midiPage.TabIndex = 8;
            this.midiPage.Text = "Midi";
            // 
            // variablesPage
            // 
            this.variablesPage.Controls.Add(this.dgw_variable);
            this.variablesPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.variablesPage.Location = new System.Drawing.Point(4, 22);
            this.variablesPage.Name = "variables";
            this.variablesPage.Padding = new System.Windows.Forms.Padding(3);
            this.variablesPage.Size = new System.Drawing.Size(1294, 693);
            this.variablesPage.TabIndex = 9;
            this.variablesPage.Text = "Variables";
            // 
            // timerPage
            // 
            this.timerPage.Controls.Add(this.label14);
            this.timerPage.Controls.Add(this.timer1Lb);
            this.timerPage.Controls.Add(this.label15);
            this.timerPage.Controls.Add(this.timer2Lb);
            this.timerPage.Controls.Add(this.label16);
            this.timerPage.Controls.Add(this.timer3Lb);
            this.timerPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.timerPage.Location = new System.Drawing.Point(4, 22);
            this.timerPage.Name = "timer";
            this.timerPage.Padding = new System.Windows.Forms.Padding(3);
            this.timerPage.Size = new System.Drawing.Size(1294, 693);
            this.timerPage.TabIndex = 10;
            this.timerPage.Text = "Timer";
            // 
            // schedulePage
            // 
            this.schedulePage.Controls.Add(this.flowSchedule);
            this.schedulePage.Controls.Add(this.addScheduleBtn);
            this.schedulePage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.schedulePage.Location = new System.Drawing.Point(4, 22);
            this.schedulePage.Name = "schedule";
            this.schedulePage.Padding = new System.Windows.Forms.Padding(3);
            this.schedulePage.Size = new System.Drawing.Size(1294, 693);
            this.schedulePage.TabIndex = 11;
            this.schedulePage.Text = "Schedule";
            // 
            // remotingPage
            // 
            this.remotingPage.Controls.Add(this.label17);
            this.remotingPage.Controls.Add(this.label18);
            this.remotingPage.Controls.Add(this.tcpEnable);
            this.remotingPage.Controls.Add(this.tcpPort);
            this.remotingPage.Controls.Add(this.tcpAdapter);
            this.remotingPage.Controls.Add(this.httpEnable);
            this.remotingPage.Controls.Add(this.httpPort);
            this.remotingPage.Controls.Add(this.httpAdapter);
            this.remotingPage.Controls.Add(this.oscEnable);
            this.remotingPage.Controls.Add(this.oscPort);
            this.remotingPage.Controls.Add(this.oscAdapter);
            this.remotingPage.Controls.Add(this.oscDeprecated);
            this.remotingPage.Controls.Add(this.remotingText);
            this.remotingPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.remotingPage.Location = new System.Drawing.Point(4, 22);
            this.remotingPage.Name = "remoting";
            this.remotingPage.Padding = new System.Windows.Forms.Padding(3);
            this.remotingPage.Size = new System.Drawing.Size(1294, 693);
            this.remotingPage.TabIndex = 12;
            this.remotingPage.Text = "Remoting";
            // 
            // converterPage
            // 
            this.converterPage.Controls.Add(this.label19);
            this.converterPage.Controls.Add(this.converterFormat);
            this.converterPage.Controls.Add(this.label20);
            this.converterPage.Controls.Add(this.converterChunks);
            this.converterPage.Controls.Add(this.converterFps);
            this.converterPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.converterPage.Location = new System.Drawing.Point(4, 22);
            this.converterPage.Name = "converter";
            this.converterPage.Padding = new System.Windows.Forms.Padding(3);
            this.converterPage.Size = new System.Drawing.Size(1294, 693);
            this.converterPage.TabIndex = 13;
            this.converterPage.Text = "Converter";
            // 
            // logPage
            // 
            this.logPage.Controls.Add(this.enableLog);
            this.logPage.Controls.Add(this.label21);
            this.logPage.Controls.Add(this.logfile_header_name);
            this.logPage.Controls.Add(this.label22);
            this.logPage.Controls.Add(this.header_picture_path);
            this.logPage.Controls.Add(this.dgw);
            this.logPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.logPage.Location = new System.Drawing.Point(4, 22);
            this.logPage.Name = "log";
            this.logPage.Padding = new System.Windows.Forms.Padding(3);
            this.logPage.Size = new System.Drawing.Size(1294, 693);
            this.logPage.TabIndex = 14;
            this.logPage.Text = "Log";
            // 
            // aboutPage
            // 
            this.aboutPage.Controls.Add(this.custom_logo);
            this.aboutPage.Controls.Add(this.about_custom_label);
            this.aboutPage.Controls.Add(this.changelog_about);
            this.aboutPage.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.aboutPage.Location = new System.Drawing.Point(4, 22);
            this.aboutPage.Name = "about";
            this.aboutPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutPage.Size = new System.Drawing.Size(1294, 693);
            this.aboutPage.TabIndex = 15;
            this.aboutPage.Text = "About";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.TabIndex = 16;
            this.label1.Text = "Default Slot Width";
            // 
            // defaultSlotsWidth
            // 
            this.defaultSlotsWidth.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.defaultSlotsWidth.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.defaultSlotsWidth.Location = new System.Drawing.Point(200, 12);
            this.defaultSlotsWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.defaultSlotsWidth.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.defaultSlotsWidth.Name = "defaultSlotsWidth";
            this.defaultSlotsWidth.Size = new System.Drawing.Size(80, 20);
            this.defaultSlotsWidth.TabIndex = 17;
            this.defaultSlotsWidth.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.TabIndex = 18;
            this.label2.Text = "Default Picture Duration (s)";
            // 
            // defaultTimePictures
            // 
            this.defaultTimePictures.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.defaultTimePictures.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.defaultTimePictures.Location = new System.Drawing.Point(200, 40);
            this.defaultTimePictures.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.defaultTimePictures.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.defaultTimePictures.Name = "defaultTimePictures";
            this.defaultTimePictures.Size = new System.Drawing.Size(80, 20);
            this.defaultTimePictures.TabIndex = 19;
            this.defaultTimePictures.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Name = "label3";
            this.label3.TabIndex = 20;
            this.label3.Text = "Default Fade (ms)";
            // 
            // defaultFade
            // 
            this.defaultFade.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.defaultFade.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.defaultFade.Location = new System.Drawing.Point(200, 68);
            this.defaultFade.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.defaultFade.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.defaultFade.Name = "defaultFade";
            this.defaultFade.Size = new System.Drawing.Size(80, 20);
            this.defaultFade.TabIndex = 21;
            this.defaultFade.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label4.Location = new System.Drawing.Point(10, 98);
            this.label4.Name = "label4";
            this.label4.TabIndex = 22;
            this.label4.Text = "Preload Take (ms)";
            // 
            // preloadTake
            // 
            this.preloadTake.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.preloadTake.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.preloadTake.Location = new System.Drawing.Point(200, 96);
            this.preloadTake.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.preloadTake.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.preloadTake.Name = "preloadTake";
            this.preloadTake.Size = new System.Drawing.Size(80, 20);
            this.preloadTake.TabIndex = 23;
            this.preloadTake.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label5.Location = new System.Drawing.Point(10, 126);
            this.label5.Name = "label5";
            this.label5.TabIndex = 24;
            this.label5.Text = "System FPS";
            // 
            // systemFps
            // 
            this.systemFps.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.systemFps.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.systemFps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemFps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.systemFps.Items.AddRange(new object[] {
            "60",
            "50"});
            this.systemFps.Location = new System.Drawing.Point(200, 124);
            this.systemFps.Name = "systemFps";
            this.systemFps.Size = new System.Drawing.Size(80, 21);
            this.systemFps.TabIndex = 25;
            this.systemFps.SelectedIndexChanged += new System.EventHandler(this.systemFps_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label6.Location = new System.Drawing.Point(10, 154);
            this.label6.Name = "label6";
            this.label6.TabIndex = 26;
            this.label6.Text = "First Column";
            // 
            // firstCloumn
            // 
            this.firstCloumn.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.firstCloumn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.firstCloumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstCloumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firstCloumn.Items.AddRange(new object[] {
            "Nr - Time",
            "Nr",
            "Time",
            "Nr - Duration",
            "Nr - Time - Duration",
            "Duration"});
            this.firstCloumn.Location = new System.Drawing.Point(200, 152);
            this.firstCloumn.Name = "firstCloumn";
            this.firstCloumn.Size = new System.Drawing.Size(125, 21);
            this.firstCloumn.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label7.Location = new System.Drawing.Point(10, 182);
            this.label7.Name = "label7";
            this.label7.TabIndex = 28;
            this.label7.Text = "Take Preview";
            // 
            // takePrev
            // 
            this.takePrev.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.takePrev.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.takePrev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.takePrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.takePrev.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.takePrev.Location = new System.Drawing.Point(200, 180);
            this.takePrev.Name = "takePrev";
            this.takePrev.Size = new System.Drawing.Size(80, 21);
            this.takePrev.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label8.Location = new System.Drawing.Point(10, 210);
            this.label8.Name = "label8";
            this.label8.TabIndex = 30;
            this.label8.Text = "Time Zone (UTC +h)";
            // 
            // timeZoneNum
            // 
            this.timeZoneNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.timeZoneNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.timeZoneNum.Location = new System.Drawing.Point(200, 208);
            this.timeZoneNum.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.timeZoneNum.Minimum = new decimal(new int[] { 12, 0, 0, -2147483648 });
            this.timeZoneNum.Name = "timeZoneNum";
            this.timeZoneNum.Size = new System.Drawing.Size(80, 20);
            this.timeZoneNum.TabIndex = 31;
            this.timeZoneNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.timeZoneNum.ValueChanged += new System.EventHandler(this.timeZoneNum_ValueChanged);
            // 
            // durationShow
            // 
            this.durationShow.AutoSize = true;
            this.durationShow.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.durationShow.Location = new System.Drawing.Point(330, 12);
            this.durationShow.Name = "durationShow";
            this.durationShow.TabIndex = 32;
            this.durationShow.Text = "Show Durations as hh:mm:ss";
            this.durationShow.UseVisualStyleBackColor = true;
            this.durationShow.CheckedChanged += new System.EventHandler(this.durationShow_CheckedChanged);
            // 
            // scrollPlaylist
            // 
            this.scrollPlaylist.AutoSize = true;
            this.scrollPlaylist.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.scrollPlaylist.Location = new System.Drawing.Point(330, 40);
            this.scrollPlaylist.Name = "scrollPlaylist";
            this.scrollPlaylist.TabIndex = 33;
            this.scrollPlaylist.Text = "Scroll Playlist";
            this.scrollPlaylist.UseVisualStyleBackColor = true;
            // 
            // switch_playlist_tab
            // 
            this.switch_playlist_tab.AutoSize = true;
            this.switch_playlist_tab.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.switch_playlist_tab.Location = new System.Drawing.Point(330, 68);
            this.switch_playlist_tab.Name = "switch_playlist_tab";
            this.switch_playlist_tab.TabIndex = 34;
            this.switch_playlist_tab.Text = "Switch to the Playing Playlist Tab";
            this.switch_playlist_tab.UseVisualStyleBackColor = true;
            // 
            // lastFrame
            // 
            this.lastFrame.AutoSize = true;
            this.lastFrame.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.lastFrame.Location = new System.Drawing.Point(330, 96);
            this.lastFrame.Name = "lastFrame";
            this.lastFrame.TabIndex = 35;
            this.lastFrame.Text = "Hold Last Frame";
            this.lastFrame.UseVisualStyleBackColor = true;
            // 
            // clearTimelineCB
            // 
            this.clearTimelineCB.AutoSize = true;
            this.clearTimelineCB.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.clearTimelineCB.Location = new System.Drawing.Point(330, 124);
            this.clearTimelineCB.Name = "clearTimelineCB";
            this.clearTimelineCB.TabIndex = 36;
            this.clearTimelineCB.Text = "Clear Timeline";
            this.clearTimelineCB.UseVisualStyleBackColor = true;
            // 
            // playlistDoubleClick
            // 
            this.playlistDoubleClick.AutoSize = true;
            this.playlistDoubleClick.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.playlistDoubleClick.Location = new System.Drawing.Point(330, 152);
            this.playlistDoubleClick.Name = "playlistDoubleClick";
            this.playlistDoubleClick.TabIndex = 37;
            this.playlistDoubleClick.Text = "Double Click selects the Playlist";
            this.playlistDoubleClick.UseVisualStyleBackColor = true;
            // 
            // zOrder
            // 
            this.zOrder.AutoSize = true;
            this.zOrder.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.zOrder.Location = new System.Drawing.Point(330, 180);
            this.zOrder.Name = "zOrder";
            this.zOrder.TabIndex = 38;
            this.zOrder.Text = "Z-Order";
            this.zOrder.UseVisualStyleBackColor = true;
            // 
            // infoResolution
            // 
            this.infoResolution.AutoSize = true;
            this.infoResolution.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.infoResolution.Location = new System.Drawing.Point(330, 208);
            this.infoResolution.Name = "infoResolution";
            this.infoResolution.TabIndex = 39;
            this.infoResolution.Text = "Warn on Resolution Mismatch";
            this.infoResolution.UseVisualStyleBackColor = true;
            // 
            // remove_shure
            // 
            this.remove_shure.Checked = true;
            this.remove_shure.AutoSize = true;
            this.remove_shure.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remove_shure.Location = new System.Drawing.Point(330, 236);
            this.remove_shure.Name = "remove_shure";
            this.remove_shure.TabIndex = 40;
            this.remove_shure.Text = "Allow Removing Content (asks first)";
            this.remove_shure.UseVisualStyleBackColor = true;
            // 
            // masterDmxRange
            // 
            this.masterDmxRange.AutoSize = true;
            this.masterDmxRange.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.masterDmxRange.Location = new System.Drawing.Point(330, 264);
            this.masterDmxRange.Name = "masterDmxRange";
            this.masterDmxRange.TabIndex = 41;
            this.masterDmxRange.Text = "Master Faders in DMX Range (0-255)";
            this.masterDmxRange.UseVisualStyleBackColor = true;
            // 
            // autoEnableLogging
            // 
            this.autoEnableLogging.AutoSize = true;
            this.autoEnableLogging.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.autoEnableLogging.Location = new System.Drawing.Point(330, 292);
            this.autoEnableLogging.Name = "autoEnableLogging";
            this.autoEnableLogging.TabIndex = 42;
            this.autoEnableLogging.Text = "Auto Enable Logging";
            this.autoEnableLogging.UseVisualStyleBackColor = true;
            // 
            // waitResponse
            // 
            this.waitResponse.AutoSize = true;
            this.waitResponse.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.waitResponse.Location = new System.Drawing.Point(330, 320);
            this.waitResponse.Name = "waitResponse";
            this.waitResponse.TabIndex = 43;
            this.waitResponse.Text = "Wait for Client Response";
            this.waitResponse.UseVisualStyleBackColor = true;
            // 
            // disableExtOsc
            // 
            this.disableExtOsc.AutoSize = true;
            this.disableExtOsc.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.disableExtOsc.Location = new System.Drawing.Point(330, 348);
            this.disableExtOsc.Name = "disableExtOsc";
            this.disableExtOsc.TabIndex = 44;
            this.disableExtOsc.Text = "Disable External OSC (UDP 12123)";
            this.disableExtOsc.UseVisualStyleBackColor = true;
            // 
            // disableExtOscAllowLocal
            // 
            this.disableExtOscAllowLocal.AutoSize = true;
            this.disableExtOscAllowLocal.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.disableExtOscAllowLocal.Location = new System.Drawing.Point(330, 376);
            this.disableExtOscAllowLocal.Name = "disableExtOscAllowLocal";
            this.disableExtOscAllowLocal.TabIndex = 45;
            this.disableExtOscAllowLocal.Text = "but allow OSC from this Computer";
            this.disableExtOscAllowLocal.UseVisualStyleBackColor = true;
            // 
            // crossGroup
            // 
            this.crossGroup.Controls.Add(this.cross1);
            this.crossGroup.Controls.Add(this.cross2);
            this.crossGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.crossGroup.Location = new System.Drawing.Point(620, 12);
            this.crossGroup.Name = "crossGroup";
            this.crossGroup.Size = new System.Drawing.Size(250, 70);
            this.crossGroup.TabIndex = 46;
            this.crossGroup.TabStop = false;
            this.crossGroup.Text = "Take";
            // 
            // cross1
            // 
            this.cross1.Checked = true;
            this.cross1.AutoSize = true;
            this.cross1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cross1.Location = new System.Drawing.Point(10, 20);
            this.cross1.Name = "cross1";
            this.cross1.TabIndex = 47;
            this.cross1.Text = "Crossfade";
            this.cross1.UseVisualStyleBackColor = true;
            // 
            // cross2
            // 
            this.cross2.AutoSize = true;
            this.cross2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cross2.Location = new System.Drawing.Point(10, 43);
            this.cross2.Name = "cross2";
            this.cross2.TabIndex = 48;
            this.cross2.Text = "Cut";
            this.cross2.UseVisualStyleBackColor = true;
            // 
            // backupGroup
            // 
            this.backupGroup.Controls.Add(this.backupSenderDisable);
            this.backupGroup.Controls.Add(this.backupSenderBroadcast);
            this.backupGroup.Controls.Add(this.backupSenderIP);
            this.backupGroup.Controls.Add(this.backupSenderIPAdress);
            this.backupGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupGroup.Location = new System.Drawing.Point(620, 96);
            this.backupGroup.Name = "backupGroup";
            this.backupGroup.Size = new System.Drawing.Size(250, 120);
            this.backupGroup.TabIndex = 49;
            this.backupGroup.TabStop = false;
            this.backupGroup.Text = "Backup Sender (UDP 8099)";
            // 
            // backupSenderDisable
            // 
            this.backupSenderDisable.Checked = true;
            this.backupSenderDisable.AutoSize = true;
            this.backupSenderDisable.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupSenderDisable.Location = new System.Drawing.Point(10, 20);
            this.backupSenderDisable.Name = "backupSenderDisable";
            this.backupSenderDisable.TabIndex = 50;
            this.backupSenderDisable.Text = "Disabled";
            this.backupSenderDisable.UseVisualStyleBackColor = true;
            this.backupSenderDisable.CheckedChanged += new System.EventHandler(this.backupSender_CheckedChanged);
            // 
            // backupSenderBroadcast
            // 
            this.backupSenderBroadcast.AutoSize = true;
            this.backupSenderBroadcast.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupSenderBroadcast.Location = new System.Drawing.Point(10, 43);
            this.backupSenderBroadcast.Name = "backupSenderBroadcast";
            this.backupSenderBroadcast.TabIndex = 51;
            this.backupSenderBroadcast.Text = "Broadcast";
            this.backupSenderBroadcast.UseVisualStyleBackColor = true;
            this.backupSenderBroadcast.CheckedChanged += new System.EventHandler(this.backupSender_CheckedChanged);
            // 
            // backupSenderIP
            // 
            this.backupSenderIP.AutoSize = true;
            this.backupSenderIP.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupSenderIP.Location = new System.Drawing.Point(10, 66);
            this.backupSenderIP.Name = "backupSenderIP";
            this.backupSenderIP.TabIndex = 52;
            this.backupSenderIP.Text = "IP";
            this.backupSenderIP.UseVisualStyleBackColor = true;
            this.backupSenderIP.CheckedChanged += new System.EventHandler(this.backupSender_CheckedChanged);
            // 
            // backupSenderIPAdress
            // 
            this.backupSenderIPAdress.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.backupSenderIPAdress.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupSenderIPAdress.BorderWidth = 1F;
            this.backupSenderIPAdress.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.backupSenderIPAdress.Location = new System.Drawing.Point(60, 66);
            this.backupSenderIPAdress.Name = "backupSenderIPAdress";
            this.backupSenderIPAdress.Size = new System.Drawing.Size(150, 20);
            this.backupSenderIPAdress.TabIndex = 53;
            this.backupSenderIPAdress.TextChanged += new System.EventHandler(this.backupSenderIPAdress_TextChanged);
            // 
            // flowClients
            // 
            this.flowClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowClients.AutoScroll = true;
            this.flowClients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowClients.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowClients.WrapContents = false;
            this.flowClients.Location = new System.Drawing.Point(3, 3);
            this.flowClients.Name = "flowClients";
            this.flowClients.Size = new System.Drawing.Size(1100, 400);
            this.flowClients.TabIndex = 54;
            this.flowClients.AllowDrop = true;
            this.flowClients.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowClients_DragDrop);
            this.flowClients.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowClients_DragEnter);
            // 
            // flowOutputs
            // 
            this.flowOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowOutputs.AutoScroll = true;
            this.flowOutputs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowOutputs.Location = new System.Drawing.Point(3, 410);
            this.flowOutputs.Name = "flowOutputs";
            this.flowOutputs.Size = new System.Drawing.Size(1100, 276);
            this.flowOutputs.TabIndex = 55;
            // 
            // addClientBtn
            // 
            this.addClientBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addClientBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addClientBtn.Location = new System.Drawing.Point(1110, 3);
            this.addClientBtn.Name = "addClientBtn";
            this.addClientBtn.Size = new System.Drawing.Size(100, 23);
            this.addClientBtn.TabIndex = 56;
            this.addClientBtn.Text = "Add Client";
            this.addClientBtn.UseVisualStyleBackColor = false;
            this.addClientBtn.Click += new System.EventHandler(this.addClientBtn_Click);
            // 
            // addOutputBtn
            // 
            this.addOutputBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addOutputBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addOutputBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addOutputBtn.Location = new System.Drawing.Point(1110, 410);
            this.addOutputBtn.Name = "addOutputBtn";
            this.addOutputBtn.Size = new System.Drawing.Size(100, 23);
            this.addOutputBtn.TabIndex = 57;
            this.addOutputBtn.Text = "Add Output";
            this.addOutputBtn.UseVisualStyleBackColor = false;
            this.addOutputBtn.Click += new System.EventHandler(this.addOutputBtn_Click);
            // 
            // resetAlertBtn
            // 
            this.resetAlertBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.resetAlertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetAlertBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.resetAlertBtn.Location = new System.Drawing.Point(1110, 32);
            this.resetAlertBtn.Name = "resetAlertBtn";
            this.resetAlertBtn.Size = new System.Drawing.Size(100, 23);
            this.resetAlertBtn.TabIndex = 58;
            this.resetAlertBtn.Text = "Reset Alert";
            this.resetAlertBtn.UseVisualStyleBackColor = false;
            this.resetAlertBtn.Click += new System.EventHandler(this.resetAlertBtn_Click);
            // 
            // flowOverlayControl
            // 
            this.flowOverlayControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowOverlayControl.AutoScroll = true;
            this.flowOverlayControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowOverlayControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowOverlayControl.WrapContents = false;
            this.flowOverlayControl.Location = new System.Drawing.Point(3, 3);
            this.flowOverlayControl.Name = "flowOverlayControl";
            this.flowOverlayControl.Size = new System.Drawing.Size(1100, 683);
            this.flowOverlayControl.TabIndex = 59;
            // 
            // addOverlayBtn
            // 
            this.addOverlayBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addOverlayBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addOverlayBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addOverlayBtn.Location = new System.Drawing.Point(1110, 3);
            this.addOverlayBtn.Name = "addOverlayBtn";
            this.addOverlayBtn.Size = new System.Drawing.Size(100, 23);
            this.addOverlayBtn.TabIndex = 60;
            this.addOverlayBtn.Text = "Add Overlay";
            this.addOverlayBtn.UseVisualStyleBackColor = false;
            this.addOverlayBtn.Click += new System.EventHandler(this.addOverlayBtn_Click);
            // 
            // flowLayoutPanelText
            // 
            this.flowLayoutPanelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanelText.AutoScroll = true;
            this.flowLayoutPanelText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelText.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelText.WrapContents = false;
            this.flowLayoutPanelText.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelText.Name = "flowLayoutPanelText";
            this.flowLayoutPanelText.Size = new System.Drawing.Size(1100, 683);
            this.flowLayoutPanelText.TabIndex = 61;
            // 
            // addTextBtn
            // 
            this.addTextBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addTextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addTextBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addTextBtn.Location = new System.Drawing.Point(1110, 3);
            this.addTextBtn.Name = "addTextBtn";
            this.addTextBtn.Size = new System.Drawing.Size(100, 23);
            this.addTextBtn.TabIndex = 62;
            this.addTextBtn.Text = "Add Text";
            this.addTextBtn.UseVisualStyleBackColor = false;
            this.addTextBtn.Click += new System.EventHandler(this.addTextBtn_Click);
            // 
            // matrixFlow
            // 
            this.matrixFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.matrixFlow.AutoScroll = true;
            this.matrixFlow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.matrixFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.matrixFlow.WrapContents = false;
            this.matrixFlow.Location = new System.Drawing.Point(3, 3);
            this.matrixFlow.Name = "matrixFlow";
            this.matrixFlow.Size = new System.Drawing.Size(700, 683);
            this.matrixFlow.TabIndex = 63;
            // 
            // addMatrixBtn
            // 
            this.addMatrixBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addMatrixBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addMatrixBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addMatrixBtn.Location = new System.Drawing.Point(710, 3);
            this.addMatrixBtn.Name = "addMatrixBtn";
            this.addMatrixBtn.Size = new System.Drawing.Size(100, 23);
            this.addMatrixBtn.TabIndex = 64;
            this.addMatrixBtn.Text = "Add Command";
            this.addMatrixBtn.UseVisualStyleBackColor = false;
            this.addMatrixBtn.Click += new System.EventHandler(this.addMatrixBtn_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label9.Location = new System.Drawing.Point(710, 42);
            this.label9.Name = "label9";
            this.label9.TabIndex = 65;
            this.label9.Text = "IP";
            // 
            // ip_matrix
            // 
            this.ip_matrix.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.ip_matrix.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.ip_matrix.BorderWidth = 1F;
            this.ip_matrix.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.ip_matrix.Location = new System.Drawing.Point(790, 40);
            this.ip_matrix.Name = "ip_matrix";
            this.ip_matrix.Size = new System.Drawing.Size(150, 20);
            this.ip_matrix.TabIndex = 66;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label10.Location = new System.Drawing.Point(710, 70);
            this.label10.Name = "label10";
            this.label10.TabIndex = 67;
            this.label10.Text = "Port";
            // 
            // port_matrix
            // 
            this.port_matrix.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.port_matrix.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.port_matrix.Location = new System.Drawing.Point(790, 68);
            this.port_matrix.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.port_matrix.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.port_matrix.Name = "port_matrix";
            this.port_matrix.Size = new System.Drawing.Size(80, 20);
            this.port_matrix.TabIndex = 68;
            this.port_matrix.Value = new decimal(new int[] { 10001, 0, 0, 0 });
            // 
            // send_r
            // 
            this.send_r.Checked = true;
            this.send_r.AutoSize = true;
            this.send_r.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.send_r.Location = new System.Drawing.Point(790, 96);
            this.send_r.Name = "send_r";
            this.send_r.TabIndex = 69;
            this.send_r.Text = "send \\r";
            this.send_r.UseVisualStyleBackColor = true;
            // 
            // send_n
            // 
            this.send_n.Checked = true;
            this.send_n.AutoSize = true;
            this.send_n.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.send_n.Location = new System.Drawing.Point(860, 96);
            this.send_n.Name = "send_n";
            this.send_n.TabIndex = 70;
            this.send_n.Text = "send \\n";
            this.send_n.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label11.Location = new System.Drawing.Point(710, 126);
            this.label11.Name = "label11";
            this.label11.TabIndex = 71;
            this.label11.Text = "To Main";
            // 
            // matrix_send_main
            // 
            this.matrix_send_main.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.matrix_send_main.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrix_send_main.BorderWidth = 1F;
            this.matrix_send_main.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrix_send_main.Location = new System.Drawing.Point(790, 124);
            this.matrix_send_main.Multiline = true;
            this.matrix_send_main.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.matrix_send_main.Name = "matrix_send_main";
            this.matrix_send_main.Size = new System.Drawing.Size(300, 150);
            this.matrix_send_main.TabIndex = 72;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label12.Location = new System.Drawing.Point(710, 286);
            this.label12.Name = "label12";
            this.label12.TabIndex = 73;
            this.label12.Text = "To Backup";
            // 
            // matrix_send_backup
            // 
            this.matrix_send_backup.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.matrix_send_backup.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrix_send_backup.BorderWidth = 1F;
            this.matrix_send_backup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrix_send_backup.Location = new System.Drawing.Point(790, 284);
            this.matrix_send_backup.Multiline = true;
            this.matrix_send_backup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.matrix_send_backup.Name = "matrix_send_backup";
            this.matrix_send_backup.Size = new System.Drawing.Size(300, 150);
            this.matrix_send_backup.TabIndex = 74;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label13.Location = new System.Drawing.Point(10, 12);
            this.label13.Name = "label13";
            this.label13.TabIndex = 75;
            this.label13.Text = "MIDI In";
            // 
            // midiInCombo
            // 
            this.midiInCombo.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.midiInCombo.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.midiInCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.midiInCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.midiInCombo.Location = new System.Drawing.Point(100, 10);
            this.midiInCombo.Name = "midiInCombo";
            this.midiInCombo.Size = new System.Drawing.Size(250, 21);
            this.midiInCombo.TabIndex = 76;
            this.midiInCombo.SelectedIndexChanged += new System.EventHandler(this.midiInCombo_SelectedIndexChanged);
            // 
            // dgw_midi
            // 
            this.dgw_midi.AllowUserToAddRows = true;
            this.dgw_midi.AllowUserToDeleteRows = true;
            this.dgw_midi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw_midi.BackgroundColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.dgw_midi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_midi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.midiChannel,
            this.midiKey,
            this.midiName,
            this.midiAction,
            this.midiOsc,
            this.midiValue1,
            this.midiValue2});
            this.dgw_midi.Location = new System.Drawing.Point(3, 40);
            this.dgw_midi.Name = "dgw_midi";
            this.dgw_midi.RowHeadersVisible = false;
            this.dgw_midi.Size = new System.Drawing.Size(1288, 650);
            this.dgw_midi.TabIndex = 77;
            // 
            // midiChannel
            // 
            this.midiChannel.HeaderText = "Channel";
            this.midiChannel.Name = "midiChannel";
            this.midiChannel.Width = 60;
            this.midiChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiKey
            // 
            this.midiKey.HeaderText = "Note / CC";
            this.midiKey.Name = "midiKey";
            this.midiKey.Width = 80;
            this.midiKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiName
            // 
            this.midiName.HeaderText = "Name / Command";
            this.midiName.Name = "midiName";
            this.midiName.Width = 200;
            this.midiName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiAction
            // 
            this.midiAction.HeaderText = "Action (playlist, event, osc)";
            this.midiAction.Name = "midiAction";
            this.midiAction.Width = 160;
            this.midiAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiOsc
            // 
            this.midiOsc.HeaderText = "OSC Address";
            this.midiOsc.Name = "midiOsc";
            this.midiOsc.Width = 300;
            this.midiOsc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiValue1
            // 
            this.midiValue1.HeaderText = "VALUE1";
            this.midiValue1.Name = "midiValue1";
            this.midiValue1.Width = 80;
            this.midiValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // midiValue2
            // 
            this.midiValue2.HeaderText = "VALUE2";
            this.midiValue2.Name = "midiValue2";
            this.midiValue2.Width = 80;
            this.midiValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgw_variable
            // 
            this.dgw_variable.AllowUserToAddRows = true;
            this.dgw_variable.AllowUserToDeleteRows = true;
            this.dgw_variable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw_variable.BackgroundColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.dgw_variable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_variable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.variableName,
            this.variableValue});
            this.dgw_variable.Location = new System.Drawing.Point(3, 3);
            this.dgw_variable.Name = "dgw_variable";
            this.dgw_variable.RowHeadersVisible = false;
            this.dgw_variable.Size = new System.Drawing.Size(600, 683);
            this.dgw_variable.TabIndex = 78;
            this.dgw_variable.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgw_variable_UserDeletingRow);
            // 
            // variableName
            // 
            this.variableName.HeaderText = "Variable";
            this.variableName.Name = "variableName";
            this.variableName.Width = 200;
            this.variableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // variableValue
            // 
            this.variableValue.HeaderText = "Value";
            this.variableValue.Name = "variableValue";
            this.variableValue.Width = 300;
            this.variableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label14.Location = new System.Drawing.Point(10, 12);
            this.label14.Name = "label14";
            this.label14.TabIndex = 79;
            this.label14.Text = "Timer 1";
            // 
            // timer1Lb
            // 
            this.timer1Lb.AutoSize = true;
            this.timer1Lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.timer1Lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.timer1Lb.Location = new System.Drawing.Point(80, 10);
            this.timer1Lb.Name = "timer1Lb";
            this.timer1Lb.TabIndex = 80;
            this.timer1Lb.Text = "00:00:00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label15.Location = new System.Drawing.Point(10, 42);
            this.label15.Name = "label15";
            this.label15.TabIndex = 81;
            this.label15.Text = "Timer 2";
            // 
            // timer2Lb
            // 
            this.timer2Lb.AutoSize = true;
            this.timer2Lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.timer2Lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.timer2Lb.Location = new System.Drawing.Point(80, 40);
            this.timer2Lb.Name = "timer2Lb";
            this.timer2Lb.TabIndex = 82;
            this.timer2Lb.Text = "00:00:00";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label16.Location = new System.Drawing.Point(10, 72);
            this.label16.Name = "label16";
            this.label16.TabIndex = 83;
            this.label16.Text = "Timer 3";
            // 
            // timer3Lb
            // 
            this.timer3Lb.AutoSize = true;
            this.timer3Lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.timer3Lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.timer3Lb.Location = new System.Drawing.Point(80, 70);
            this.timer3Lb.Name = "timer3Lb";
            this.timer3Lb.TabIndex = 84;
            this.timer3Lb.Text = "00:00:00";
            // 
            // flowSchedule
            // 
            this.flowSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowSchedule.AutoScroll = true;
            this.flowSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowSchedule.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowSchedule.WrapContents = false;
            this.flowSchedule.Location = new System.Drawing.Point(3, 3);
            this.flowSchedule.Name = "flowSchedule";
            this.flowSchedule.Size = new System.Drawing.Size(700, 683);
            this.flowSchedule.TabIndex = 85;
            // 
            // addScheduleBtn
            // 
            this.addScheduleBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addScheduleBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addScheduleBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addScheduleBtn.Location = new System.Drawing.Point(710, 3);
            this.addScheduleBtn.Name = "addScheduleBtn";
            this.addScheduleBtn.Size = new System.Drawing.Size(100, 23);
            this.addScheduleBtn.TabIndex = 86;
            this.addScheduleBtn.Text = "Add Schedule";
            this.addScheduleBtn.UseVisualStyleBackColor = false;
            this.addScheduleBtn.Click += new System.EventHandler(this.addScheduleBtn_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label17.Location = new System.Drawing.Point(160, 10);
            this.label17.Name = "label17";
            this.label17.TabIndex = 87;
            this.label17.Text = "Port";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label18.Location = new System.Drawing.Point(260, 10);
            this.label18.Name = "label18";
            this.label18.TabIndex = 88;
            this.label18.Text = "Adapter";
            // 
            // tcpEnable
            // 
            this.tcpEnable.AutoSize = true;
            this.tcpEnable.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.tcpEnable.Location = new System.Drawing.Point(10, 32);
            this.tcpEnable.Name = "tcpEnable";
            this.tcpEnable.TabIndex = 89;
            this.tcpEnable.Text = "TCP (JSON-RPC)";
            this.tcpEnable.UseVisualStyleBackColor = true;
            this.tcpEnable.CheckedChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // tcpPort
            // 
            this.tcpPort.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.tcpPort.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.tcpPort.Location = new System.Drawing.Point(160, 32);
            this.tcpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.tcpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.tcpPort.Name = "tcpPort";
            this.tcpPort.Size = new System.Drawing.Size(80, 20);
            this.tcpPort.TabIndex = 90;
            this.tcpPort.Value = new decimal(new int[] { 12124, 0, 0, 0 });
            this.tcpPort.ValueChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // tcpAdapter
            // 
            this.tcpAdapter.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.tcpAdapter.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.tcpAdapter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tcpAdapter.Location = new System.Drawing.Point(260, 32);
            this.tcpAdapter.Name = "tcpAdapter";
            this.tcpAdapter.Size = new System.Drawing.Size(150, 21);
            this.tcpAdapter.TabIndex = 91;
            this.tcpAdapter.TextChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // httpEnable
            // 
            this.httpEnable.AutoSize = true;
            this.httpEnable.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.httpEnable.Location = new System.Drawing.Point(10, 60);
            this.httpEnable.Name = "httpEnable";
            this.httpEnable.TabIndex = 92;
            this.httpEnable.Text = "HTTP (JSON-RPC)";
            this.httpEnable.UseVisualStyleBackColor = true;
            this.httpEnable.CheckedChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // httpPort
            // 
            this.httpPort.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.httpPort.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.httpPort.Location = new System.Drawing.Point(160, 60);
            this.httpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.httpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.httpPort.Name = "httpPort";
            this.httpPort.Size = new System.Drawing.Size(80, 20);
            this.httpPort.TabIndex = 93;
            this.httpPort.Value = new decimal(new int[] { 12125, 0, 0, 0 });
            this.httpPort.ValueChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // httpAdapter
            // 
            this.httpAdapter.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.httpAdapter.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.httpAdapter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.httpAdapter.Location = new System.Drawing.Point(260, 60);
            this.httpAdapter.Name = "httpAdapter";
            this.httpAdapter.Size = new System.Drawing.Size(150, 21);
            this.httpAdapter.TabIndex = 94;
            this.httpAdapter.TextChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // oscEnable
            // 
            this.oscEnable.AutoSize = true;
            this.oscEnable.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.oscEnable.Location = new System.Drawing.Point(10, 88);
            this.oscEnable.Name = "oscEnable";
            this.oscEnable.TabIndex = 95;
            this.oscEnable.Text = "OSC (/osc/...)";
            this.oscEnable.UseVisualStyleBackColor = true;
            this.oscEnable.CheckedChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // oscPort
            // 
            this.oscPort.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.oscPort.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.oscPort.Location = new System.Drawing.Point(160, 88);
            this.oscPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.oscPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.oscPort.Name = "oscPort";
            this.oscPort.Size = new System.Drawing.Size(80, 20);
            this.oscPort.TabIndex = 96;
            this.oscPort.Value = new decimal(new int[] { 12126, 0, 0, 0 });
            this.oscPort.ValueChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // oscAdapter
            // 
            this.oscAdapter.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.oscAdapter.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.oscAdapter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oscAdapter.Location = new System.Drawing.Point(260, 88);
            this.oscAdapter.Name = "oscAdapter";
            this.oscAdapter.Size = new System.Drawing.Size(150, 21);
            this.oscAdapter.TabIndex = 97;
            this.oscAdapter.TextChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // oscDeprecated
            // 
            this.oscDeprecated.Checked = true;
            this.oscDeprecated.AutoSize = true;
            this.oscDeprecated.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.oscDeprecated.Location = new System.Drawing.Point(10, 116);
            this.oscDeprecated.Name = "oscDeprecated";
            this.oscDeprecated.TabIndex = 98;
            this.oscDeprecated.Text = "OSC UDP 12123 (legacy)";
            this.oscDeprecated.UseVisualStyleBackColor = true;
            this.oscDeprecated.CheckedChanged += new System.EventHandler(this.remoting_Changed);
            // 
            // remotingText
            // 
            this.remotingText.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.remotingText.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remotingText.BorderWidth = 1F;
            this.remotingText.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remotingText.Location = new System.Drawing.Point(3, 146);
            this.remotingText.Multiline = true;
            this.remotingText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.remotingText.ReadOnly = true;
            this.remotingText.Name = "remotingText";
            this.remotingText.Size = new System.Drawing.Size(1288, 540);
            this.remotingText.TabIndex = 99;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label19.Location = new System.Drawing.Point(10, 12);
            this.label19.Name = "label19";
            this.label19.TabIndex = 100;
            this.label19.Text = "Format";
            // 
            // converterFormat
            // 
            this.converterFormat.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.converterFormat.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.converterFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.converterFormat.Location = new System.Drawing.Point(140, 10);
            this.converterFormat.Name = "converterFormat";
            this.converterFormat.Size = new System.Drawing.Size(150, 21);
            this.converterFormat.TabIndex = 101;
            this.converterFormat.TextChanged += new System.EventHandler(this.converterFormat_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label20.Location = new System.Drawing.Point(10, 40);
            this.label20.Name = "label20";
            this.label20.TabIndex = 102;
            this.label20.Text = "HAP Chunks";
            // 
            // converterChunks
            // 
            this.converterChunks.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.converterChunks.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.converterChunks.Location = new System.Drawing.Point(140, 38);
            this.converterChunks.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.converterChunks.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.converterChunks.Name = "converterChunks";
            this.converterChunks.Size = new System.Drawing.Size(80, 20);
            this.converterChunks.TabIndex = 103;
            this.converterChunks.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // converterFps
            // 
            this.converterFps.AutoSize = true;
            this.converterFps.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.converterFps.Location = new System.Drawing.Point(10, 66);
            this.converterFps.Name = "converterFps";
            this.converterFps.TabIndex = 104;
            this.converterFps.Text = "Convert to the System FPS";
            this.converterFps.UseVisualStyleBackColor = true;
            // 
            // enableLog
            // 
            this.enableLog.AutoSize = true;
            this.enableLog.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.enableLog.Location = new System.Drawing.Point(10, 10);
            this.enableLog.Name = "enableLog";
            this.enableLog.TabIndex = 105;
            this.enableLog.Text = "Enable Log";
            this.enableLog.UseVisualStyleBackColor = true;
            this.enableLog.CheckedChanged += new System.EventHandler(this.enableLog_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label21.Location = new System.Drawing.Point(150, 12);
            this.label21.Name = "label21";
            this.label21.TabIndex = 106;
            this.label21.Text = "Header Name";
            // 
            // logfile_header_name
            // 
            this.logfile_header_name.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.logfile_header_name.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.logfile_header_name.Location = new System.Drawing.Point(240, 10);
            this.logfile_header_name.Name = "logfile_header_name";
            this.logfile_header_name.Size = new System.Drawing.Size(200, 20);
            this.logfile_header_name.TabIndex = 107;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label22.Location = new System.Drawing.Point(460, 12);
            this.label22.Name = "label22";
            this.label22.TabIndex = 108;
            this.label22.Text = "Header Picture";
            // 
            // header_picture_path
            // 
            this.header_picture_path.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.header_picture_path.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.header_picture_path.BorderWidth = 1F;
            this.header_picture_path.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.header_picture_path.Location = new System.Drawing.Point(560, 10);
            this.header_picture_path.Name = "header_picture_path";
            this.header_picture_path.Size = new System.Drawing.Size(400, 20);
            this.header_picture_path.TabIndex = 109;
            // 
            // dgw
            // 
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw.BackgroundColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.dgw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logNr,
            this.logTime,
            this.logInfo});
            this.dgw.Location = new System.Drawing.Point(3, 40);
            this.dgw.Name = "dgw";
            this.dgw.ReadOnly = true;
            this.dgw.RowHeadersVisible = false;
            this.dgw.Size = new System.Drawing.Size(1288, 650);
            this.dgw.TabIndex = 110;
            // 
            // logNr
            // 
            this.logNr.HeaderText = "#";
            this.logNr.Name = "logNr";
            this.logNr.Width = 40;
            this.logNr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // logTime
            // 
            this.logTime.HeaderText = "Time";
            this.logTime.Name = "logTime";
            this.logTime.Width = 160;
            this.logTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // logInfo
            // 
            this.logInfo.HeaderText = "Info";
            this.logInfo.Name = "logInfo";
            this.logInfo.Width = 300;
            this.logInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // custom_logo
            // 
            this.custom_logo.Location = new System.Drawing.Point(10, 10);
            this.custom_logo.Name = "custom_logo";
            this.custom_logo.Size = new System.Drawing.Size(300, 150);
            this.custom_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.custom_logo.TabIndex = 111;
            this.custom_logo.TabStop = false;
            // 
            // about_custom_label
            // 
            this.about_custom_label.AutoSize = true;
            this.about_custom_label.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.about_custom_label.Location = new System.Drawing.Point(320, 10);
            this.about_custom_label.Name = "about_custom_label";
            this.about_custom_label.TabIndex = 112;
            this.about_custom_label.Text = "LED Board Control";
            // 
            // changelog_about
            // 
            this.changelog_about.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.changelog_about.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.changelog_about.Location = new System.Drawing.Point(10, 170);
            this.changelog_about.Multiline = true;
            this.changelog_about.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.changelog_about.ReadOnly = true;
            this.changelog_about.Name = "changelog_about";
            this.changelog_about.Size = new System.Drawing.Size(1000, 516);
            this.changelog_about.TabIndex = 113;
            // 
            // clockTimer
            // 
            this.clockTimer.Interval = 1000;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            // 
            // config_control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.tabControl1);
            this.Name = "config_control";
            this.Size = new System.Drawing.Size(1302, 719);
            this.backupGroup.ResumeLayout(false);
            this.backupGroup.PerformLayout();
            this.crossGroup.ResumeLayout(false);
            this.crossGroup.PerformLayout();
            this.aboutPage.ResumeLayout(false);
            this.aboutPage.PerformLayout();
            this.logPage.ResumeLayout(false);
            this.logPage.PerformLayout();
            this.converterPage.ResumeLayout(false);
            this.converterPage.PerformLayout();
            this.remotingPage.ResumeLayout(false);
            this.remotingPage.PerformLayout();
            this.schedulePage.ResumeLayout(false);
            this.schedulePage.PerformLayout();
            this.timerPage.ResumeLayout(false);
            this.timerPage.PerformLayout();
            this.variablesPage.ResumeLayout(false);
            this.variablesPage.PerformLayout();
            this.midiPage.ResumeLayout(false);
            this.midiPage.PerformLayout();
            this.matrixPage.ResumeLayout(false);
            this.matrixPage.PerformLayout();
            this.textPage.ResumeLayout(false);
            this.textPage.PerformLayout();
            this.overlayPage.ResumeLayout(false);
            this.overlayPage.PerformLayout();
            this.slotsPage.ResumeLayout(false);
            this.slotsPage.PerformLayout();
            this.clientsPage.ResumeLayout(false);
            this.clientsPage.PerformLayout();
            this.generalPage.ResumeLayout(false);
            this.generalPage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.defaultSlotsWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultTimePictures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultFade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preloadTake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.port_matrix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_midi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_variable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.httpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oscPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.converterChunks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custom_logo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DravoRia.Controls._00Generic.BMTabControl tabControl1;
        private System.Windows.Forms.TabPage generalPage;
        private System.Windows.Forms.TabPage clientsPage;
        private System.Windows.Forms.TabPage slotsPage;
        private System.Windows.Forms.TabPage overlayPage;
        private System.Windows.Forms.TabPage textPage;
        private System.Windows.Forms.TabPage matrixPage;
        private System.Windows.Forms.TabPage midiPage;
        private System.Windows.Forms.TabPage variablesPage;
        private System.Windows.Forms.TabPage timerPage;
        private System.Windows.Forms.TabPage schedulePage;
        private System.Windows.Forms.TabPage remotingPage;
        private System.Windows.Forms.TabPage converterPage;
        private System.Windows.Forms.TabPage logPage;
        private System.Windows.Forms.TabPage aboutPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown defaultSlotsWidth;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.NumericUpDown defaultTimePictures;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown defaultFade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown preloadTake;
        private System.Windows.Forms.Label label5;
        public DravoRia.Controls._00Generic.BMComboBox systemFps;
        private System.Windows.Forms.Label label6;
        public DravoRia.Controls._00Generic.BMComboBox firstCloumn;
        private System.Windows.Forms.Label label7;
        public DravoRia.Controls._00Generic.BMComboBox takePrev;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown timeZoneNum;
        public System.Windows.Forms.CheckBox durationShow;
        private System.Windows.Forms.CheckBox scrollPlaylist;
        private System.Windows.Forms.CheckBox switch_playlist_tab;
        public System.Windows.Forms.CheckBox lastFrame;
        public System.Windows.Forms.CheckBox clearTimelineCB;
        public System.Windows.Forms.CheckBox playlistDoubleClick;
        public System.Windows.Forms.CheckBox zOrder;
        public System.Windows.Forms.CheckBox infoResolution;
        public System.Windows.Forms.CheckBox remove_shure;
        private System.Windows.Forms.CheckBox masterDmxRange;
        public System.Windows.Forms.CheckBox autoEnableLogging;
        public System.Windows.Forms.CheckBox waitResponse;
        public System.Windows.Forms.CheckBox disableExtOsc;
        public System.Windows.Forms.CheckBox disableExtOscAllowLocal;
        private System.Windows.Forms.GroupBox crossGroup;
        public System.Windows.Forms.RadioButton cross1;
        public System.Windows.Forms.RadioButton cross2;
        private System.Windows.Forms.GroupBox backupGroup;
        public System.Windows.Forms.RadioButton backupSenderDisable;
        public System.Windows.Forms.RadioButton backupSenderBroadcast;
        public System.Windows.Forms.RadioButton backupSenderIP;
        public DravoRia.Controls._00Generic.BMTextBox backupSenderIPAdress;
        private System.Windows.Forms.FlowLayoutPanel flowClients;
        private System.Windows.Forms.FlowLayoutPanel flowOutputs;
        private DravoRia.Controls._00Generic.BMButton addClientBtn;
        private DravoRia.Controls._00Generic.BMButton addOutputBtn;
        private DravoRia.Controls._00Generic.BMButton resetAlertBtn;
        public System.Windows.Forms.FlowLayoutPanel flowOverlayControl;
        private DravoRia.Controls._00Generic.BMButton addOverlayBtn;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanelText;
        private DravoRia.Controls._00Generic.BMButton addTextBtn;
        public System.Windows.Forms.FlowLayoutPanel matrixFlow;
        private DravoRia.Controls._00Generic.BMButton addMatrixBtn;
        private System.Windows.Forms.Label label9;
        private DravoRia.Controls._00Generic.BMTextBox ip_matrix;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown port_matrix;
        private System.Windows.Forms.CheckBox send_r;
        private System.Windows.Forms.CheckBox send_n;
        private System.Windows.Forms.Label label11;
        private DravoRia.Controls._00Generic.BMTextBox matrix_send_main;
        private System.Windows.Forms.Label label12;
        private DravoRia.Controls._00Generic.BMTextBox matrix_send_backup;
        private System.Windows.Forms.Label label13;
        private DravoRia.Controls._00Generic.BMComboBox midiInCombo;
        private System.Windows.Forms.DataGridView dgw_midi;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiName;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiOsc;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn midiValue2;
        public System.Windows.Forms.DataGridView dgw_variable;
        private System.Windows.Forms.DataGridViewTextBoxColumn variableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn variableValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label timer1Lb;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label timer2Lb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label timer3Lb;
        private System.Windows.Forms.FlowLayoutPanel flowSchedule;
        private DravoRia.Controls._00Generic.BMButton addScheduleBtn;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox tcpEnable;
        private System.Windows.Forms.NumericUpDown tcpPort;
        private DravoRia.Controls._00Generic.BMComboBox tcpAdapter;
        private System.Windows.Forms.CheckBox httpEnable;
        private System.Windows.Forms.NumericUpDown httpPort;
        private DravoRia.Controls._00Generic.BMComboBox httpAdapter;
        private System.Windows.Forms.CheckBox oscEnable;
        private System.Windows.Forms.NumericUpDown oscPort;
        private DravoRia.Controls._00Generic.BMComboBox oscAdapter;
        private System.Windows.Forms.CheckBox oscDeprecated;
        private DravoRia.Controls._00Generic.BMTextBox remotingText;
        private System.Windows.Forms.Label label19;
        private DravoRia.Controls._00Generic.BMComboBox converterFormat;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown converterChunks;
        private System.Windows.Forms.CheckBox converterFps;
        public System.Windows.Forms.CheckBox enableLog;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox logfile_header_name;
        private System.Windows.Forms.Label label22;
        public DravoRia.Controls._00Generic.BMTextBox header_picture_path;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.DataGridViewTextBoxColumn logNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn logTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn logInfo;
        public System.Windows.Forms.PictureBox custom_logo;
        public System.Windows.Forms.Label about_custom_label;
        public System.Windows.Forms.TextBox changelog_about;
        private System.Windows.Forms.Timer clockTimer;
    }
}
