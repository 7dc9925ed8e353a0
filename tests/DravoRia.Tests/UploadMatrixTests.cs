using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DravoRia.Controls.Config.Matrix;
using DravoRia.Controls.ProjectTreeview;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    // Uploads go to a connected client's FTP service; matrix commands go line by line to the
    // matrix switcher, by hand or when a client fails over.
    [Collection("Main form")]
    public class UploadMatrixTests : System.IDisposable
    {
        const int matrixPort = 10001;
        static readonly string[] matrixSettings = { "ip_matrix", "port_matrix", "matrix_send_main", "matrix_send_backup", "send_r", "send_n" };
        readonly MainForm main;
        readonly object[] matrixBefore;

        public UploadMatrixTests(MainForm main)
        {
            this.main = main;
            matrixBefore = main.ui_(() => matrixSettings.Select(name => setting(name) is CheckBox box ? box.Checked : (object)setting(name).Text).ToArray());
        }

        public void Dispose()
        {
            main.ui_(() =>
            {
                for (int i = 0; i < matrixSettings.Length; i++)
                {
                    if (matrixBefore[i] is bool check) ((CheckBox)setting(matrixSettings[i])).Checked = check; else setting(matrixSettings[i]).Text = (string)matrixBefore[i];
                }
            });
        }

        Control setting(string name) => main.form.config_Control.getTabPageControl("matrix", name);

        /// <summary>The matrix tab pointed at the stand-in, with a command added by its button.</summary>
        MatrixControl matrixCommand(string name, string lines)
        {
            return main.inConfig("matrix", config =>
            {
                setting("ip_matrix").Text = "127.0.0.1";
                ((NumericUpDown)setting("port_matrix")).Value = matrixPort;
                ((Button)setting("addMatrixBtn")).PerformClick();
                MatrixControl matrix = main.form.config_Control.matrixFlow.Controls.OfType<MatrixControl>().Last();
                matrix.nameLbl.Text = name;
                matrix.matrixCommand.Text = lines;
                return matrix;
            });
        }

        /// <summary>The lines that the matrix stand-in got, without time and peer.</summary>
        static string[] matrixLines(StandIn matrix) => matrix.lines.Where(l => l.Contains(" matrix 127.")).Select(l => l.Substring(l.IndexOf(' ', l.IndexOf(" matrix 127.") + 8) + 1)).ToArray();

        /// <summary>A client added in config's clients tab and connected with its button.</summary>
        ClientsControl connect(string ip)
        {
            ClientsControl client = main.inConfig("clients", config =>
            {
                main.form.config_Control.addClient(new JObject { { "nameClient", "Client " + ip }, { "ipClient", ip } });
                ClientsControl c = main.form.clients.Last();
                c.connectBtn.PerformClick();
                return c;
            });
            Assert.True(main.waitFor(() => client.isInit && client.stateLb.Text == "Online"), client.stateLb.Text + log());
            return client;
        }

        /// <summary>
        /// A picture made for the test, in the project tree; zeros after its end make the file as
        /// long as asked.
        /// </summary>
        string importPicture(string name = "board.png", long length = 0)
        {
            string media = Path.Combine(main.temp, "upload", name);
            Directory.CreateDirectory(Path.GetDirectoryName(media));
            using (Bitmap bitmap = new Bitmap(64, 32))
            {
                bitmap.Save(media);
            }
            if (length > 0)
            {
                using (FileStream file = File.OpenWrite(media)) file.SetLength(length);
            }
            main.ui_(() => main.form.import_file(media, (TreeElement)main.form.treeControl.treeView1.Nodes["Project"], false));
            return media;
        }

        string ftpRoot()
        {
            string root = Path.Combine(main.temp, "ftp-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            return root;
        }

        string log() => main.ui_(() => main.form.debugger.Text);

        /// <summary>Waits until the file has reached the path whole and left the upload queue.</summary>
        void uploaded(string media, string path, StandIn ftp)
        {
            Assert.True(main.waitFor(() => File.Exists(path) && new FileInfo(path).Length == new FileInfo(media).Length && main.get<DataGridView>("file_transfer").RowCount == 0, 15000), string.Join("\n", ftp.lines) + log());
            Assert.Equal(File.ReadAllBytes(media), File.ReadAllBytes(path));
        }

        /// <summary>
        /// An engine beside the one on 127.0.0.1: StandIn.engine takes no OSC port, so the option
        /// follows the address.
        /// </summary>
        static StandIn secondEngine() => StandIn.engine("127.0.0.2 --osc 12224");

        [Fact]
        public void UploadSendsAnImportedFileToTheConnectedClientsFtpService()
        {
            string root = ftpRoot();
            main.newShow();
            using (StandIn engine = StandIn.engine("127.0.0.2"))
            using (StandIn ftp = StandIn.ftp(root, "127.0.0.2"))
            {
                try
                {
                    connect("127.0.0.2");
                    string large = importPicture("large.png", 200 << 20);
                    string media = importPicture();
                    main.ui_(() => main.form.upload_btn.PerformClick());

                    // Abort Upload stops the file under way; it and the next stay queued until
                    // Upload is pressed again.
                    DataGridView queue = main.get<DataGridView>("file_transfer");
                    Assert.True(main.waitFor(() => main.ui_(() => queue.Rows[0].Cells["progress"].Value) != null));
                    main.ui_(() => main.form.abortUpload.PerformClick());
                    Assert.True(main.waitFor(() => !main.get<BackgroundWorker>("worker").IsBusy));
                    Thread.Sleep(1500);
                    Assert.Equal(2, main.ui_(() => queue.RowCount));
                    Assert.False(File.Exists(Path.Combine(root, media.TrimStart('/'))));
                    main.ui_(() => main.form.upload_btn.PerformClick());

                    // Below the FTP root the file keeps its path without the drive.
                    uploaded(media, Path.Combine(root, media.TrimStart('/')), ftp);
                    Assert.Equal(200 << 20, new FileInfo(Path.Combine(root, large.TrimStart('/'))).Length);
                }
                finally
                {
                    main.newShow();
                }
            }
        }

        [Fact]
        public void UploadQueuesAFileOnceAConnectedClientOffThisMachineUnderItsDrive()
        {
            string root = ftpRoot();
            main.newShow();
            using (StandIn local = StandIn.engine("127.0.0.1"))
            using (StandIn engine = secondEngine())
            using (StandIn ftp = StandIn.ftp(root, "127.0.0.2"))
            {
                try
                {
                    connect("127.0.0.1");
                    ClientsControl client = connect("127.0.0.2");
                    main.ui_(() => main.form.config_Control.addClient(new JObject { { "nameClient", "Offline" }, { "ipClient", "127.0.0.3" } }));
                    main.ui_(() => client.Drive.SelectedIndex = 2);
                    string media = importPicture();

                    // A second click before the upload starts queues nothing more.
                    string[][] rows = main.ui_(() =>
                    {
                        main.form.upload_btn.PerformClick();
                        main.form.upload_btn.PerformClick();
                        return main.get<DataGridView>("file_transfer").Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[2].Value }).ToArray();
                    });
                    Assert.Equal(new[] { new[] { "board.png", "Client 127.0.0.2" } }, rows);
                    uploaded(media, Path.Combine(root, "D", media.TrimStart('/')), ftp);
                }
                finally
                {
                    main.newShow();
                }
            }
        }

        [Fact]
        public void AnUploadThatFindsNoFtpServiceIsLoggedAndLeavesTheQueue()
        {
            main.newShow();
            using (StandIn engine = StandIn.engine("127.0.0.2"))
            {
                try
                {
                    connect("127.0.0.2");
                    string media = importPicture();
                    main.ui_(() => main.form.upload_btn.PerformClick());
                    Assert.True(main.waitFor(() => main.form.debugger.Text.Contains("Upload " + media + " to 127.0.0.2")), log());
                    Assert.True(main.waitFor(() => main.get<DataGridView>("file_transfer").RowCount == 0));
                }
                finally
                {
                    main.newShow();
                }
            }
        }

        /// <summary>Waits for a send to end with its last line and its link to the matrix to close.</summary>
        void sent(StandIn matrix, string last)
        {
            Assert.True(matrix.waitFor(l => l.EndsWith(last)) && main.waitFor(() => main.get<System.Net.Sockets.TcpClient>("tcp_client") == null), string.Join("\n", matrix.lines));
        }

        [Fact]
        public void MatrixCommandAndMainAndBackupButtonsSendTheirLines()
        {
            main.newShow();
            using (StandIn matrix = StandIn.engine("127.0.0.1", matrixPort))
            {
                try
                {
                    MatrixControl command = matrixCommand("Wall", "#route 1 1\r\n#route 2 2");
                    main.ui_(() =>
                    {
                        setting("matrix_send_main").Text = "main 1\r\nmain 2";
                        setting("matrix_send_backup").Text = "backup 1";
                    });
                    main.inConfig("matrix", config => ((Button)command.Controls.Find("sendBtn", true)[0]).PerformClick());
                    sent(matrix, "#route 2 2");
                    // Main and backup clicked one right after the other: each send has the link to
                    // itself, whichever goes first.
                    main.ui_(() =>
                    {
                        main.get<Button>("btn_matrix_main").PerformClick();
                        main.get<Button>("btn_matrix_backup").PerformClick();
                    });
                    sent(matrix, "main 2");
                    sent(matrix, "backup 1");

                    string[] lines = matrixLines(matrix);
                    Assert.Equal(new[] { "#route 1 1", "#route 2 2" }, lines.Take(2));
                    Assert.Contains(string.Join("|", lines.Skip(2)), new[] { "main 1|main 2|backup 1", "backup 1|main 1|main 2" });
                }
                finally
                {
                    main.newShow();
                }
            }
        }

        [Fact]
        public void WithoutLineEndingsTheNonEmptyLinesRunTogether()
        {
            // The text box's own \r are dropped, the endings come from send \r and send \n only.
            main.newShow();
            using (StandIn matrix = StandIn.engine("127.0.0.1", matrixPort))
            {
                try
                {
                    MatrixControl command = matrixCommand("Wall", "a\r\n\r\nb\r\n");
                    main.ui_(() =>
                    {
                        ((CheckBox)setting("send_r")).Checked = false;
                        ((CheckBox)setting("send_n")).Checked = false;
                    });
                    command.sendCommand();
                    sent(matrix, "ab");
                    Assert.Equal(new[] { "ab" }, matrixLines(matrix));
                }
                finally
                {
                    main.newShow();
                }
            }
        }

        [Fact]
        public void AFailingClientSendsItsFailoverCommandToTheMatrix()
        {
            main.newShow();
            using (StandIn backup = StandIn.engine("127.0.0.1", matrixPort))
            {
                StandIn engine = secondEngine();
                try
                {
                    matrixCommand("Wall", "#route backup");
                    ClientsControl failing = connect("127.0.0.2");
                    connect("127.0.0.1");
                    // As a load sets them: the other client and the first command.
                    main.ui_(() => failing.setFailoverControls(1, 1));
                    Assert.Equal("Client 127.0.0.1-127.0.0.1", main.ui_(() => failing.failover_cb.Text));

                    engine.Dispose();
                    for (int i = 1; i <= 3; i++)
                    {
                        main.ui_(() => failing.outputs[0].numX.Value = i);
                    }
                    Assert.True(backup.waitFor(l => l.EndsWith("#route backup"), 15000), string.Join("\n", backup.lines) + log());
                    Assert.False(failing.connected);
                }
                finally
                {
                    engine.Dispose();
                    main.newShow();
                }
            }
        }
    }
}
