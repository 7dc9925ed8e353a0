/*
 * Handles the main window's playlist tabs, new-show reset, content upload to clients and matrix
 * switcher commands. Playlist tabs each hold a PlaylistControl with a grid named "dgw", and the
 * tab names are mirrored into the player's playlist combo box and into the played-tab marker after
 * every add, remove or move. Uploads run as a queue: upload_files and the file_transfer grid rows
 * share index 0 as the current item, upload_Tick starts the background worker only while
 * check_upload is 0, and the worker resets it when it ends. Matrix commands share one tcp_client
 * under tcp_client_lock, which is opened, written and closed again for each send.
 */
using DravoRia.Controls;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config;
using DravoRia.Controls.Config.Matrix;
using DravoRia.Controls.Event;
using DravoRia.Properties;
using FFmpeg.AutoGen;
using GemBox.Spreadsheet;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DravoRia {
	public partial class Form34 : Form {

		/// <summary>
		/// Resets the window to an empty show after confirmation, clearing tabs, slots, events,
		/// config lists and the JSON lookup tables, then leaves one fresh playlist tab and twelve
		/// empty event slots. Any exception is written to the debugger box, so a reset that stops
		/// part-way leaves the remaining state untouched.
		/// </summary>
		private void newProjectToolStripMenuItem_Click(object sender, EventArgs e) {
			var treeView = treeControl.treeView1;
			try {
				if (MessageBox.Show("New Show", "Shure?", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					// disconnect all Clients
					disconnectAllClients();
					for (int i = 0; i < treeView.Nodes.Count; i++) {
						treeView.Nodes.Clear();
					}
					config_Control.clearLog();
					// delete TablePages
					int count = tabControl1.TabPages.Count;
					// Always removing index 0 with a count taken beforehand empties the collection
					// even though it shrinks on each removal.
					for (int i = 0; i < count; i++) {
						tabControl1.TabPages.RemoveAt(0);
					}
					// delete Slots
					count = MasterSlots.flowLayoutPanel1.Controls.Count;
					// Disposing a control removes it from its parent, so index 0 always holds the
					// next one; the count is taken first for that reason.
					for (int i = 0; i < count; i++) {
						MasterSlots.flowLayoutPanel1.Controls[0].Dispose();
					}
					// delete Events
					count = eventPanel.Controls.Count;
					for (int i = 0; i < count; i++) {
						eventPanel.Controls[0].Dispose();
					}
					// create treeControl
					var s = treeControl.Size;
					var p = treeControl.Location;
					var c = treeControl.Parent;
					var n = treeControl.Name;
					treeControl.Dispose();
					treeControl = new ProjectTreeControl();
					treeControl.Size = s;
					treeControl.Location = p;
					treeControl.Name = n;
					treeControl.Dock = System.Windows.Forms.DockStyle.Fill;
					// init must run before the control is added so it already knows this form when
					// it is shown.
					treeControl.init(this);
					c.Controls.Add(treeControl);
					project_path = "C:\\content\\Project";
					config_Control.clearSchedules();
					// Row 0 and row 1 are kept, and removal is always at index 2, until only they
					// and the grid's final new-row placeholder remain.
					while (config_Control.dgw_variable.Rows.Count - 1 > 2) {
						config_Control.dgw_variable.Rows.RemoveAt(2);
					}
					config_Control.midiNewShow();
					config_Control.clearClients();
					textList.Clear();
					config_Control.clearText();
					overlayList.Clear();
					config_Control.clearOverlay();
					customControlPanel.Controls.Clear();
					slotsList.Clear();
					config_Control.initSlots();
					// A new show must still have one playlist, so the default "new playlist" tab
					// is added after everything else is cleared.
					var tabpage = prepareTabPage();
					tabControl1.TabPages.Add(tabpage);
					clearColorCorrection();
					config_Control.clearMatrix();
					eventPanel.Controls.Clear();
					List<eventEmptyControl> list = new List<eventEmptyControl>();
					for (int i = 0; i < 12; i++) {
						list.Add(new eventEmptyControl());
					}
					eventPanel.Controls.AddRange(list.ToArray());
					config_Control.logNewShow();
					refreshPlaylistCBEntrys();
					noSlots();
					// These objects are the lookup tables for files, compositions and devices;
					// replacing them drops all references from the previous show.
					json_filenames = new JObject();
					json_compositions = new JObject();
					json_textcompositions = new JObject();
					json_liveinputs = new JObject();
					json_multirotation = new JObject();
					json_subCompositions = new JObject();
					json_webresource = new JObject();
					pb_device = new JArray();
					device_sync_time = new JArray();

				}
			} catch (Exception ex) {
				debugger.AppendText(ex.ToString() + "\r\n");
			}
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
			showConfigPage("about");
		}

		/// <summary>
		/// Opens the config panel at the named page (About, the clients button).
		/// </summary>
		private void showConfigPage(string name) {
			if (config_Control == null) {
				return;
			}
			var p = config_Control.getTabControlPage(name);
			if (p == null) {
				return;
			}
			if (!config_button.state) {
				config_button.PerformClick();
			}
			config_Control.tabControl1.SelectedTab = p;

		}

		/// <summary>
		/// The new tab is selected first, so the combo box refresh, played-index update and
		/// toolstrip update all see it.
		/// </summary>
		private void addPlaylist_btn_Click(object sender, EventArgs e) {
			try {
				TabPage page = prepareTabPage();
				tabControl1.TabPages.Add(page);
				tabControl1.SelectedTab = page;
				refreshPlaylistCBEntrys();
				tabcontrolPlayedChange();
				setPlaylistToolstrip();
			} catch (Exception ex) {
				debugger.AppendText(ex.ToString() + "\r\n");
			}
		}

		/// <summary>
		/// Rebuilds the player's playlist combo box so its items match the tab texts in tab order;
		/// it is called after every change to tab names or order.
		/// </summary>
		public void refreshPlaylistCBEntrys() {
			player1.playlist_cb.Items.Clear();
			string[] playlists = new string[tabControl1.TabCount];
			for (int i = 0; i < tabControl1.TabCount; i++) {
				playlists[i] = tabControl1.TabPages[i].Text;
			}
			player1.playlist_cb.Items.AddRange(playlists);
		}

		private void removePlaylist_btn_Click(object sender, EventArgs e) {
			if (tabControl1.SelectedTab == null) {
				return;
			}
			// Only untagged tabs are removed; for a tagged tab just the played index and toolstrip
			// are refreshed.
			if (MessageBox.Show("Are you Shure you want to remove Playlist \r\n" + tabControl1.SelectedTab.Text + "?", "Remove Playlist?", MessageBoxButtons.OKCancel) == DialogResult.OK) {
				try {
					if(tabControl1.SelectedTab.Tag == null) {

						int index = tabControl1.SelectedIndex;
						// A playlist whose name matches the player's now-playing label cannot be
						// removed, since the player would keep a reference to a missing tab.
						if (player1.playlist_play_now_label.Text == tabControl1.TabPages[index].Text) {
							MessageBox.Show("Playlist is running. Please Change before delete", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

							return;
						}

						// Event buttons are linked to playlists by text, so any event button
						// showing this playlist's name is disposed along with it.
						foreach (eventEmptyControl cE in eventPanel.Controls.OfType<eventEmptyControl>()) {
							var eventBtnControl = (eventControlBtn)cE.bmPanel1.Controls["btn"];
							if (eventBtnControl != null) {
								if (eventBtnControl.event_btn.Text == tabControl1.TabPages[index].Text) {
									eventBtnControl.Dispose();
								}
							}
						}
						string tabname = tabControl1.TabPages[index].Text;
						tabControl1.TabPages.RemoveAt(index);
						// Selection moves to the left neighbour, or stays at 0 when the first tab
						// was removed; if that was the last tab, the add button creates a
						// replacement so at least one playlist always exists.
						if (index > 0) {
							tabControl1.SelectedIndex = index - 1;
						} else {
							tabControl1.SelectedIndex = 0;
						}
						if (tabControl1.TabCount == 0) {
							addPlaylist_btn.PerformClick();
						}
						refreshPlaylistCBEntrys();
						checkPlaylistToolstrip(tabname);
					}
					tabcontrolPlayedChange();
					setPlaylistToolstrip();

				} catch (Exception ex) {
					debugger.AppendText(ex.ToString() + "\r\n");
				}
			}
		}

		/// <summary>
		/// Sets both Name and Text, because TabPages.ContainsKey and Controls lookups use Name
		/// while the tab header and combo box use Text; the inner PlaylistControl is renamed too
		/// when present.
		/// </summary>
		public void renameTabPage(ref TabPage tabpage, string name) {
			tabpage.Name = name;
			tabpage.Text = name;
			var control = (PlaylistControl)tabpage.Controls["playlistControl"];
			if (control == null) {
				return;
			}
			control.setName(name);
		}

		/// <summary>
		/// Builds a tab holding a docked PlaylistControl named "playlistControl" and gives it the
		/// first free default name.
		/// </summary>
		public TabPage prepareTabPage() {
			TabPage p = new TabPage();
			if (p.Tag == null) {
				PlaylistControl cc = new PlaylistControl();
				cc.init(this);
				cc.Name = "playlistControl";
				cc.Width = 1599;
				cc.Location = new Point(0, 0);
				cc.Dock = System.Windows.Forms.DockStyle.Fill;
				p.Controls.Add(cc);
				// Picks the lowest free suffix: with "new playlist" and "new playlist(1)" already
				// present, the check on (1) succeeds, i becomes 2 and j is reset, so the next pass
				// names the page "new playlist(2)" and the loop ends.
				int i = 1;
				if (tabControl1.TabPages.ContainsKey("new playlist")) {
					for (int j = 0; j < 2; j++) {
						if (tabControl1.TabPages.ContainsKey("new playlist(" + i + ")")) {
							i++;
							j = 0;
						} else {
							renameTabPage(ref p, "new playlist(" + i + ")");
						}
					}
				} else {
					renameTabPage(ref p, "new playlist");
				}
			}
			return p;
		}

		private void tabControl1_ControlAdded(object sender, ControlEventArgs e) {
			tabcontrolPlayedChange();
		}

		/// <summary>
		/// Marks the tab whose text equals the player's current playlist name as PlayedIndex; the
		/// name "&lt;Playlist&gt;" leaves the index unchanged.
		/// </summary>
		public void tabcontrolPlayedChange(bool refreshControl = false) {
			var player = getPlayer();
			if (player == null) {
				return;
			}
			var control = player.getPlaylistControl();
			if (control == null) {
				return;
			}

			var name = control.getName();
			if (name != "<Playlist>") {
				for (int i = 0; i < tabControl1.TabPages.Count; i++) {
					if (tabControl1.TabPages[i].Text == name) {
						tabControl1.PlayedIndex = i;
						break;
					}
				}
			}
			// A repaint is requested only when asked; off the UI thread it is posted with
			// BeginInvoke and the method returns without waiting.
			if (refreshControl) {
				if (tabControl1.InvokeRequired) {
					tabControl1.BeginInvoke(new Action(() => {
						tabControl1.Refresh();
					}));
					return;
				}
				tabControl1.Refresh();
			}
		}

		/// <summary>
		/// After a composition is edited, every playlist grid cell showing that composition's name
		/// gets the new file entry as its Tag. Column j+1 belongs to slot j, since column 0 is not
		/// a slot, so json["files"] must hold one entry per slot.
		/// </summary>
		public void changeComposition(JObject json) {
			treeControl.composition = null;
			if (tabControl1 == null) {
				return;
			}
			foreach (var p in tabControl1.TabPages) {
				var c = ((TabPage)p).Controls["playlistControl"];
				if (c == null) {
					continue;
				}
				var dgw_playlist = (DataGridView)c.Controls["dgw"];
				if (dgw_playlist == null) {
					continue;
				}
				for (int i = 0; i < dgw_playlist.Rows.Count; i++) {
					for (int j = 0; j < slotsList.Count(); j++) {
						if (dgw_playlist.Rows[i].Cells[j + 1].Value.ToString() == (string)json["name"]) {
							dgw_playlist.Rows[i].Cells[j + 1].Tag = json["files"][j];
						}
					}
				}
			}
		}

		/// <summary>
		/// Same cell update as changeComposition for text compositions, followed by a refresh of
		/// each playlist control's cached text.
		/// </summary>
		public void changeTextComposition(JObject json) {
			treeControl.textcomposition = null;
			if (tabControl1 == null) {
				return;
			}
			foreach (var p in tabControl1.TabPages) {
				var c = ((TabPage)p).Controls["playlistControl"] as PlaylistControl;
				if (c == null) {
					continue;
				}
				var dgw_playlist = c.Controls["dgw"] as DataGridView;
				if (dgw_playlist == null) {
					continue;
				}
				for (int i = 0; i < dgw_playlist.Rows.Count; i++) {
					for (int j = 0; j < slotsList.Count(); j++) {
						if (dgw_playlist.Rows[i].Cells[j + 1].Value.ToString() == (string)json["name"]) {
							dgw_playlist.Rows[i].Cells[j + 1].Tag = json["files"][j];
						}
					}
				}
				c.updateCachedText(json);
			}
		}


		private void removeToolStripMenuItem2_Click(object sender, EventArgs e) {
			try {
				// mouse_enter_dgw names the grid last entered by the mouse; the current cell of
				// that grid is blanked.
				DataGridView DGV = (DataGridView)tabControl1.SelectedTab.Controls[mouse_enter_dgw];
				DGV.CurrentCell.Value = "";
			} catch (Exception ex) {
				debugger.AppendText(ex.ToString() + "\r\n");
			}
		}

		/// <summary>
		/// On Return the entered text is compared with a fixed value; a match makes switch_function
		/// visible, and the password box closes whether it matched or not.
		/// </summary>
		private void toolStripTextBox2_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				if (toolStripTextBox2.Text == "qwertz") {
					switch_function.Visible = true;

				}
				password.Close();
			}
		}

		/// <summary>
		/// Turns on the upload timer, regenerates every multirotation image from its file list and
		/// size, then runs the content check over the Project and Multirotation tree branches.
		/// </summary>
		private void upload_btn_Click(object sender, EventArgs e) {
			upload.Enabled = true;
			foreach (JProperty m in json_multirotation.Children().OfType<JProperty>()) {
				createMulti((JArray)m.Value["files"], (string)m.Value["handle"], (int)m.Value["width"], (int)m.Value["height"]);
			}
			write_gui_info("Start Check Content.");
			check_content(treeControl.treeView1.Nodes["Project"]);
			check_content(treeControl.treeView1.Nodes["Multirotation"]);
		}

		/// <summary>
		/// Draws the listed images side by side into one width by height bitmap and saves it as
		/// multi\&lt;handle&gt;.bmp under the project path, returning that path or "" on failure.
		/// </summary>
		public string createMulti(JArray array, string handle, int width, int height) {
			bool check = false;
			string result = "";
			// Returns "" at once without touching disk when the size is not positive, the handle
			// is empty or the list is empty.
			if (width > 0 && height > 0 && handle != "" && array.Count > 0) {
				using (Bitmap bm = new Bitmap(width, height)) {
					using (Graphics g = Graphics.FromImage(bm)) {
						int xpos = 0;
						for (int i = 0; i < array.Count; i++) {
							if (array[i] != null && array[i].ToString() != "") {
								// An entry is drawn only when it exists in json_filenames with
								// fullname, width and height and the file is on disk; other
								// entries are skipped, with missing files logged.
								if (json_filenames.ContainsKey(array[i].ToString())) {
									if (((JObject)json_filenames[array[i].ToString()]).ContainsKey("fullname")) {
										if (((JObject)json_filenames[array[i].ToString()]).ContainsKey("width")) {
											if (((JObject)json_filenames[array[i].ToString()]).ContainsKey("height")) {
												if (File.Exists(json_filenames[array[i].ToString()]["fullname"].ToString())) {
													var image = Image.FromFile(json_filenames[array[i].ToString()]["fullname"].ToString());
													// Each image is scaled to its stored size at the
													// running x offset: two entries 960 wide land at x =
													// 0 and x = 960.
													g.DrawImage(image, xpos, 0, (int)json_filenames[array[i].ToString()]["width"], (int)json_filenames[array[i].ToString()]["height"]);
													xpos += (int)json_filenames[array[i].ToString()]["width"];
													image.Dispose();
													check = true;
												} else {
													debugger_write(null, json_filenames[array[i].ToString()]["fullname"].ToString() + " is Missing on System!");
												}
											}
										}
									}
								}
							}
						}
					}
					// The file is written only if at least one image was drawn; otherwise the
					// result stays "".
					if (check) {
						try {
							if (!Directory.Exists(project_path + "\\multi")) {
								Directory.CreateDirectory(project_path + "\\multi");
							}
							// GDI+ gets the full path, as the file functions see it: under Mono it
							// does not map the backslashes itself.
							bm.Save(Path.GetFullPath(project_path + "\\multi\\" + handle + ".bmp"));
							result = project_path + "\\multi\\" + handle + ".bmp";
						} catch {
							debugger_write(null, "Check Multi");
						}
					} else {
						debugger_write(null, "error in write bmp multi!");
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Deletes the multi bitmap for the handle if it exists; a failed delete is logged and not
		/// thrown.
		/// </summary>
		public void removeMulti(string handle) {
			if (Directory.Exists(project_path + "\\multi")) {
				if (File.Exists(project_path + "\\multi\\" + handle + ".bmp")) {
					try {
						File.Delete(project_path + "\\multi\\" + handle + ".bmp");
					} catch {
						debugger_write(null, "Can't Delete Multi on local System.");
					}
				}
			}


		}

		/// <summary>
		/// Runs when the worker reports progress. Nothing happens while the manager-mode button is
		/// orange.
		/// </summary>
		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			if (btn_manager_mode.BackColor == System.Drawing.Color.Orange) {
				return;
			}

			for (int j = 0; j < config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls.Count; j++) {
				var control = (ClientsControl)config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls[j];
				if (control == null) {
					return;
				}

				if (control.connected) {
					// Maps the local path to the client's share by replacing the leading "C:\"
					// with two backslashes, the client's IP and a backslash, so C:\content\a.mp4
					// becomes that IP's \content\a.mp4 share path.
					string remote_filename = ((JObject)json_filenames[file_transfer.Rows[0].Cells[1].Value.ToString()])["fullname"].ToString().Replace(@"C:\", @"\\" + control.ipClient.ToString() + @"\");
					// The "main" entry of content_on_client is updated with this file marked
					// present and then copied in as the content of this client.
					JObject jObject = (JObject)content_on_client["main"];
					JObject jObject2 = new JObject();
					jObject2.Add("fullname", remote_filename);
					jObject2.Add("state", true);
					if (jObject.ContainsKey(file_transfer.Rows[0].Cells[1].Value.ToString())) {
						jObject[file_transfer.Rows[0].Cells[1].Value.ToString()].Replace(jObject2);
					} else {
						jObject.Add(file_transfer.Rows[0].Cells[1].Value.ToString(), jObject2);
					}
					content_on_client[control.nameClient].Replace(jObject);
				}
			}
			// Drops the finished item from both the queue and the grid at index 0, which keeps
			// them aligned, then clears check_upload and re-runs the upload button so the next
			// item can start.
			upload_files.RemoveAt(0);
			file_transfer.Rows.RemoveAt(0);
			check_upload = 0;
			upload_btn.PerformClick();
			check_content(treeControl.treeView1.Nodes["Project"]);
		}

		/// <summary>
		/// Background loop that uploads queue items one at a time while the queue is non-empty and
		/// no cancel is pending. The head file's path comes from json_filenames, or from
		/// json_multirotation when its file list is non-empty; otherwise it stays "".
		/// </summary>
		private void Worker_DoWork(object sender, DoWorkEventArgs e) {
			try {
				while (upload_files.Count > 0 && !worker.CancellationPending) {
					// The lock on file_transfer keeps one pass of reading row 0, uploading and
					// removing the row together.
					lock (file_transfer) {
						if (!file_transfer.Visible) {
							// Grid visibility is changed on the UI thread via BeginInvoke, since
							// this method runs on the worker thread.
							file_transfer.BeginInvoke(new Action(() => {
								file_transfer.Visible = true;
							}));
						}
						string filename = "";
						if (json_filenames.ContainsKey(upload_files[0])) {
							filename = (string)json_filenames[upload_files[0]]["fullname"];
						} else if (json_multirotation.ContainsKey(upload_files[0])) {
							if (((JObject)json_multirotation[upload_files[0]]).ContainsKey("files")) {
								if (((JArray)json_multirotation[upload_files[0]]["files"]).Count > 0) {
									filename = (string)json_multirotation[upload_files[0]]["fullname"];
								}
							}
						}
						DataGridViewRow row = file_transfer.Rows[0];
						// Column 2 of the row names the target client; the upload goes only to a
						// connected client with exactly that name.
						var client_name = (string)row.Cells[2].Value;
						for (int j = 0; j < config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls.Count; j++) {
							var control = (ClientsControl)config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls[j];
							if (control == null) {
								continue;
							}

							if (!control.connected) {
								continue;
							}
							if (control.nameClient != client_name) {
								continue;
							}

							string drive_name = "";
							// Drive index 0 means no drive is chosen, so an empty drive name is
							// passed; any later index passes the drive's text.
							if (control.selectedIndexDrive > 0) {
								drive_name = control.selectedTextDrive;
							}

							// The row is passed by reference, so uploadFTP can act on the grid row
							// of this transfer.
							uploadFTP(filename, control.ipClient.ToString(), drive_name, ref row);

							if (worker.CancellationPending == false) {
								if (file_transfer.Rows.Count > 0) {
									if (file_transfer.InvokeRequired) {
										// Waits for the row to go, so the next run reads its own row 0.
										file_transfer.Invoke(new Action(() => {
											try {
												file_transfer.Rows.RemoveAt(0);
											} catch (Exception) {

											}
										}));
									} else {
										file_transfer.Rows.RemoveAt(0);
									}
								}
								// The queue head is removed only here, after the upload to a
								// matching client and when no cancel is pending.
								if (upload_files.Count > 0) {
									upload_files.RemoveAt(0);
								}
							}
						}
					}
					System.Threading.Thread.Sleep(10);
				}
			} catch (Exception ex) {
				debugger_write(ex, "Worker_DoWork");
			} finally {
				// Runs however the loop ends, so upload_Tick can start the worker again; the grid
				// is hidden when no rows remain.
				check_upload = 0;
				if (file_transfer.RowCount == 0) {
					file_transfer.BeginInvoke(new Action(() => {
						file_transfer.Visible = false;
					}));
				}
			}
		}

		/// <summary>
		/// Starts the worker only when check_upload is 0 and work is queued, then sets it to 1 so
		/// later ticks do not call RunWorkerAsync again while it runs.
		/// </summary>
		private void upload_Tick(object sender, EventArgs e) {
			try {
				if (check_upload == 0 && upload_files.Count > 0) {
					worker.RunWorkerAsync();
					check_upload = 1;
				}
			} catch (Exception ex) {
				debugger_write(ex, "upload_Tick");
			}
		}

		/// <summary>
		/// Moves the selected untagged tab one place right by removing and reinserting it,
		/// reapplying its name and text and keeping it selected; the last tab is not moved.
		/// </summary>
		private void tab_move_right_Click(object sender, EventArgs e) {
			int index = tabControl1.SelectedIndex;
			if (index != tabControl1.TabCount - 1) {
				if (tabControl1.SelectedTab.Tag == null) {
					move_tabpage = tabControl1.SelectedTab.Text;
					create_tab = tabControl1.SelectedTab;
					tabControl1.TabPages.RemoveAt(index);
					tabControl1.TabPages.Insert(index + 1, create_tab);
					tabControl1.TabPages[index + 1].Text = move_tabpage;
					tabControl1.TabPages[index + 1].Name = move_tabpage;
					tabControl1.SelectedIndex = index + 1;
					refreshPlaylistCBEntrys();
				}
			}
			tabcontrolPlayedChange();
		}

		/// <summary>
		/// Mirror of tab_move_right_Click: moves the selected untagged tab one place left, except
		/// the first.
		/// </summary>
		private void tab_move_left_Click(object sender, EventArgs e) {
			int index = tabControl1.SelectedIndex;
			if (index > 0) {
				if (tabControl1.SelectedTab.Tag == null) {
					move_tabpage = tabControl1.SelectedTab.Text;
					create_tab = tabControl1.SelectedTab;
					tabControl1.TabPages.RemoveAt(index);
					tabControl1.TabPages.Insert(index - 1, create_tab);
					tabControl1.Refresh();
					tabControl1.TabPages[index - 1].Text = move_tabpage;
					tabControl1.TabPages[index - 1].Name = move_tabpage;
					tabControl1.SelectedIndex = index - 1;
					refreshPlaylistCBEntrys();
				}
			}
			tabcontrolPlayedChange();
		}


		private void shortkeysToolStripMenuItem_Click(object sender, EventArgs e) {
			MessageBox.Show("\n\n " +
				"str+c - copy entry \n " +
				"str+v - paste entry \n " +
				"str+Enter - Add to Playlist \n " +
				"str+shift+v - paste all gray indexes");
		}

		/// <summary>
		/// Reads the matrix IP from the config page, disposes any previous client, then connects to
		/// the configured port only if the host answers a 200 ms ping. Failures are logged, not
		/// thrown, and leave tcp_client null or unconnected.
		/// </summary>
		private async Task connect_to_lightware() {
			try {
				string cmd = ((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls["ip_matrix"]).Text;
				if (tcp_client != null) {
					tcp_client.Dispose();
					tcp_client = null;
				}

				if (PingHost(cmd)) {
					tcp_client = new TcpClient();
					tcp_client.Client.ReceiveTimeout = 200;
					tcp_client.Client.SendTimeout = 200;
					try {
						await tcp_client.ConnectAsync(((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls["ip_matrix"]).Text, Convert.ToInt32(((NumericUpDown)config_Control.tabControl1.TabPages["matrix"].Controls["port_matrix"]).Value));
					} catch (SocketException ex) {
						debugger_write(ex, "Could not connect to Matrix Port!!!");
					}
				} else {
					debugger_write(null, "could not ping Matrix" + "\r\n");
				}
			} catch (Exception ex) {
				debugger_write(ex, "connect to Matrix");
			}
		}

		/// <summary>
		/// Runs the send on its own thread so the connect wait and the 50 ms gaps between lines do
		/// not block the UI.
		/// </summary>
		private void lightware_to_Main(object sender, EventArgs e) {
			Thread Thread_send_main = new Thread(() => {
				thread_lightwareToMain("matrix_send_main");
			}) {
			};
			Thread_send_main.Start();
		}

		/// <summary>
		/// Sends each non-empty line of the control's command text to the matrix on a fresh
		/// connection under tcp_client_lock, then closes it and sets tcp_client to null for the
		/// next caller.
		/// </summary>
		public void lightwareSendCommand(MatrixControl controlName) {
			lock (tcp_client_lock)
			try {
				// The connect task gets 200 ms; if it is still pending, nothing is sent.
				if (!Task.Run(connect_to_lightware).Wait(200)) {
					debugger_write(null, "Could not connect on Matrix Port!");
					return;
				}
				if (tcp_client == null) {
					return;
				}

				if (!tcp_client.Connected) {
					return;
				}
				string[] lightware_command = controlName.matrixCommand.Text.Split('\n');
				Socket server = tcp_client.Client;
				for (int i = 0; i < lightware_command.Length; i++) {
					if (lightware_command[i] != "") {
						// Line endings are rebuilt from the checkboxes: text "a\r\nb" splits into
						// "a\r" and "b", and with both boxes checked each is sent as "a\r\n" and
						// "b\r\n".
						lightware_command[i] = lightware_command[i].Replace("\r", "");
						if (((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_r"]).Checked) {
							lightware_command[i] = lightware_command[i] + "\r";
						}
						if (((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_n"]).Checked) {
							lightware_command[i] = lightware_command[i] + "\n";
						}
						byte[] outsream = Encoding.ASCII.GetBytes(lightware_command[i]);
						server.Send(outsream, 0, outsream.Length, SocketFlags.None);
						Thread.Sleep(50);
					}
				}
				server.Close();
				tcp_client.Close();
				tcp_client.Dispose();
				tcp_client = null;
			} catch (Exception ex) {
				debugger_write(ex, "Send Matrix Command");
			}
		}

		/// <summary>
		/// Same send sequence as lightwareSendCommand, but the commands come from the matrix page
		/// text box with the given name.
		/// </summary>
		private void thread_lightwareToMain(string controllName) {
			lock (tcp_client_lock)
			try {
				if (!Task.Run(connect_to_lightware).Wait(200)) {
					debugger_write(null, "Could not connect on Matrix Port!");
					return;
				}
				if (tcp_client == null) {
					return;
				}
				if (!tcp_client.Connected) {
					return;
				}
				string[] lightware_to_Main = ((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls[controllName]).Text.Split('\n');
				Socket server = tcp_client.Client;
				for (int i = 0; i < lightware_to_Main.Length; i++) {
					if (lightware_to_Main[i] != "") {
						lightware_to_Main[i] = lightware_to_Main[i].Replace("\r", "");
						if (((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_r"]).Checked) {
							lightware_to_Main[i] = lightware_to_Main[i] + "\r";
						}
						if (((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_n"]).Checked) {
							lightware_to_Main[i] += "\n";
						}
						byte[] outsream = Encoding.ASCII.GetBytes(lightware_to_Main[i]);
						server.Send(outsream, 0, outsream.Length, SocketFlags.None);
						Thread.Sleep(50);
					}
				}
				server.Close();
				tcp_client.Close();
				tcp_client.Dispose();
				tcp_client = null;
			} catch (Exception ex) {
				debugger_write(ex, controllName);
			}
		}

		/// <summary>
		/// Same as lightware_to_Main, but sends the backup command box.
		/// </summary>
		private void lightware_to_Backup(object sender, EventArgs e) {
			Thread Thread_send_main = new Thread(() => {
				thread_lightwareToMain("matrix_send_backup");
			}) {
			};
			Thread_send_main.Start();
		}

		/// <summary>
		/// Records the tab under the cursor as a possible drag source, only for an untagged tab
		/// control; a right click also opens the tab context menu at the cursor.
		/// </summary>
		private void tabControl1_MouseDown(object sender, MouseEventArgs e) {
			var tc = sender as TabControl;
			if (tc.Tag == null) {
				var p = getHoverTabIndex(tc);
				if (p >= 0) {
					tcDrag = tc;
					indexDrag = p;
				}
			}
			if (e.Button == MouseButtons.Right) {
				tab_menuestrip.Show(Cursor.Position.X, Cursor.Position.Y);
			}
		}

		/// <summary>
		/// Returns the index of the tab whose header rectangle holds the cursor, or -1 when it is
		/// over none.
		/// </summary>
		private int getHoverTabIndex(TabControl tc) {
			for (int i = 0; i < tc.TabPages.Count; i++) {
				if (tc.GetTabRect(i).Contains(tc.PointToClient(Cursor.Position))) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Both indices are read before either assignment, since after the first assignment IndexOf
		/// would find src at its new position.
		/// </summary>
		private void swapTabPages(TabControl tc, TabPage src, TabPage dst) {
			int index_src = tc.TabPages.IndexOf(src);
			int index_dst = tc.TabPages.IndexOf(dst);
			tc.TabPages[index_dst] = src;
			tc.TabPages[index_src] = dst;
			tc.Refresh();
		}

		/// <summary>
		/// Starts a move drag of the recorded tab when the left button is held; DoDragDrop returns
		/// when the drag ends, and the recorded source is then cleared.
		/// </summary>
		private void tc_MouseMove(object sender, MouseEventArgs e) {
			if (indexDrag > -1 && e.Button == MouseButtons.Left) {
				tcDrag.DoDragDrop(tcDrag.TabPages[indexDrag], DragDropEffects.Move);
				indexDrag = -1;
				tcDrag = null;
			}
		}

		/// <summary>
		/// Swaps the dragged tab with the tab under the cursor while dragging. When the source
		/// header is narrower, the swap waits until the cursor passes a threshold, so a swap does
		/// not at once put a wider header back under the cursor.
		/// </summary>
		private void tc_DragOver(object sender, DragEventArgs e) {
			var tc = (TabControl)sender;
			if (e.Data.GetData(typeof(TabPage)) == null) {
				return;
			}
			var tp_src = (TabPage)e.Data.GetData(typeof(TabPage));
			int index_src = tc.TabPages.IndexOf(tp_src);
			int index_dst = getHoverTabIndex(tc);
			if (index_dst < 0) {
				e.Effect = DragDropEffects.None;
				return;
			}
			var tp_dst = tc.TabPages[index_dst];
			e.Effect = DragDropEffects.Move;
			if (tp_src == tp_dst) {
				return;
			}
			var rect_src = tc.GetTabRect(index_src);
			var rect_dst = tc.GetTabRect(index_dst);
			if (rect_src.Width < rect_dst.Width) {
				Point tc_location = tc.PointToScreen(tc.Location);
				if (index_src < index_dst) {
					int src_pos = tc_location.X;
					int evt_pos = e.X;
					int rect_left = rect_dst.X;
					int rect_src_width = rect_src.Width;
					int tabPage_width = rect_src.Width;
					int cursor_offset = evt_pos - src_pos;
					// Moving right: with the target at x 100 and width 120 and the source 80 wide,
					// the threshold is 100 + 120 - 80 = 140, so the swap happens only once the
					// cursor offset passes 140.
					int threshold = rect_left + rect_dst.Width - tabPage_width;
					if (cursor_offset > threshold) {
						swapTabPages(tc, tp_src, tp_dst);
					}
				} else if (index_src > index_dst) {
					int src_pos = tc_location.X;
					int evt_pos = e.X;
					int rect_left = rect_dst.X;
					int tabPage_width = rect_src.Width;
					int cursor_offset = evt_pos - src_pos;
					// Moving left: with the target at x 100 and a source 80 wide, the threshold is
					// 180, and the swap happens while the offset is below it.
					int threshold = rect_left + tabPage_width;
					if (cursor_offset < threshold) {
						swapTabPages(tc, tp_src, tp_dst);
					}
				}
			} else {
				//swapTabPages
				swapTabPages(tc, tp_src, tp_dst);
			}
			// The dragged tab stays selected wherever it now sits.
			tc.SelectedIndex = tc.TabPages.IndexOf(tp_src);
		}

		/// <summary>
		/// Fills every light-gray marked cell in columns 1 to 4 of the selected playlist grid with
		/// the tree's selected node, using its text as value and its name as tag. paste_undo_string
		/// keeps the tag of the last cell replaced.
		/// </summary>
		private void replaceEntrysToolStripMenuItem_Click(object sender, EventArgs e) {
			var treeView = treeControl.treeView1;
			try {
				DataGridView DGV = (DataGridView)tabControl1.SelectedTab.Controls["playlistControl"]?.Controls["dgw"];
				if (DGV != null) {
					if (DGV.CurrentCell == null) {
						return;
					}
					for (int i = 0; i < DGV.RowCount; i++) {
						for (int j = 1; j < 5; j++) {
							if (DGV.Rows[i].Cells[j].Style.BackColor == Color.LightGray) {
								paste_undo_string = DGV.Rows[i].Cells[j].Tag.ToString();
								DGV.Rows[i].Cells[j].Value = treeView.SelectedNode.Text;
								DGV.Rows[i].Cells[j].Tag = treeView.SelectedNode.Name;
							}
						}
					}
				}
			} catch (Exception ex) {
				debugger_write(ex, "replaceEntrysToolStripMenuItem_Click");
			}

		}

		/// <summary>
		/// Returns true only for a successful reply within 200 ms; a PingException gives false,
		/// while other exceptions from Send reach the caller.
		/// </summary>
		public static bool PingHost(string ipAdress) {
			bool result = false;
			Ping ping = null;

			//Will return Ping result
			try {
				ping = new Ping();
				PingReply pingReply = ping.Send(ipAdress, 200);
				result = (pingReply.Status == IPStatus.Success);
			} catch (PingException) {
			} finally {
				if (ping != null) {
					ping.Dispose();
				}
			}

			return result;
		}
	}
}
