/*
 * Reads a skin folder under the user's local application data and applies it to the program's
 * forms and controls. A skin.json file there gives RGB colors, optional font scale factors and
 * extra colors, and an images subfolder holds PNG files that replace button images. Each method
 * that applies or returns skin values calls getJson, which reads and parses skin.json again on
 * every call, so a new skin on disk shows up the next time any of them runs. getAppFolder builds
 * the folder path and creates missing folders as it goes, and decompress empties that folder and
 * refills it from a ZIP archive. Most of the applying methods catch all exceptions, so a malformed
 * skin leaves whatever was applied before the failure in place.
 */
using DravoRia.Controls;
using DravoRia.Controls._00Generic;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Net.Mime;
using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// Only static members and no fields, so nothing is cached between calls; every method works
    /// from what is on disk at that moment.
    /// </summary>
    class Skinning
    {

        /// <summary>
        /// Skin and Brand Manager
        /// </summary>
        /// <param name="mainForm">Program Form</param>

        internal static void mainSkin(Form34 mainForm)
        {
            JObject skinData;
            // getJson is false when skin.json is missing, unreadable or not valid JSON; the form
            // then keeps its designer look unchanged.
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                // Image swaps run only when the images folder exists, while colors below apply
                // either way. Images come first, so if a color key is missing and an exception is
                // thrown below, the buttons still keep their new images.
                if (Directory.Exists(getAppFolder() + "/images/"))
                {
                    //MainForm
                    replaceBtn(mainForm.connect, "remote-connect", skinData);
                    replaceBtn(mainForm.upload_btn, "remote-file-upload", skinData);
                    replaceBtn(mainForm.addPlaylist_btn, "playlist-add", skinData);
                    replaceBtn(mainForm.removePlaylist_btn, "playlist-delete", skinData);
                    replaceBtn(mainForm.tab_move_left, "playlist-left", skinData);
                    replaceBtn(mainForm.tab_move_right, "playlist-right", skinData);
                    replaceBtn(mainForm.master_slots, "playlist-bright", skinData);
                    // The same base name fills both the normal and the toggle image sets, so both
                    // states of this button show the same skin files; btn_manager_mode below takes
                    // two different names instead.
                    replaceBtnToggle(mainForm.master_slots, "playlist-bright", skinData);
                    replaceBtn(mainForm.config_button, "playlist-setup", skinData);
                    replaceBtnToggle(mainForm.config_button, "playlist-setup", skinData);
                    replaceBtn(mainForm.switch_function, "playlist-color", skinData);
                    replaceBtnToggle(mainForm.switch_function, "playlist-color", skinData);
                    replaceBtn(mainForm.btn_manager_mode, "remote-operator-mode", skinData);
                    replaceBtnToggle(mainForm.btn_manager_mode, "remote-chillout-mode", skinData);
                    replaceBtn(mainForm.abortUpload, "events-abort", skinData);
                    // abortUpload and abort_event share one set of image files.
                    replaceBtn(mainForm.abort_event, "events-abort", skinData);
                }
                //Colors
                Color forecolor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                // Each color is a JSON array of three integers read as red, green and blue with
                // alpha 255, e.g. "backcolor": [24, 34, 34]. A missing key yields null and
                // indexing it throws, and a component outside 0–255 makes FromArgb throw; either
                // way the catch below ends the method quietly.
                Color backcolor = Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
                Color bordercolor = Color.FromArgb((int)skinData["bordercolor"][0], (int)skinData["bordercolor"][1], (int)skinData["bordercolor"][2]);
                Color hovercolor = Color.FromArgb((int)skinData["hovercolor"][0], (int)skinData["hovercolor"][1], (int)skinData["hovercolor"][2]);

                // The strip and its top-level items are colored here; deeper drop-down levels are
                // not walked, apart from toolStripMenuItem1's entries, which get their own loop
                // next.
                mainForm.menuStrip1.BackColor = backcolor;
                mainForm.menuStrip1.ForeColor = forecolor;
                for (int i = 0; i < mainForm.menuStrip1.Items.Count; i++)
                {
                    mainForm.menuStrip1.Items[i].BackColor = backcolor;
                    mainForm.menuStrip1.Items[i].ForeColor = forecolor;
                }

                mainForm.toolStripMenuItem1.BackColor = backcolor;
                mainForm.toolStripMenuItem1.ForeColor = forecolor;
                for (int i = 0; i < mainForm.toolStripMenuItem1.DropDownItems.Count; i++)
                {
                    mainForm.toolStripMenuItem1.DropDownItems[i].BackColor = backcolor;
                    mainForm.toolStripMenuItem1.DropDownItems[i].ForeColor = forecolor;
                }

                // For these three strips only the items are colored; each strip's own BackColor
                // and ForeColor stay as designed.
                foreach (ToolStripItem item in mainForm.customControl.Items)
                {
                    item.BackColor = backcolor;
                    item.ForeColor = forecolor;
                }
                foreach (ToolStripItem item in mainForm.cellMenuStrip.Items)
                {
                    item.BackColor = backcolor;
                    item.ForeColor = forecolor;
                }

                foreach (ToolStripItem item in mainForm.tab_menuestrip.Items)
                {
                    item.BackColor = backcolor;
                    item.ForeColor = forecolor;
                }

            }
            catch
            {
                // Any exception ends the method without reporting; changes made before it stay
                // applied.
                return;
            }
        }

        /// <summary>
        /// Sets skinData and returns true only when skin.json exists and parses as a JSON object. A
        /// missing file, a read error or invalid JSON gives false with skinData null. Going through
        /// getAppFolder also creates the skin folder chain if any part is missing.
        /// </summary>
        static bool getJson(out JObject skinData)
        {
            string filepath = getAppFolder();
            skinData = null;
            try
            {
                if (File.Exists(filepath + "/skin.json"))
                {
                    // JObject.Parse throws when the top-level JSON value isn't an object, for
                    // example an array, and the catch turns that into false.
                    skinData = JObject.Parse(File.ReadAllText(filepath + "/skin.json"));
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as mainSkin for the project tree: optional button images first, then back and
        /// fore colors for its context menu strips and their items.
        /// </summary>
        internal static void treeSkin(ProjectTreeControl projectTreeControl)
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                if (Directory.Exists(getAppFolder() + "/images/"))
                {
                    //Tree
                    replaceBtn(projectTreeControl.btn_add_file, "media-file", skinData);
                    replaceBtn(projectTreeControl.btn_add_folder, "media-folder", skinData);
                    replaceBtn(projectTreeControl.btn_add_comp, "media-composition", skinData);
                    replaceBtn(projectTreeControl.replace, "media-replace", skinData);
                }
                //Colors
                Color forecolor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                Color backcolor = Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
                Color bordercolor = Color.FromArgb((int)skinData["bordercolor"][0], (int)skinData["bordercolor"][1], (int)skinData["bordercolor"][2]);
                Color hovercolor = Color.FromArgb((int)skinData["hovercolor"][0], (int)skinData["hovercolor"][1], (int)skinData["hovercolor"][2]);
                // Each strip and its top-level items get both colors; drop-down items nested under
                // those items are not visited.
                projectTreeControl.treeview_menustrip_folder.BackColor = backcolor;
                projectTreeControl.treeview_menustrip_folder.ForeColor = forecolor;
                for (int i = 0; i < projectTreeControl.treeview_menustrip_folder.Items.Count; i++)
                {
                    projectTreeControl.treeview_menustrip_folder.Items[i].BackColor = backcolor;
                    projectTreeControl.treeview_menustrip_folder.Items[i].ForeColor = forecolor;
                }
                projectTreeControl.treeview_nenustrip_file.BackColor = backcolor;
                projectTreeControl.treeview_nenustrip_file.ForeColor = forecolor;
                for (int i = 0; i < projectTreeControl.treeview_nenustrip_file.Items.Count; i++)
                {
                    projectTreeControl.treeview_nenustrip_file.Items[i].BackColor = backcolor;
                    projectTreeControl.treeview_nenustrip_file.Items[i].ForeColor = forecolor;
                }
                projectTreeControl.composition_menustrip_file.BackColor = backcolor;
                projectTreeControl.composition_menustrip_file.ForeColor = forecolor;
                for (int i = 0; i < projectTreeControl.composition_menustrip_file.Items.Count; i++)
                {
                    projectTreeControl.composition_menustrip_file.Items[i].BackColor = backcolor;
                    projectTreeControl.composition_menustrip_file.Items[i].ForeColor = forecolor;
                }
                projectTreeControl.composition_menustrip_folder.BackColor = backcolor;
                projectTreeControl.composition_menustrip_folder.ForeColor = forecolor;
                for (int i = 0; i < projectTreeControl.composition_menustrip_folder.Items.Count; i++)
                {
                    projectTreeControl.composition_menustrip_folder.Items[i].BackColor = backcolor;
                    projectTreeControl.composition_menustrip_folder.Items[i].ForeColor = forecolor;
                }
                projectTreeControl.textcomposition_menustrip_folder.BackColor = backcolor;
                projectTreeControl.textcomposition_menustrip_folder.ForeColor = forecolor;
                for (int i = 0; i < projectTreeControl.textcomposition_menustrip_folder.Items.Count; i++)
                {
                    projectTreeControl.textcomposition_menustrip_folder.Items[i].BackColor = backcolor;
                    projectTreeControl.textcomposition_menustrip_folder.Items[i].ForeColor = forecolor;
                }

                // Only this strip's items are colored, not the strip itself.
                foreach (ToolStripItem item in projectTreeControl.treeview_menustrip_multirotation.Items)
                {
                    item.BackColor = backcolor;
                    item.ForeColor = forecolor;
                }

            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Only swaps images on the clients control. No color keys are read, so here any skin.json
        /// that parses is enough.
        /// </summary>
        internal static void clientSkin(ClientsControl client)
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                if (Directory.Exists(getAppFolder() + "/images/"))
                {
                    //Clients
                    replaceBtn(client.connectBtn, "remote-connect", skinData);
                    // connectBtn takes different files for its normal and toggle image sets, so
                    // its two states can look different.
                    replaceBtnToggle(client.connectBtn, "remote-disconnected", skinData);
                    replaceBtn(client.rebootClientBtn, "client-reboot", skinData);
                    replaceBtn(client.shutdownClientBtn, "client-shutdown", skinData);
                    replaceBtn(client.remoteClientBtn, "client-remote", skinData);
                    replaceBtn(client.restartClientBtn, "client-engine-restart", skinData);
                    replaceBtn(client.exitClientBtn, "client-engine-exit", skinData);
                    replaceBtn(client.previewModeBtn, "client-engine-preview-mode", skinData);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Swaps up to three images on a button from images/&lt;filename&gt;.png,
        /// &lt;filename&gt;-click.png and &lt;filename&gt;-hover.png. Each file is checked on its
        /// own and is optional; e.g. for "remote-connect" with only remote-connect.png present, the
        /// click and hover images stay as they were.
        /// </summary>
        static void replaceBtn(BMButton btn, string filename, JObject skinData)
        {
            // The path is rebuilt on each call, which also recreates the skin folder chain through
            // getAppFolder if it was removed.
            string path = getAppFolder() + "/images/";
            if (File.Exists(path + filename + ".png"))
            {
                // The old image is disposed before being replaced so its GDI+ handle is released.
                // This requires the slot to already hold an image. The new image is an in-memory
                // copy, so the file is not kept locked.
                btn.BackgroundImage.Dispose();
                btn.BackgroundImage = loadImage(path + filename + ".png");
            }
            if (File.Exists(path + filename + "-click.png"))
            {
                btn.BackgroundImageClick.Dispose();
                btn.BackgroundImageClick = loadImage(path + filename + "-click.png");
            }
            if (File.Exists(path + filename + "-hover.png"))
            {
                btn.BackgroundImageHover.Dispose();
                btn.BackgroundImageHover = loadImage(path + filename + "-hover.png");
            }
        }
        /// <summary>
        /// Loads an image into memory and releases the file right away.
        /// </summary>
        private static Image loadImage(string file)
        {
            // Image.FromFile keeps its file open while that image lives; copying into a new Bitmap
            // and disposing the source here frees the file, so the skin folder can later be
            // deleted or overwritten while buttons still show the copy.
            using (Image img = Image.FromFile(file))
            {
                return new Bitmap(img);
            }
        }
        /// <summary>
        /// Same file scheme as replaceBtn, but fills the toggle image set and its click and hover
        /// variants. Every caller runs replaceBtn on the same button first, so both sets come from
        /// the skin when the files exist.
        /// </summary>
        static void replaceBtnToggle(BMButton btn, string filename, JObject skinData)
        {
            string path = getAppFolder() + "/images/";
            if (File.Exists(path + filename + ".png"))
            {
                btn.BackgroundImageToggle.Dispose();
                btn.BackgroundImageToggle = loadImage(path + filename + ".png");
            }
            if (File.Exists(path + filename + "-click.png"))
            {
                btn.BackgroundImageToggleClick.Dispose();
                btn.BackgroundImageToggleClick = loadImage(path + filename + "-click.png");
            }
            if (File.Exists(path + filename + "-hover.png"))
            {
                btn.BackgroundImageToggleHover.Dispose();
                btn.BackgroundImageToggleHover = loadImage(path + filename + "-hover.png");
            }
        }
        /// <summary>
        /// A font of the skin's family. libgdiplus (Mono) can't measure a font made from a private
        /// collection's family, so there the font is made from the family's name, which finds it
        /// when it is installed and a like font when not.
        /// </summary>
        static Font skinFont(FontFamily family, float emSize, GraphicsUnit unit)
        {
            // Type.GetType finds "Mono.Runtime" only when running under Mono, so null selects the
            // constructor that takes the family itself.
            return Type.GetType("Mono.Runtime") == null ? new Font(family, emSize, unit) : new Font(family.Name, emSize, unit);
        }
        /// <summary>
        /// Only button images change on the player; no color keys are read. The play, loop and
        /// fade-to-black buttons also get toggle images.
        /// </summary>
        internal static void playerSkin(Player player)
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                if (Directory.Exists(getAppFolder() + "/images/"))
                {
                    //Player
                    replaceBtn(player.play_button, "bc-player-play", skinData);
                    // play_button's toggle set takes the pause files, so its two states show
                    // different images.
                    replaceBtnToggle(player.play_button, "bc-player-pause", skinData);
                    replaceBtn(player.prev_button, "bc-player-back", skinData);
                    replaceBtn(player.stop_button, "bc-player-stop", skinData);
                    replaceBtn(player.next_button, "bc-player-next", skinData);
                    replaceBtn(player.take_button, "bc-player-take-154x154", skinData);
                    replaceBtn(player.take_fade_button, "bc-player-take-fade-154x154", skinData);
                    replaceBtn(player.loop_button, "bc-player-loop-on", skinData);
                    // loop_button takes the loop-on files for its normal set and the loop-off
                    // files for its toggle set.
                    replaceBtnToggle(player.loop_button, "bc-player-loop-off", skinData);
                    replaceBtn(player.jump_button, "bc-player-jump", skinData);
                    replaceBtn(player.opacityFull, "bc-player-lampe-an", skinData);
                    replaceBtn(player.fade_to_black, "bc-player-lampe-aus", skinData);
                    // fade_to_black uses one base name for both sets, so both of its states look
                    // the same.
                    replaceBtnToggle(player.fade_to_black, "bc-player-lampe-aus", skinData);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Swaps the playlist buttons' images, then colors remove_menu_strip, its items and their
        /// drop-down items, two levels deep.
        /// </summary>
        internal static void playlistSkin(PlaylistControl playlist)
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                if (Directory.Exists(getAppFolder() + "/images/"))
                {
                    //Playlist
                    replaceBtn(playlist.btn_add, "in-playlist-add", skinData);
                    replaceBtn(playlist.btn_insert, "in-playlist-insert", skinData);
                    replaceBtn(playlist.btn_remove, "in-playlist-delete", skinData);
                    replaceBtn(playlist.btn_addcomp, "in-playlist-save-comp", skinData);
                }
                //Colors
                {
                    // bordercolor and hovercolor are read as well, so all four color keys must be
                    // valid for the menu coloring to run.
                    Color forecolor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                    Color backcolor = Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
                    Color bordercolor = Color.FromArgb((int)skinData["bordercolor"][0], (int)skinData["bordercolor"][1], (int)skinData["bordercolor"][2]);
                    Color hovercolor = Color.FromArgb((int)skinData["hovercolor"][0], (int)skinData["hovercolor"][1], (int)skinData["hovercolor"][2]);

                    playlist.remove_menu_strip.BackColor = backcolor;
                    playlist.remove_menu_strip.ForeColor = forecolor;
                    for (int x = 0; x < playlist.remove_menu_strip.Items.Count; x++)
                    {
                        // Items are expected to be ToolStripMenuItem: any other kind gives null
                        // here, the next line throws, and the catch ends the method, leaving later
                        // items uncolored.
                        ToolStripMenuItem item = (playlist.remove_menu_strip.Items[x] as ToolStripMenuItem);
                        item.BackColor = backcolor;
                        item.ForeColor = forecolor;
                        // The foreach casts every drop-down entry to ToolStripMenuItem, so it
                        // expects no other kind of entry at this level.
                        foreach (ToolStripMenuItem ii in item.DropDownItems)
                        {
                            ii.BackColor = backcolor;
                            ii.ForeColor = forecolor;
                        }
                    }
                }
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Colors either a ContextMenuStrip or a ToolStripMenuItem passed as object; the two
        /// as-casts leave at most one non-null, and an object of neither type is left unchanged.
        /// Entries are walked two levels deep. There is no try block here, so exceptions from the
        /// skin data or from the casts reach the caller.
        /// </summary>
        internal static void playlistSetRightClickSkin(Object menuItem)
        {
            ContextMenuStrip ret = menuItem as ContextMenuStrip;
            ToolStripMenuItem ret2 = menuItem as ToolStripMenuItem;

            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }
            //Colors
            {
                Color forecolor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                Color backcolor = Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
                Color bordercolor = Color.FromArgb((int)skinData["bordercolor"][0], (int)skinData["bordercolor"][1], (int)skinData["bordercolor"][2]);
                Color hovercolor = Color.FromArgb((int)skinData["hovercolor"][0], (int)skinData["hovercolor"][1], (int)skinData["hovercolor"][2]);

                // A context menu strip is checked first and its Items are walked.
                if (ret != null)
                {
                    ret.BackColor = backcolor;
                    ret.ForeColor = forecolor;
                    for (int x = 0; x < ret.Items.Count; x++)
                    {
                        ToolStripMenuItem item = (ret.Items[x] as ToolStripMenuItem);
                        item.BackColor = backcolor;
                        item.ForeColor = forecolor;
                        foreach (ToolStripMenuItem ii in item.DropDownItems)
                        {
                            ii.BackColor = backcolor;
                            ii.ForeColor = forecolor;
                        }
                    }
                }
                else if (ret2 != null)
                {
                    // For a menu item, the item itself, its DropDownItems and one more level below
                    // each of those are colored.
                    ret2.BackColor = backcolor;
                    ret2.ForeColor = forecolor;
                    for (int x = 0; x < ret2.DropDownItems.Count; x++)
                    {
                        ToolStripMenuItem item = (ret2.DropDownItems[x] as ToolStripMenuItem);
                        item.BackColor = backcolor;
                        item.ForeColor = forecolor;
                        foreach (ToolStripMenuItem ii in item.DropDownItems)
                        {
                            ii.BackColor = backcolor;
                            ii.ForeColor = forecolor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the skin's forecolor, or a built-in default when skin.json is missing or
        /// unreadable. It re-reads the file on every call and has no try block, so a skin.json
        /// without a valid forecolor array throws to the caller.
        /// </summary>
        internal static Color getForeColor()
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return Color.FromArgb(43, 182, 115);
            }
            if (skinData == null)
            {
                return Color.FromArgb(43, 182, 115);
            }
            return Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
        }
        /// <summary>
        /// Same pattern as getForeColor, for backcolor and with its own default.
        /// </summary>
        internal static Color getBackColor()
        {
            JObject skinData;
            if (!getJson(out skinData))
            {
                return Color.FromArgb(24, 34, 34);
            }
            if (skinData == null)
            {
                return Color.FromArgb(24, 34, 34);
            }
            return Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
        }


        /// <summary>
        /// Walks the control's direct children and skins each by its exact runtime type name,
        /// recursing into panels, user controls, tab pages and any type without its own case.
        /// Because the match is on the full name string, a class derived from a listed type, e.g.
        /// one derived from Label, goes to the default branch. font supplies the family for text;
        /// with no families in it, fonts are left alone. Each recursive call reads skin.json again.
        /// </summary>
        internal static void setSkin(Control control, PrivateFontCollection font)
        {
            if (control == null)
            {
                return;
            }
            JObject skinData;
            if (!getJson(out skinData))
            {
                return;
            }
            if (skinData == null)
            {
                return;
            }

            try
            {
                //Colors
                {
                    Color forecolor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                    Color backcolor = Color.FromArgb((int)skinData["backcolor"][0], (int)skinData["backcolor"][1], (int)skinData["backcolor"][2]);
                    Color bordercolor = Color.FromArgb((int)skinData["bordercolor"][0], (int)skinData["bordercolor"][1], (int)skinData["bordercolor"][2]);
                    Color hovercolor = Color.FromArgb((int)skinData["hovercolor"][0], (int)skinData["hovercolor"][1], (int)skinData["hovercolor"][2]);
                    // The selected tab background falls back to forecolor unless selectedTabcolor
                    // is present.
                    Color selectedColor = Color.FromArgb((int)skinData["forecolor"][0], (int)skinData["forecolor"][1], (int)skinData["forecolor"][2]);
                    if (skinData["selectedTabcolor"] != null)
                    {
                        selectedColor = Color.FromArgb((int)skinData["selectedTabcolor"][0], (int)skinData["selectedTabcolor"][1], (int)skinData["selectedTabcolor"][2]);
                    }

                    // Each fontScaleFactor* value multiplies one control kind's current font size
                    // and defaults to 1, i.e. no change. A 9-point label with fontScaleFactorLabel
                    // 1.2 becomes 10.8 points. Since the current size is the base, running setSkin
                    // twice on the same controls scales them twice.
                    float fontScaleFactorPlaylist = 1;
                    if (skinData["fontScaleFactorPlaylist"] != null)
                    {
                        // The explicit JToken-to-float conversion accepts integer and decimal JSON
                        // numbers alike, e.g. 1 or 1.25.
                        fontScaleFactorPlaylist = (float)skinData["fontScaleFactorPlaylist"];
                    }
                    float fontScaleFactorButton = 1;
                    if (skinData["fontScaleFactorButton"] != null)
                    {
                        fontScaleFactorButton = (float)skinData["fontScaleFactorButton"];
                    }
                    float fontScaleFactorLabel = 1;
                    if (skinData["fontScaleFactorLabel"] != null)
                    {
                        fontScaleFactorLabel = (float)skinData["fontScaleFactorLabel"];
                    }
                    float fontScaleFactorTextbox = 1;
                    if (skinData["fontScaleFactorTextbox"] != null)
                    {
                        fontScaleFactorTextbox = (float)skinData["fontScaleFactorTextbox"];
                    }
                    float fontScaleFactorRadioButton = 1;
                    if (skinData["fontScaleFactorRadioButton"] != null)
                    {
                        fontScaleFactorRadioButton = (float)skinData["fontScaleFactorRadioButton"];
                    }
                    float fontScaleFactorCheckbox = 1;
                    if (skinData["fontScaleFactorCheckbox"] != null)
                    {
                        fontScaleFactorCheckbox = (float)skinData["fontScaleFactorCheckbox"];
                    }
                    float fontScaleFactorTreeview = 1;
                    if (skinData["fontScaleFactorTreeview"] != null)
                    {
                        fontScaleFactorTreeview = (float)skinData["fontScaleFactorTreeview"];
                    }
                    float fontScaleFactorTab = 1;
                    if (skinData["fontScaleFactorTab"] != null)
                    {
                        fontScaleFactorTab = (float)skinData["fontScaleFactorTab"];
                    }

                    // Color.Empty means the key was absent, so the grid header text color is
                    // changed only when datagridViewHeaderForeColor is in the skin.
                    Color datagridViewHeaderForeColor = Color.Empty;
                    if (skinData["datagridViewHeaderForeColor"] != null)
                    {
                        datagridViewHeaderForeColor = Color.FromArgb((int)skinData["datagridViewHeaderForeColor"][0], (int)skinData["datagridViewHeaderForeColor"][1], (int)skinData["datagridViewHeaderForeColor"][2]);
                    }

                    // A transparent background is kept so the parent still shows through; any
                    // other back color is replaced.
                    if (control.BackColor != Color.Transparent)
                    {
                        control.BackColor = backcolor;
                    }
                    // Only direct children are visited here. Deeper levels come from the recursive
                    // calls in the panel, user control, tab control and default cases, so children
                    // of the other matched types are not walked.
                    foreach (Object item in control.Controls)
                    {
                        // The switch compares the full type name, namespace included; nested types
                        // appear with a plus sign, as in the StickyLabel case below.
                        string ret = item.GetType().ToString();
                        switch (ret)
                        {
                            case "DravoRia.Controls._00Generic.BMPanel":
                                BMPanel panel = (BMPanel)item;
                                panel.BorderColor = bordercolor;
                                panel.BackColor = backcolor;
                                // Only panels that have children are descended into.
                                if (panel.Controls.Count > 0)
                                {
                                    setSkin(panel, font);
                                }
                                break;

                            case "DravoRia.Controls._00Generic.BMTextBox":
                                BMTextBox textbox = (BMTextBox)item;
                                textbox.BorderColor = bordercolor;
                                textbox.BackColor = backcolor;
                                textbox.ForeColor = forecolor;
                                // The new font keeps the textbox's current unit and scales its
                                // size; with no family in the collection the existing font stays.
                                if (font.Families.Length != 0) { textbox.Font = skinFont(font.Families[0], textbox.Font.Size * fontScaleFactorTextbox, textbox.Font.Unit); }
                                break;

                            case "DravoRia.Controls._00Generic.BMNumericUpDown":
                                BMNumericUpDown numericUpDown = (BMNumericUpDown)item;
                                numericUpDown.BorderColor = bordercolor;
                                numericUpDown.BackColor = backcolor;
                                numericUpDown.ForeColor = forecolor;
                                // An attached context menu gets the skin back color and each
                                // top-level item both colors; the same pattern repeats for the
                                // other control kinds below.
                                if (numericUpDown.ContextMenuStrip != null)
                                {
                                    numericUpDown.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < numericUpDown.ContextMenuStrip.Items.Count; x++)
                                    {
                                        numericUpDown.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        numericUpDown.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                            case "DravoRia.Controls._00Generic.BMComboBox":
                                BMComboBox comboBox = (BMComboBox)item;
                                // Combo boxes only get the fore color here; their back color stays
                                // as designed.
                                comboBox.ForeColor = forecolor;
                                if (comboBox.ContextMenuStrip != null)
                                {
                                    comboBox.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < comboBox.ContextMenuStrip.Items.Count; x++)
                                    {
                                        comboBox.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        comboBox.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;

                            case "System.Windows.Forms.Label":
                                Label label = (Label)item;
                                label.ForeColor = forecolor;
                                if (font.Families.Length != 0) { label.Font = skinFont(font.Families[0], label.Font.Size * fontScaleFactorLabel, label.Font.Unit); }
                                break;

                            case "System.Windows.Forms.CheckBox":
                                CheckBox checkBox = (CheckBox)item;
                                checkBox.ForeColor = forecolor;
                                checkBox.BackColor = backcolor;
                                checkBox.FlatAppearance.BorderColor = bordercolor;
                                // In flat style both the pressed and the hover background take the
                                // fore color.
                                checkBox.FlatAppearance.MouseDownBackColor = forecolor;
                                checkBox.FlatAppearance.MouseOverBackColor = forecolor;
                                if (font.Families.Length != 0) { checkBox.Font = skinFont(font.Families[0], checkBox.Font.Size * fontScaleFactorCheckbox, checkBox.Font.Unit); }
                                if (checkBox.ContextMenuStrip != null)
                                {
                                    checkBox.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < checkBox.ContextMenuStrip.Items.Count; x++)
                                    {
                                        checkBox.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        checkBox.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;

                            case "System.Windows.Forms.RadioButton":
                                RadioButton radioButton = (RadioButton)item;
                                radioButton.ForeColor = forecolor;
                                if (font.Families.Length != 0) { radioButton.Font = skinFont(font.Families[0], radioButton.Font.Size * fontScaleFactorRadioButton, radioButton.Font.Unit); }
                                break;

                            case "DravoRia.Controls._00Generic.BMButton":
                                BMButton btn = (BMButton)item;
                                btn.ForeColor = forecolor;
                                // HoverTextColor is the only place in setSkin where hovercolor is
                                // used.
                                btn.HoverTextColor = hovercolor;
                                // After these two checks the hover background is transparent in
                                // every case, while the pressed background becomes the fore color
                                // only when it wasn't transparent already, so a button designed
                                // with a transparent pressed state keeps it.
                                if (btn.FlatAppearance.MouseOverBackColor != Color.Transparent)
                                {
                                    btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
                                }
                                if (btn.FlatAppearance.MouseDownBackColor != Color.Transparent)
                                {
                                    btn.FlatAppearance.MouseDownBackColor = forecolor;
                                }
                                if (btn.BackColor != Color.Transparent)
                                {
                                    btn.BackColor = backcolor;
                                }
                                btn.FlatAppearance.BorderColor = bordercolor;
                                if (font.Families.Length != 0) { btn.Font = skinFont(font.Families[0], btn.Font.Size * fontScaleFactorButton, btn.Font.Unit); }
                                if (btn.ContextMenuStrip != null)
                                {
                                    btn.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < btn.ContextMenuStrip.Items.Count; x++)
                                    {
                                        btn.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        btn.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                            // Matches only controls whose runtime type is exactly UserControl;
                            // derived user controls go to the default case, which also recurses.
                            case "System.Windows.Forms.UserControl":
                                UserControl userControl = (UserControl)item;
                                userControl.BackColor = backcolor;
                                setSkin(userControl, font);
                                if (userControl.ContextMenuStrip != null)
                                {
                                    userControl.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < userControl.ContextMenuStrip.Items.Count; x++)
                                    {
                                        userControl.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        userControl.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;

                            case "DravoRia.Controls._00Generic.BMTabControl":
                                BMTabControl tabControl = (BMTabControl)item;
                                // Tab text takes forecolor, the strip background backcolor, and
                                // the selected tab's background selectedColor.
                                tabControl.ItemColor = forecolor;
                                tabControl.BackgroundColor = backcolor;
                                tabControl.ItemColorSelectedBackground = selectedColor;
                                if (font.Families.Length != 0) { tabControl.Font = skinFont(font.Families[0], tabControl.Font.Size * fontScaleFactorTab, tabControl.Font.Unit); }
                                // Each tab page gets the back color and is then skinned
                                // recursively, so controls inside tabs are reached.
                                for (int x = 0; x < tabControl.TabPages.Count; x++)
                                {
                                    tabControl.TabPages[x].BackColor = backcolor;
                                    setSkin(tabControl.TabPages[x], font);
                                }
                                if (tabControl.ContextMenuStrip != null)
                                {
                                    tabControl.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < tabControl.ContextMenuStrip.Items.Count; x++)
                                    {
                                        tabControl.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        tabControl.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                            case "System.Windows.Forms.DataGridView":
                                DataGridView dataGridView = (DataGridView)item;
                                dataGridView.BackgroundColor = backcolor;
                                // Column header cells take the skin's forecolor as their
                                // background, the reverse of how most controls here use it.
                                dataGridView.ColumnHeadersDefaultCellStyle.BackColor = forecolor;
                                if (datagridViewHeaderForeColor != Color.Empty)
                                {
                                    dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = datagridViewHeaderForeColor;
                                }

                                // The grid font is scaled by fontScaleFactorPlaylist, not by a
                                // grid-specific factor.
                                if (font.Families.Length != 0) { dataGridView.Font = skinFont(font.Families[0], dataGridView.Font.Size * fontScaleFactorPlaylist, dataGridView.Font.Unit); }
                                if (dataGridView.ContextMenuStrip != null)
                                {
                                    dataGridView.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < dataGridView.ContextMenuStrip.Items.Count; x++)
                                    {
                                        dataGridView.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        dataGridView.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                            case "System.Windows.Forms.TreeView":
                                // Only the tree's font and context menu change; its own colors
                                // stay as designed.
                                TreeView treeView = (TreeView)item;
                                if (font.Families.Length != 0) { treeView.Font = skinFont(font.Families[0], treeView.Font.Size * fontScaleFactorTreeview, treeView.Font.Unit); }
                                if (treeView.ContextMenuStrip != null)
                                {
                                    treeView.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < treeView.ContextMenuStrip.Items.Count; x++)
                                    {
                                        treeView.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        treeView.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;

                            case "System.Windows.Forms.MenuStrip":
                                MenuStrip menuStrip = (MenuStrip)item;
                                menuStrip.BackColor = backcolor;
                                for (int x = 0; x < menuStrip.Items.Count; x++)
                                {
                                    menuStrip.Items[x].BackColor = backcolor;
                                    menuStrip.Items[x].ForeColor = forecolor;
                                }
                                break;
                            // Faders only get their context menu colored; the control itself is
                            // left as drawn.
                            case "DravoRia.Controls._00Generic.BMFader":
                                BMFader fader = (BMFader)item;
                                if (fader.ContextMenuStrip != null)
                                {
                                    fader.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < fader.ContextMenuStrip.Items.Count; x++)
                                    {
                                        fader.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        fader.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                            case "System.Windows.Forms.ContextMenuStrip":
                                ContextMenuStrip ctm = item as ContextMenuStrip;
                                if (ctm == null)
                                {
                                    break;
                                }
                                ctm.ForeColor = forecolor;
                                ctm.BackColor = backcolor;
                                foreach (ToolStripItem ii in ctm.Items)
                                {
                                    ii.BackColor = backcolor;
                                    ii.ForeColor = forecolor;
                                }
                                break;


                            case "System.Windows.Forms.ToolStripScrollButton+StickyLabel":
                            case "System.Windows.Forms.ToolStripButton":

                                // An entry that isn't a ToolStripButton gives null here and is
                                // skipped.
                                ToolStripButton tsBtn = item as ToolStripButton;

                                if (tsBtn == null)
                                {
                                    break;
                                }

                                tsBtn.BackColor = backcolor;
                                tsBtn.ForeColor = forecolor;

                                break; 

                            default:
                                // Any other type is handled as a Control: an opaque back color is
                                // replaced and its children are skinned recursively, which covers
                                // plain containers and derived types of the listed classes.
                                Control defaultControl = (Control)item;
                                if (defaultControl.BackColor != Color.Transparent)
                                {
                                    defaultControl.BackColor = backcolor;
                                }
                                if (defaultControl != null)
                                {
                                    setSkin(defaultControl, font);
                                }

                                if (defaultControl.ContextMenuStrip != null)
                                {
                                    defaultControl.ContextMenuStrip.BackColor = backcolor;
                                    for (int x = 0; x < defaultControl.ContextMenuStrip.Items.Count; x++)
                                    {
                                        defaultControl.ContextMenuStrip.Items[x].BackColor = backcolor;
                                        defaultControl.ContextMenuStrip.Items[x].ForeColor = forecolor;
                                    }
                                }
                                break;
                        }

                    }
                }
            }
            catch
            {
                // Each recursive setSkin has its own catch, so an exception stops only the walk of
                // that level; controls already visited keep their new look and the parent's loop
                // carries on.
                return;
            }
        }


        /// <summary>
        /// Joins the parts with a forward slash, creates the folder when it's missing and returns
        /// the joined path; CreateDirectory also makes any missing parent folders.
        /// </summary>
        static string checkFolder(string folderpath, string folder)
        {
            string scriptFolder = folderpath + "/" + folder;
            if (!Directory.Exists(scriptFolder))
            {
                Directory.CreateDirectory(scriptFolder);
            }
            return scriptFolder;
        }

        /// <summary>
        /// Replaces the whole skin folder with the contents of a ZIP archive and returns a status
        /// text. The folder is deleted first, so a null or empty zipFile clears the current skin
        /// and returns "Load Default Skin"; getJson then finds no skin.json and the skin methods
        /// keep or return their defaults. On that path the folder is not recreated here, but the
        /// next getAppFolder call creates it.
        /// </summary>
        internal static string decompress(string zipFile, Form34 mainForm)
        {
            string destDir = getAppFolder();
            try
            {
                // If deleting fails, nothing is extracted and the old skin stays.
                Directory.Delete(destDir, true);
            }
            catch (Exception oex)
            {
                mainForm.debugger_write(oex, "Error Skin");
                return "Error OpenSkins";
            }
            if (zipFile == "" || zipFile == null)
            {
                return "Load Default Skin";
            }

            // Recreated empty before extraction, since the recursive delete above removed it.
            Directory.CreateDirectory(destDir);

            try
            {
                // ZipFile.Read throws for a missing or invalid archive, giving "Could not load
                // Skin". If an entry fails after others were extracted, those files stay in the
                // folder.
                using (ZipFile zip = ZipFile.Read(zipFile))
                {
                    foreach (ZipEntry f in zip)
                    {
                        // Each entry is extracted with one fixed password and keeps its path
                        // inside the archive, so an images folder in the archive lands where the
                        // image methods look for it.
                        f.ExtractWithPassword(destDir, "SKIN_ARCHIVE_PASSWORD");
                    }
                }
            }
            catch
            {
                return "Could not load Skin";
            }
            return "Skin Load Success";
        }

        /// <summary>
        /// Builds the skin folder as three nested folders under the LocalAppData environment
        /// variable, the last one named Skin, creating any that are missing. This runs on every
        /// call, so even reading a color can create folders.
        /// </summary>
        internal static string getAppFolder()
        {
            return checkFolder(checkFolder(checkFolder(Environment.GetEnvironmentVariable("LocalAppData"), "JALRERIX Tools"), "JALRERIX Banden Control"), "Skin");
        }
    }
}
