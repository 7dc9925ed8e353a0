using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    // The log stays behind the licence dongle, whose stand-in always refuses; a skin archive
    // named in Skin.txt recolours the program.
    [Collection("Main form")]
    public class LogSkinTests
    {
        readonly MainForm main;

        public LogSkinTests(MainForm main)
        {
            this.main = main;
        }

        int openForms() => main.ui_(() => Application.OpenForms.Count);

        [Fact]
        public void LogExportWithoutLicenceSaysSoAndOpensNoSaveDialog()
        {
            int before = openForms();
            main.click(() => main.get<ToolStripMenuItem>("saveLogtoolStripMenuItem2"));
            Assert.Equal("Error enable Log function. No Licence Installed.", main.answer("OK"));
            // A granted export would show its save dialog as the box closes.
            Assert.True(main.waitFor(() => Application.OpenForms.Count == before));
            Assert.False(main.form.dongleChecked);
        }

        [Fact]
        public void LoggingCanNotBeSwitchedOnWithoutLicenceAndTheAutoStartStaysQuiet()
        {
            CheckBox enableLog = main.form.config_Control.enableLog;
            main.form.BeginInvoke(new Action(() => enableLog.Checked = true));
            Assert.Contains("No Licence Installed", main.answer("OK"));
            Assert.True(main.waitFor(() => !main.form.config_Control.logActive));

            // The auto start on the form's timer checks the licence silently.
            int before = openForms();
            bool auto = main.form.config_Control.autoEnableLogging.Checked;
            Timer timer = main.get<Timer>("timer2");
            int ticks = 0;
            EventHandler tick = (s, e) => ticks++;
            try
            {
                main.ui_(() =>
                {
                    main.form.config_Control.autoEnableLogging.Checked = true;
                    timer.Tick += tick;
                });
                Assert.True(main.waitFor(() => ticks > 0, 5000));
                Assert.Equal(before, openForms());
                Assert.False(main.ui_(() => enableLog.Checked));
            }
            finally
            {
                main.ui_(() =>
                {
                    timer.Tick -= tick;
                    main.form.config_Control.autoEnableLogging.Checked = auto;
                });
            }
        }

        static readonly string common = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALRERIX Tools", "JALRERIX Banden Control");

        /// <summary>Calls a member of the program's internal Skinning class on the UI thread.</summary>
        object skinning(string method, params object[] args)
        {
            MethodInfo m = typeof(Form34).Assembly.GetType("DravoRia.Skinning").GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return main.ui_(() => m.Invoke(null, args));
        }

        static string skinArchive(string name, string password)
        {
            string file = Path.Combine(common, "Skins", name + ".bmskin");
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = password;
                zip.AddEntry("skin.json", "{\"forecolor\": [250, 200, 10], \"backcolor\": [10, 20, 90], \"bordercolor\": [1, 2, 3], \"hovercolor\": [4, 5, 6], \"font\": \"board.ttf\"}");
                zip.AddEntry("board.ttf", File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
                zip.Save(file);
            }
            return file;
        }

        /// <summary>
        /// Runs with Skin.txt and Skins/ of the common data folder as the test makes them, and
        /// puts back what was there; the program's skin folder ends as at start: the default.
        /// </summary>
        void withSkinFolders(Action action)
        {
            string skinTxt = Path.Combine(common, "Skin.txt");
            string skinTxtBefore = File.Exists(skinTxt) ? File.ReadAllText(skinTxt) : null;
            string skins = Path.Combine(common, "Skins");
            bool skinsBefore = Directory.Exists(skins);
            string[] archives = skinsBefore ? Directory.GetFiles(skins) : new string[0];
            Directory.CreateDirectory(skins);
            try
            {
                action();
            }
            finally
            {
                skinning("decompress", null, main.form);
                if (skinTxtBefore == null) File.Delete(skinTxt); else File.WriteAllText(skinTxt, skinTxtBefore);
                foreach (string file in Directory.GetFiles(skins).Except(archives)) File.Delete(file);
                if (!skinsBefore) Directory.Delete(skins);
            }
        }

        [Fact]
        public void TheSkinNamedInSkinTxtIsExtractedAndItsColoursApplied()
        {
            withSkinFolders(() =>
            {
                skinArchive("Night", "SKIN_ARCHIVE_PASSWORD");
                File.WriteAllText(Path.Combine(common, "Skin.txt"), "Night");

                // As the form's constructor and Form34_Load take it.
                string name = File.ReadAllText(Path.Combine(common, "Skin.txt"));
                Assert.Equal("Skin Load Success", skinning("decompress", Path.Combine(common, "Skins", name + ".bmskin"), main.form));
                Assert.True(File.Exists(Path.Combine((string)skinning("getAppFolder"), "skin.json")));
                skinning("mainSkin", main.form);
                Assert.Equal(Color.FromArgb(10, 20, 90), main.ui_(() => main.form.menuStrip1.BackColor));
                Assert.Equal(Color.FromArgb(250, 200, 10), main.ui_(() => main.form.menuStrip1.Items[0].ForeColor));

                // A control made from now on takes the skin too, with the skin's font as the
                // constructor loads it.
                main.newShow();
                main.form.privateFonts.AddFontFile(Path.Combine((string)skinning("getAppFolder"), "board.ttf"));
                ClientsControl client = main.ui_(() =>
                {
                    main.form.config_Control.addClient(new JObject { { "nameClient", "Client 1" } });
                    return main.form.clients.Last();
                });
                Assert.Equal(Color.FromArgb(10, 20, 90), main.ui_(() => client.BackColor));
                Assert.Equal(Color.FromArgb(250, 200, 10), main.ui_(() => client.stateLb.ForeColor));
                Assert.Equal("DejaVu Sans", main.ui_(() => client.stateLb.Font.Name));
                Assert.True(main.ui_(() => client.stateLb.Font.Height) > 0);
                main.newShow();
            });
        }

        [Fact]
        public void AnArchiveWithAnotherPasswordOrNoSkinLeavesTheDefaultColours()
        {
            withSkinFolders(() =>
            {
                Assert.Equal("Could not load Skin", skinning("decompress", skinArchive("Locked", "another"), main.form));
                Assert.Equal(Color.FromArgb(43, 182, 115), skinning("getForeColor"));

                // A good skin, then none: its folder goes and the default comes back.
                Assert.Equal("Skin Load Success", skinning("decompress", skinArchive("Night", "SKIN_ARCHIVE_PASSWORD"), main.form));
                Assert.Equal(Color.FromArgb(10, 20, 90), skinning("getBackColor"));
                Assert.Equal("Load Default Skin", skinning("decompress", null, main.form));
                Assert.Equal(Color.FromArgb(24, 34, 34), skinning("getBackColor"));
            });
        }
    }
}
