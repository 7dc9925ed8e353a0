/*
 * Sets up the main window of the control application. The first constructor finds or creates a
 * shared application-data folder, applies a skin and optional skin.json overrides, and wires
 * background workers. It then initializes the child controls and reads optional tweaks from
 * tweak.json, which decide logging, multicast use, network addresses and a file to load on
 * startup. sendSync sends data either as a UDP datagram with a three-byte prefix or through
 * client_send, and it needs startMulticast to have created syncClient first. write_gui_info
 * appends diagnostic text, such as a startup system summary and queued exceptions drained by a
 * background worker, to guiReport.txt in the same folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Event;
using DravoRia.Remoting;
using BM_OSC;
using GemBox.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        /// <summary>
        /// Returns m_close; neither constructor sets it, so it reads false until other form code
        /// changes it.
        /// </summary>
        public bool getAppIsClosing() => this.m_close;
        private void testtest(string f)
        {

        }
        private TcpClient client, client_backup, tcp_client;
        // Sends to the matrix share tcp_client, so they run one at a time.
        private readonly object tcp_client_lock = new object();
        /// <summary>
        /// Stays null until startMulticast runs; sendSync returns at once while it is null, on both
        /// its UDP and its client_send path.
        /// </summary>
        private UdpClient syncClient = null;
        private JObject json_playlists = new JObject();
        public int playlist_event_position = 0;
        public string mouse_enter_dgw = "";
        public DataGridViewRow[] copyRow = null;
        public string paste_undo_string;
        public JObject json_filenames = new JObject();
        public JObject json_compositions = new JObject();
        public JObject json_subCompositions = new JObject();
        public JObject json_textcompositions = new JObject();
        public JObject json_webresource = new JObject();
        public JObject json_liveinputs = new JObject();
        public JObject json_multirotation = new JObject();
        public JArray pb_device = new JArray();
        public JArray device_sync_time = new JArray();
        /// <summary>
        /// Sixteen entries that cycle through 0, 1, 2, 3 four times.
        /// </summary>
        public JArray device = new JArray() { 0, 1, 2, 3, 0, 1, 2, 3, 0, 1, 2, 3, 0, 1, 2, 3 };
        private string[] playlist_mesh_on = new string[6];
        private JArray temp_file_add = new JArray();
        public int count_abschnitte = 0;
        /// <summary>
        /// Built from the application base directory, so ffmpeg is looked up in an ffmpeg folder
        /// beside the program, whatever the current working directory is.
        /// </summary>
        public string ffmpeg_path = AppDomain.CurrentDomain.BaseDirectory + "ffmpeg\\ffmpeg.exe";
        public List<DataGridViewCell> copyCell = new List<DataGridViewCell>();
        private TabPage create_tab;
        public string thumb_path = null;
        private int check_upload = 0;
        private string move_tabpage;
        /// <summary>
        /// Default project folder and save target; both point at drive C until changed.
        /// </summary>
        private string project_path = @"C:\content";
        public string save_project = @"C:\content\project.bm";
        private BackgroundWorker worker = new BackgroundWorker();
        private List<string> upload_files = new List<string>();
        /// <summary>
        /// Starts with empty "main" and "backup" objects, so code that indexes either key gets an
        /// object rather than null.
        /// </summary>
        private JObject content_on_client = JObject.Parse("{\"main\":{},\"backup\":{}}");
        /// <summary>
        /// Default border color, RGB 43, 182, 115; a "bordercolor" entry in skin.json replaces it
        /// in the first constructor.
        /// </summary>
        public Color BorderDefaultColor = Color.FromArgb(43, 182, 115);
        public TreeNode dragTreeNode = null;
        public TreeNode[] dragTreeNodes = null;
        public string dgw_name_move = "";
        public string last_cell_value;
        Thread oscreceiver;
        private string m_headerText;
        private JArray m_recentList = new JArray();
        private JArray treenodes;
        private JArray parentNodes;
        public PrivateFontCollection privateFonts = new PrivateFontCollection();
        public int systemFps = 60;
        public int systemFpsInternal = 50;
        public List<KeyValuePair<string, NetworkInterface>> availableNetworks = new List<KeyValuePair<string, NetworkInterface>>();
        public int mTimeZone = 1;
        public stylesheet style = new stylesheet();
        private JArray treenodesName;
        private JArray node_folder_array;
        /// <summary>
        /// Queue of exceptions that ExceptionDebug_DoWork writes to guiReport.txt and then empties.
        /// </summary>
        private List<Exception> exceptionList = new List<Exception>();
        public bool m_useQueue = true;
        public List<SlotsElement> slotsList;
        /// <summary>
        /// Empty means nothing to load at startup; only the loadLastFile tweak sets it, and it is
        /// cleared again when that file is missing.
        /// </summary>
        private string loadOnStartupFile = "";
        private string m_errorMessage = "";
        /// <summary>
        /// The first constructor sets this to tick each second but leaves it disabled.
        /// </summary>
        public System.Windows.Forms.Timer timer3 = new System.Windows.Forms.Timer();
        private int eventCount;
        public CorrectionControl colorCorrection;
        public MasterSlotsControl MasterSlots;
        public List<OverlayControl> overlayList;
        public List<TextControl> textList;
        public List<ClientsControl> clients = new List<ClientsControl>();
        private Control customControlOver = null;
        private Control customControlMove = null;

        public string playlistEventName = "";

        public string logFile;
        public string logFileTXT;
        public logging logging;


        public DataTable fontTable;
        private DataTable aligneTable;

        private BackgroundWorker ExceptionDebug;

        private Stopwatch stopWatchAnimation;
        private logging.log log;

        public object lastMouseControl = null;
        private bool m_close;

        private Components.bgWorker m_Worker;
        public Components.bgWorker m_guiWorker;
        /// <summary>
        /// Left false unless tweak.json sets "multicast"; it decides whether sendSync uses a UDP
        /// datagram or client_send.
        /// </summary>
        public bool multicastEnabled;
        // Tweaks "broadcastAddress", "multicastGroup" and "ftpPort" point these elsewhere, e.g. at
        // 127.0.0.1 for a run on one machine.
        public string broadcastAddress = "255.255.255.255";
        public string multicastGroup = "237.37.37.38";
        public int ftpPort = 21;

        private int msgId;
        private Components.GlobalMouseMove m_mouseMove;

        private bool resizeProjectTree = false;

        private int m_errorCounter = 0;

        public bool dongleChecked = false;

        private TabControl tcDrag;
        private OSCListener listenerManager;
        private OSCSender senderManager;
        private Point coordinates;
        private Point mouseDownLocation;
        private bool moveControl;
        private int indexDrag = -1;
        private int rec_port = 8099;

        private IContainer components;
        public TextBox debugger;
        private ContextMenuStrip treeview_nenustrip_file;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem insertInPlaylistToolStripMenuItem;
        private ToolStripMenuItem addInPlaylistToolStripMenuItem;
        public config_control config_Control;
        private ToolStripMenuItem addPlaylistToolStripMenuItem;
        private ToolStripMenuItem removePlaylistToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem1;
        private Label label20;
        private ToolStripMenuItem newProjectToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem bundleToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        public ContextMenuStrip event_remove;
        private ToolStripMenuItem removeToolStripMenuItem2;
        private ContextMenuStrip password;
        private ToolStripTextBox toolStripTextBox2;
        public PictureBox thumb_pic;
        private BMButton gotoClients;
        private System.Windows.Forms.Timer upload;
        private ToolStripMenuItem shortkeysToolStripMenuItem;
        private DataGridView file_transfer;
        private ToolStripMenuItem replaceEntrysToolStripMenuItem;
        private Label label46;
        private BMButton btn_matrix_backup;
        private BMButton btn_matrix_main;
        private System.Windows.Forms.Timer timer2;
        private BMButton button4;
        private Label label48;
        private ToolStripMenuItem ConfigToolsStripMenueItem;
        private ToolStripMenuItem showContentToolStripMenuItem;
        public BMButton abort_event;
        public Label mtcLabel;
        public MenuStrip menuStrip1;
        public TextBox oscMessage;
        private ImageList imageList1;
        private BackgroundWorker backgroundWorker1;
        public Player player1;
        public FlowLayoutPanel eventPanel;
        public Label time_event_label;
        public BMButton btn_manager_mode;
        public Panel eventPanel1;
        private ContextMenuStrip copyOsc;
        private ToolStripMenuItem copyOSCAdresseToolStripMenuItem;
        private Label clock_lb;
        private ToolStripMenuItem saveLogtoolStripMenuItem2;
        public BMButton config_button;
        private BMPanel bmPanel1;
        private BMPanel treePanel;
        public BMPanel playerPanel;
        private BMPanel configPanel;
        private BMPanel bmPanel3;
        private BMPanel bmPanel4;
        private BMPanel bmPanel5;
        private BMPanel bmPanel6;
        public ProjectTreeControl treeControl;
        private eventEmptyControl eventEmptyControl1;
        private eventEmptyControl eventEmptyControl2;
        private eventEmptyControl eventEmptyControl3;
        private eventEmptyControl eventEmptyControl4;
        private eventEmptyControl eventEmptyControl5;
        private eventEmptyControl eventEmptyControl6;
        private eventEmptyControl eventEmptyControl7;
        private eventEmptyControl eventEmptyControl8;
        private eventEmptyControl eventEmptyControl9;
        private eventEmptyControl eventEmptyControl10;
        private eventEmptyControl eventEmptyControl11;
        private eventEmptyControl eventEmptyControl12;
        public BMButton eventDown;
        public BMButton eventUp;
        public Label timeZoneLabel;
        public Label siteEvent;
        private BMButton clear_debugger;
        public BMTabControl bmTabControl1;
        private TabPage remoting;
        private BMButton file_btn;
        private BMButton info_btn;
        private BMButton custom_btn;
        public TabPage tree;
        public ContextMenuStrip customControl;
        private ToolStripMenuItem customButtons;
        private ToolStripMenuItem customFaders;
        private ToolStripMenuItem labelToolStripMenuItem;
        public BMPanel customControlPanel;
        private ContextMenuStrip customControlItem;
        private ToolStripMenuItem commandItem;
        private ToolStripMenuItem moveItem;
        private ToolStripMenuItem removeItem;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem numericToolStripMenuItem;
        private BMPanel bmPanel2;
        private Label moveMode_lb;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem moveMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        public BMTabControl tabControl1;
        private TabPage tabPage1;
        private PlaylistControl playlistControl2;
        private TabPage tabPage2;
        private BMPanel centerPanel;
        public BMButton connect;
        public BMButton upload_btn;
        public BMButton addPlaylist_btn;
        public BMButton removePlaylist_btn;
        public BMButton tab_move_left;
        public BMButton tab_move_right;
        public BMButton master_slots;
        public BMButton abortUpload;
        public BMButton switch_function;
        public ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem hidePlaylistToolStripMenuItem;
        private ToolStripMenuItem copyNameToolStripName;
        private ToolStripMenuItem copyOSCAdressToolStripMenuItem;
        private ToolStripMenuItem copyNameToolStripMenuItem;
        private ToolStripMenuItem openRecentMenue;
        private ToolStripMenuItem toolStripMenuItem3;
        public Label systemFpsLb;
        private BMButton getlayerinfo;
        private ToolTip toolTip1;
        public ContextMenuStrip cellMenuStrip;
        public ContextMenuStrip tab_menuestrip;
        private Label eventPlaylist;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn progress;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private MasterSlotsControl masterSlotsControl1;
        private CorrectionControl correctionControl1;

        public Form34()
        {
            // InitializeComponent must run first so that designer controls such as bmPanel5,
            // player1 and debugger exist before the skin, the init calls and the tweaks touch
            // them.
            InitializeComponent();

            // Builds the shared application-data path from a vendor folder and an application
            // folder inside it, creating each if missing; the trailing backslash lets file names
            // be appended directly.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path += @"\JALRERIX Tools";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path += @"\JALRERIX Banden Control";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path += @"\";

            string skinPath = Skinning.getAppFolder();

            // Skin.txt holds a skin name, e.g. "Dark" selects Skins/Dark.bmskin; that file is
            // loaded only when both the Skins folder and the file exist, and the result of
            // decompress is shown in the debugger. In the three other cases decompress gets null.
            if (File.Exists(path + "Skin.txt"))
            {
                if (Directory.Exists(path + "/Skins"))
                {
                    string skinName = File.ReadAllText(path + "Skin.txt");
                    string skinFile = path + "/Skins/" + skinName + ".bmskin";
                    if (File.Exists(skinFile))
                    {
                        debugger_write(null, Skinning.decompress(skinFile, this));
                    }
                    else Skinning.decompress(null, this);
                }
                else Skinning.decompress(null, this);
            }
            else Skinning.decompress(null, this);
            // The loadLastFile tweak further down reads m_recentList, so this call comes before
            // the tweak file is read.
            initOpenRecent();

            // Any failure here ends the block silently, such as bad JSON, a missing key or
            // bmPanel5 having no background image. Steps already done stay applied and later ones
            // are skipped.
            try
            {
                if (File.Exists(skinPath + "/skin.json"))
                {
                    JObject skinJson = JObject.Parse(File.ReadAllText(skinPath + "/skin.json"));
                    if (File.Exists(skinPath + "/logo.png"))
                    {
                        // The old image is disposed before being replaced so that its bitmap
                        // resources are released.
                        bmPanel5.BackgroundImage.Dispose();
                        bmPanel5.BackgroundImage = new Bitmap(skinPath + "/logo.png");
                    }

                    if (File.Exists(skinPath + "/" + (string)skinJson["font"]))
                    {
                        // The font file name comes from the "font" entry in skin.json and is
                        // resolved inside the skin folder.
                        privateFonts.AddFontFile(skinPath + "/" + (string)skinJson["font"]);
                    }

                    // bordercolor must be an array whose first three entries are red, green and
                    // blue integers, e.g. [43, 182, 115] gives the default. A value outside 0 to
                    // 255 makes FromArgb throw, and the catch swallows that.
                    this.BorderDefaultColor = Color.FromArgb((int)skinJson["bordercolor"][0], (int)skinJson["bordercolor"][1], (int)skinJson["bordercolor"][2]);
                }
            }
            catch { }
            // Registers the spreadsheet library license before any workbook is created.
            SpreadsheetInfo.SetLicense("YOUR-GEMBOX-SPREADSHEET-LICENSE-KEY");


            // worker accepts cancellation and reports progress; its work and progress handlers are
            // attached here, before anything can start it.
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.DoWork += Worker_DoWork;


            // ExceptionDebug drains exceptionList away from the UI thread; it is only wired here,
            // not started.
            ExceptionDebug = new BackgroundWorker();
            ExceptionDebug.WorkerSupportsCancellation = true;
            ExceptionDebug.WorkerReportsProgress = true;
            ExceptionDebug.DoWork += ExceptionDebug_DoWork;



            // Child controls are initialized before logging is created, and player1 receives the
            // form itself.
            initTabControl();
            initConfigControl();
            initColorCorrection();
            initMasterSlotsControl();
            player1.init(this);

            this.logging = new logging(this);

            // All three lists start empty; clients is replaced even though its field initializer
            // already made one.
            overlayList = new List<OverlayControl>();
            textList = new List<TextControl>();
            clients = new List<ClientsControl>();

            file_transfer.Visible = false;

            // Two named background workers are created and started at once, one for sending and
            // one for GUI work.
            m_Worker = new Components.bgWorker("Send Worker Mainform");
            m_Worker.start();

            m_guiWorker = new Components.bgWorker("gui Worker Mainform");
            m_guiWorker.start();


            // Each tweak key is optional, and a missing key keeps the field default. A parse or
            // cast error silently skips the remaining keys but keeps those already applied.
            // Example: {"multicast":true,"ftpPort":2121} sets multicastEnabled to true and ftpPort
            // to 2121 and leaves everything else unchanged.
            if (File.Exists(path + "tweak.json"))
            {
                try
                {
                    JObject tweaks = JObject.Parse(File.ReadAllText(path + "tweak.json"));

                    if (tweaks.ContainsKey("loggingAuto") && (bool)tweaks["loggingAuto"] == false)
                    {
                        // loggingAuto set to false stops timer2.
                        timer2.Enabled = false;
                    }
                    if (tweaks.ContainsKey("multicast") && (bool)tweaks["multicast"] == false)
                    {
                        multicastEnabled = false;
                    }
                    else if (tweaks.ContainsKey("multicast") && (bool)tweaks["multicast"] == true)
                    {
                        multicastEnabled = true;
                    }

                    // Only the newest recent entry is taken, and only when the list is non-empty
                    // and that entry is neither null nor empty.
                    if (tweaks.ContainsKey("loadLastFile") && (bool)tweaks["loadLastFile"] == true && m_recentList.Count() > 0 && m_recentList[0] != null && m_recentList[0].ToString() != "")
                    {
                        loadOnStartupFile = m_recentList[0].ToString();
                    }
                    if (tweaks.ContainsKey("broadcastAddress")) broadcastAddress = (string)tweaks["broadcastAddress"];
                    if (tweaks.ContainsKey("multicastGroup")) multicastGroup = (string)tweaks["multicastGroup"];
                    if (tweaks.ContainsKey("ftpPort")) ftpPort = (int)tweaks["ftpPort"];
                    // A remembered file that no longer exists is reported once and dropped, so
                    // startup does not try to load it.
                    if (loadOnStartupFile != "" && !File.Exists(loadOnStartupFile))
                    {
                        MessageBox.Show("Can't find file: " + loadOnStartupFile + ".", "Information", MessageBoxButtons.OK);
                        loadOnStartupFile = "";
                    }
                }
                catch { }
            }

            // Registering m_mouseMove as a message filter lets it see the application's mouse
            // messages before controls receive them; it raises events for movement, left button
            // down and left button up.
            m_mouseMove = new Components.GlobalMouseMove();
            m_mouseMove.TheMouseMoved += M_mouseMove_TheMouseMoved;
            m_mouseMove.LeftClick += M_mouseMove_LeftClick;
            m_mouseMove.LeftUpClick += M_mouseMove_LeftUpClick;
            Application.AddMessageFilter(m_mouseMove);
            // The remoting functions are initialized before their TCP documentation is fetched for
            // the config control.
            RemotingFunctionsWrapper.initFunctions();
            config_Control.setRemotingText(RemotingFunctionsWrapper.getTcpDocumentation());

            // timer3 ticks every 1000 ms once something enables it; here only its interval and
            // handler are set.
            timer3.Interval = 1000;
            timer3.Enabled = false;
            timer3.Tick += new EventHandler(timer3_Tick);
        }

        public Form34(string projektFile)
        {
            // This constructor repeats the license, worker, control and logging setup of the other
            // one. It skips the application-data folder, skin, recent list, tweaks, send workers,
            // mouse filter, remoting setup and timer3, and only writes projektFile to the
            // debugger.
            InitializeComponent();
            file_transfer.Visible = false;

            SpreadsheetInfo.SetLicense("YOUR-GEMBOX-SPREADSHEET-LICENSE-KEY");


            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.DoWork += Worker_DoWork;




            ExceptionDebug = new BackgroundWorker();
            ExceptionDebug.WorkerSupportsCancellation = true;
            ExceptionDebug.WorkerReportsProgress = true;
            ExceptionDebug.DoWork += ExceptionDebug_DoWork;


            initTabControl();
            initConfigControl();
            initColorCorrection();
            initMasterSlotsControl();
            player1.init(this);


            this.logging = new logging(this);

            overlayList = new List<OverlayControl>();
            textList = new List<TextControl>();
            clients = new List<ClientsControl>();
            debugger_write(null, projektFile);
        }

        private void startMulticast()
        {
            // Joins multicastGroup with a time-to-live of 50 hops. A failed join is ignored and
            // syncClient stays set, so sendSync still sends afterwards.
            syncClient = new UdpClient();
            try
            {
                syncClient.JoinMulticastGroup(IPAddress.Parse(multicastGroup), 50);
            }
            catch (Exception)
            {
            }
        }

        public void sendSync(JArray jsonArray, bool time = false)
        {
            // Nothing is sent before startMulticast has created syncClient, even on the
            // client_send path.
            if (syncClient == null)
            {
                return;
            }
            // Manager mode suppresses all sync output.
            if (btn_manager_mode.state)
                return;
            // Without multicast, the array goes to client_send with id -1, under "syncTime" when
            // time is true and under "sync" otherwise.
            if (!multicastEnabled)
            {
                if (!time)
                    client_send(-1, "sync", jsonArray);
                else
                    client_send(-1, "syncTime", jsonArray);
                return;
            }
            // The datagram body is a JSON-RPC 2.0 request with method "sync" and params {"id": -1,
            // "value": jsonArray}; the time flag has no effect on this path.
            JObject tempJson = new JObject();
            tempJson.Add("jsonrpc", "2.0");
            tempJson.Add("method", "sync");
            JObject val = new JObject();
            val.Add("id", -1);
            val.Add("value", jsonArray);
            tempJson.Add("params", val);
            // The datagram goes to broadcastAddress on port 37375, not to multicastGroup.
            var EP = new IPEndPoint(IPAddress.Parse(broadcastAddress), 37375);
            var buff = Encoding.UTF8.GetBytes(tempJson.ToString().Trim());
            // Layout: three fixed prefix bytes, then the UTF-8 JSON from offset 3 on, e.g. a
            // 120-byte body gives a 123-byte datagram.
            var data = new byte[3 + buff.Length];
            data[0] = 0x42;
            data[1] = 0x6D;
            data[2] = 0x21;
            buff.CopyTo(data, 3);
            syncClient.Send(data, data.Length, EP);
        }

        private void writeStart()
        {
            string debug = "\r";
            // Records the current time, the window title as the version, and the Windows
            // major.minor version, with each line ended by a carriage return.
            debug += "Date: " + DateTime.Now.ToString() + "\r";
            debug += "Version: " + this.Text + "\r";
            debug += "Windows: " + Environment.OSVersion.Version.Major.ToString() + "." + Environment.OSVersion.Version.Minor.ToString() + "\r";
            debug += "---Drives---\r";
            try
            {
                // Sizes are bytes divided by 1024 three times and rounded to three decimals, e.g.
                // 500107862016 bytes gives 465.763GB. A drive that is not ready throws on its
                // format or size, which ends the loop: the error text is appended and later drives
                // are not listed.
                for (int index = 0; index < DriveInfo.GetDrives().Length; index++)
                {
                    debug += "\tDrive: " + DriveInfo.GetDrives()[index].Name + "\r";
                    debug += "\tFormat: " + DriveInfo.GetDrives()[index].DriveFormat + "\r";
                    debug += "\tTotal Size: " + Math.Round(DriveInfo.GetDrives()[index].TotalSize / 1024d / 1024d / 1024d, 3).ToString() + "GB\r";
                    debug += "\tFree Space: " + Math.Round(DriveInfo.GetDrives()[index].AvailableFreeSpace / 1024d / 1024d / 1024d, 3).ToString() + "GB\r";
                    debug += "\t---\r";
                }
            }
            catch (Exception ex)
            {
                debug += "can't get Drive information.\r";
                debug += (string)ex.ToString() + "\r\r";
            }
            finally
            {
                // The end marker is added whether or not the listing failed.
                debug += "---End Drives---\r";
            }
            write_gui_info(debug);
        }


        public void write_gui_info(string message)
        {
            try
            {
                // Rebuilds the same application-data path as the first constructor and creates
                // missing folders, so the report can be written however the form was constructed.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                path += @"\JALRERIX Tools";

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                path += @"\JALRERIX Banden Control";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path += @"\";

                if (!File.Exists(path + "guiReport.txt"))
                {
                    // File.Create returns an open stream; disposing it at once closes the handle
                    // before AppendAllText opens the file.
                    File.Create(path + "guiReport.txt").Dispose();
                }
                message += "\r";
                File.AppendAllText(path + "guiReport.txt", message);
            }
            catch
            {
                // On any failure only this notice reaches the debugger text box; the message
                // itself is lost.
                debugger.AppendText("ERROR: CAN'T WRITE INTO APPDATA LOGGING FOLDER");
            }
        }
        private void ExceptionDebug_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (exceptionList.Count() > 0)
                {
                    // Each queued exception becomes one block with the time, message, inner
                    // exception, source, data and stack trace, ended by "---", and goes through
                    // write_gui_info. The queue is cleared once every entry has been written.
                    for (int i = 0; i < exceptionList.Count(); i++)
                    {
                        string tempException = "DateTime: " + DateTime.Now.ToString() + "\r";
                        tempException += "Message: " + exceptionList[i].Message + "\r";
                        tempException += "Inner: " + exceptionList[i].InnerException + "\r";
                        tempException += "Source: " + exceptionList[i].Source + "\r";
                        tempException += "Data: " + exceptionList[i].Data + "\r";
                        tempException += "StackTrace: " + exceptionList[i].StackTrace + "\r";
                        tempException += "---\r";
                        write_gui_info(tempException);
                    }
                    exceptionList.Clear();
                }
            }
            catch { }
        }

        private void initFont()
        {
            // Collects installed font family names into the single "value" column of fontTable;
            // the collection is disposed after the names have been copied out.
            InstalledFontCollection fonts = new InstalledFontCollection();
            fontTable = new DataTable();
            fontTable.Columns.Add(new DataColumn("value", typeof(String)));
            foreach (var font in fonts.Families)
            {
                fontTable.Rows.Add(font.Name);
            }
            fonts.Dispose();

            // aligneTable pairs each of the three alignment values with a display text in its
            // "description" column.
            aligneTable = new DataTable();
            aligneTable.Columns.Add(new DataColumn("value", typeof(QuickFont.QFontAlignment)));
            aligneTable.Columns.Add(new DataColumn("description", typeof(String)));
            aligneTable.Rows.Add(QuickFont.QFontAlignment.Left, "left");
            aligneTable.Rows.Add(QuickFont.QFontAlignment.Centre, "center");
            aligneTable.Rows.Add(QuickFont.QFontAlignment.Right, "right");
        }
    }
}
