using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One main form serves every test: the program keeps static state (the remoting functions) and
// fixed ports, as it does when it runs once on a machine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravoRia.Tests
{
    [CollectionDefinition("Main form")]
    public class MainFormCollection : ICollectionFixture<MainForm>
    {
    }

    /// <summary>
    /// The real Form34, started as Program.Main starts it, on its own UI thread under Xvfb, with
    /// tweak.json pointing its broadcasts and uploads at this machine.
    /// </summary>
    public class MainForm : IDisposable
    {
        public Form34 form;
        public readonly string temp = Path.Combine(Path.GetTempPath(), "dravoria-tests-" + Guid.NewGuid().ToString("N"));
        readonly string tweakFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALRERIX Tools", "JALRERIX Banden Control", "tweak.json");
        readonly string tweakBefore;
        readonly Thread ui;

        public MainForm()
        {
            Directory.CreateDirectory(temp);
            Environment.SetEnvironmentVariable("LocalAppData", Path.Combine(temp, "localappdata"));
            Directory.CreateDirectory(Path.GetDirectoryName(tweakFile));
            tweakBefore = File.Exists(tweakFile) ? File.ReadAllText(tweakFile) : null;
            File.WriteAllText(tweakFile, "{\"broadcastAddress\": \"127.0.0.1\", \"multicastGroup\": \"239.0.0.1\", \"ftpPort\": " + FtpPort + "}");

            ManualResetEventSlim shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                form = new Form34();
                form.Shown += (s, e) =>
                {
                    startPlaylist = form.player1.playlist_cb.Items.Cast<object>().FirstOrDefault() as string;
                    shown.Set();
                };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(60000), "the main form did not open");
        }

        /// <summary>The first playlist the player's box lists when the program has started.</summary>
        public string startPlaylist;

        public const int FtpPort = 2121;

        public void Dispose()
        {
            if (tweakBefore == null) File.Delete(tweakFile); else File.WriteAllText(tweakFile, tweakBefore);
            try { Directory.Delete(temp, true); } catch (IOException) { }
        }

        /// <summary>Runs on the form's UI thread and waits for it.</summary>
        public void ui_(Action action) => form.Invoke(action);

        public T ui_<T>(Func<T> func) => (T)form.Invoke(func);

        /// <summary>A field of the form, private ones too.</summary>
        public T get<T>(string name) => (T)typeof(Form34).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);

        /// <summary>Calls a method of the form on its UI thread, private ones too.</summary>
        public object call(string name, params object[] args) => ui_(() => typeof(Form34).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(form, args));

        /// <summary>
        /// Runs on the UI thread with the config panel open at a page, as a user clicks there (Mono
        /// clicks only a button that it could select); the panel is left as it was.
        /// </summary>
        public T inConfig<T>(string page, Func<config_control, T> action) => ui_(() =>
        {
            bool open = form.config_button.state;
            if (!open) form.config_button.PerformClick();
            form.config_Control.tabControl1.SelectedTab = form.config_Control.tabControl1.TabPages[page];
            try
            {
                return action(form.config_Control);
            }
            finally
            {
                if (!open) form.config_button.PerformClick();
            }
        });

        public void inConfig(string page, Action<config_control> action) => inConfig(page, config => { action(config); return 0; });

        /// <summary>Polls until the condition holds, on the UI thread.</summary>
        public bool waitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                if (ui_(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Waits for a message box and clicks its button with the given text; returns the box's
        /// text.
        /// </summary>
        public string answer(string button, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                string text = ui_(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return null;
                    Button target = box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button);
                    // Mono's message box paints its text from this field.
                    FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string message = field != null ? (string)field.GetValue(box) : box.Text;
                    box.BeginInvoke(new Action(() => target.PerformClick()));
                    return message;
                });
                if (text != null) return text;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no message box with " + button);
        }

        /// <summary>
        /// File, New Project, answered Yes: the show is cleared, as a test that changes it leaves
        /// it for the next. The handler runs on in the box's own loop; its last step gives
        /// device_sync_time a new array.
        /// </summary>
        public void newShow()
        {
            Newtonsoft.Json.Linq.JArray before = ui_(() => form.device_sync_time);
            click(() => get<ToolStripMenuItem>("newProjectToolStripMenuItem"));
            answer("Yes");
            Assert.True(waitFor(() => form.device_sync_time != before && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")), "New Project did not end");
        }

        /// <summary>Starts a click that may open a modal box, without waiting for it.</summary>
        public void click(Func<ToolStripItem> item) => form.BeginInvoke(new Action(() => item().PerformClick()));

        public void click(Func<Button> button) => form.BeginInvoke(new Action(() => button().PerformClick()));
    }
}
