/*
 * Replaces the open show with one read from a JSON project file. It first drops client connections
 * and clears every panel, then rebuilds the project tree one section at a time from parallel
 * arrays, checks each media file on disk, and restores settings, events, slots, overlays, text
 * layers, playlist tabs, matrix commands, clients, colour correction, custom controls, variables
 * and schedules. The json_* fields are shared state that later steps read: playlist cells are
 * coloured from the "state" values written while the media files are checked. Order matters: the
 * tree exists before files are matched to nodes, and slots and overlays are set up before device
 * arrays and playlist columns are sized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ControlsV2 = DravoRia.Controls;

namespace DravoRia
{
	public partial class Form34 : Form
	{
		/// <summary>
		/// Loads the show in filename and replaces the current one. The keys "config", "playlists",
		/// "treenodes", "parentNodes", "treenodesName", "node_folder_array" and "events" are read
		/// with no presence check, so a file that lacks any of them throws part way through, after
		/// the old show has already been cleared. Optional sections are guarded with ContainsKey,
		/// so older files with fewer keys still load.
		/// </summary>
		private void loadFile(string filename)
		{
			// loadShow stays true for the whole load and is cleared only at the very end of the
			// method.
			player1.loadShow = true;
			setOpenRecent(filename);
			var treeView = treeControl.treeView1;
			// Every connected client is cut before the show is swapped. The client list is rebuilt
			// further down, and the connect button is clicked after that.
			for(var clientIndex = 0; clientIndex < clients.Count(); clientIndex++)
			{
				if(clients[clientIndex].connected)
				{
					clients[clientIndex].cutConnection();
				}
			}

			write_gui_info("Load File: " + filename);
			player1.disablePlayer();
			config_Control.clearLog();
			treeView.Nodes.Clear();
			customControlPanel.Controls.Clear();
			config_Control.midiNewShow();
			tabControl1.TabPages.Clear();
			MasterSlots.flowLayoutPanel1.Controls.Clear();
			eventPanel.Controls.Clear();
			config_Control.logNewShow();
			// Twelve empty event controls are created up front, so the event panel shows at least
			// twelve entries even when the file has fewer events. The event loop below appends
			// more when the file has more.
			var emptyEvents = new List<ControlsV2.Event.eventEmptyControl>();
			for(var j = 0; j < 12; j++)
			{
				emptyEvents.Add(new ControlsV2.Event.eventEmptyControl());
			}

			var projectRoot = new ControlsV2.ProjectTreeview.TreeRoot();
			projectRoot.Name = "Project";
			var projectFile = new FileInfo(filename);
			save_project = projectFile.FullName;
			// Strips the extension for the root label, so "show.json" becomes "show". Replace
			// removes every occurrence of the extension text, so "a.json.json" also becomes "a".
			projectRoot.Text = projectFile.Extension.Length > 0 ? projectFile.Name.Replace(projectFile.Extension, "") : projectFile.Name;
			projectRoot.ToolTipText = projectFile.FullName;
			projectRoot.Tag = "folder";
			treeView.Nodes.Add(projectRoot);
			treeView.SelectedNode = treeView.Nodes[0];
			// The first argument becomes the node key. Lookups such as
			// treeView.Nodes["Composition"] further down depend on these exact keys.
			addRootNode(treeView, "Composition", "Composition");
			addRootNode(treeView, "input", "Liveinput");
			addRootNode(treeView, "TextComposition", "Text Composition");
			addRootNode(treeView, "Multirotation", "Multirotation").ContextMenuStrip =
				treeControl.treeview_menustrip_multirotation;
			addRootNode(treeView, "SubComposition", "Sub Composition");
			addRootNode(treeView, "Web", "Web");
			project_path = projectFile.DirectoryName;
			// Every section object is reset first, so a section that is missing from the file ends
			// up empty and does not carry over data from the previous show.
			json_filenames = new JObject();
			json_compositions = new JObject();
			json_textcompositions = new JObject();
			json_liveinputs = new JObject();
			json_multirotation = new JObject();
			json_subCompositions = new JObject();
			json_webresource = new JObject();
			pb_device = new JArray();
			device_sync_time = new JArray();
			// The whole file is parsed in one step. Invalid JSON throws here, after the UI has
			// already been cleared.
			var maindoc = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(filename));
			// Each call hands checkJsonLoad a settings control, the saved token and the key name.
			// Indexing a JObject with an absent key yields null, so files without a given setting
			// still reach these calls.
			checkJsonLoad(
				(NumericUpDown) config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"],
				maindoc["defaultSizeSlot"], "defaultSizeSlot");
			checkJsonLoad(
				(CheckBox) config_Control.tabControl1.TabPages["general"].Controls["scrollPlaylist"],
				maindoc["scrollPlaylist"], "scrollPlaylist");
			checkJsonLoad(
				(NumericUpDown) config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"],
				maindoc["defaultDurationPicture"], "defaultDurationPicture");
			checkJsonLoad((NumericUpDown) config_Control.tabControl1.TabPages["general"].Controls["defaultFade"],
				maindoc["defaultFade"],
				"defaultFade");
			checkJsonLoad((NumericUpDown) config_Control.tabControl1.TabPages["general"].Controls["preloadTake"],
				maindoc["preloadTake"],
				"preloadTake");
			checkJsonLoad((ComboBox) config_Control.tabControl1.TabPages["midi"].Controls["midiInCombo"],
				maindoc["midi"], "midi");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["switch_playlist_tab"],
				maindoc["switch_playlist_tab"],
				"switch_playlist_tab");
			checkJsonLoad(
				(ControlsV2._00Generic.BMComboBox) config_Control.tabControl1.TabPages["general"].Controls["takePrev"],
				maindoc["takePrev"],
				"takePrev");
			checkJsonLoad(player1.bmFader2, maindoc["opacity"], "opacity");
			checkJsonLoad((TextBox) config_Control.tabControl1.TabPages["matrix"].Controls["ip_matrix"],
				maindoc["ip_matrix"], "ip_matrix");
			checkJsonLoad((NumericUpDown) config_Control.tabControl1.TabPages["matrix"].Controls["port_matrix"],
				maindoc["port_matrix"], "port_matrix");
			checkJsonLoad((TextBox) config_Control.tabControl1.TabPages["matrix"].Controls["matrix_send_main"],
				maindoc["matrix_send_main"], "matrix_send_main");
			checkJsonLoad((TextBox) config_Control.tabControl1.TabPages["matrix"].Controls["matrix_send_backup"],
				maindoc["matrix_send_backup"], "matrix_send_backup");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["matrix"].Controls["send_r"], maindoc["send_r"],
				"send_r");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["matrix"].Controls["send_n"], maindoc["send_n"],
				"send_n");
			checkJsonLoad(config_Control.header_picture_path, maindoc["pictureLogFile"], "pictureLogFile");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["lastFrame"],
				maindoc["HoldLastFrame"],
				"HoldLastFrame");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["autoEnableLogging"],
				maindoc["autoEnableLogging"], "autoEnableLogging");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["masterDmxRange"],
				maindoc["masterDmxRange"], "masterDmxRange");
			checkJsonLoad(
				(ControlsV2._00Generic.BMComboBox) config_Control.tabControl1.TabPages["general"].Controls["firstCloumn"],
				maindoc["firstColumn"], "firstColumn");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["clearTimelineCB"],
				maindoc["clearTimelineCB"], "clearTimelineCB");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["playlistDoubleClick"],
				maindoc["playlistDoubleClick"], "playlistDoubleClick");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["disableExtOsc"],
				maindoc["disableExtOsc"], "disableExtOsc");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["disableExtOscAllowLocal"],
				maindoc["disableExtOscAllowLocal"], "disableExtOscAllowLocal");
			checkJsonLoad((CheckBox) config_Control.tabControl1.TabPages["general"].Controls["zOrder"], maindoc["zOrder"],
				"zOrder");
			checkJsonLoad((ControlsV2._00Generic.BMComboBox) config_Control.tabControl1.TabPages["general"].Controls["systemFps"],
				maindoc["systemFps"], "systemFps");
			checkJsonLoad(
				(CheckBox) config_Control.tabControl1.TabPages["general"].Controls["durationShow"], maindoc["durationShow"],
				"durationShow");
			checkJsonLoad(config_Control.timeZoneNum, maindoc["timezone"], "timezone");
			checkJsonLoad(
				(ControlsV2._00Generic.BMComboBox) config_Control.tabControl1.TabPages["converter"]
					.Controls["converterFormat"],
				maindoc["converterFormat"], "converterFormat");
			checkJsonLoad(
				(NumericUpDown) config_Control.tabControl1.TabPages["converter"].Controls["converterChunks"],
				maindoc["converterChunks"], "converterChunks");
			checkJsonLoad(
				(CheckBox) config_Control.tabControl1.TabPages["converter"].Controls["converterFps"],
				maindoc["converterFpsConversion"],
				"converterFpsConversion");
			checkJsonLoad(config_Control.waitResponse, maindoc["clientResponse"], "clientResponse");
			// External remoting settings are applied only when the file contains them.
			if(maindoc.ContainsKey("externalRemoting"))
			{
				config_Control.loadExternalRemoting((JObject) maindoc["externalRemoting"]);
			}

			// "config" maps entries that each hold "handle", "name" and "fullname". Both the file
			// check and the playlist cells below read them by handle.
			json_filenames = (JObject) maindoc["config"];
			json_playlists = (JObject) maindoc["playlists"];
			treenodes = (JArray) maindoc["treenodes"];
			parentNodes = (JArray) maindoc["parentNodes"];
			treenodesName = (JArray) maindoc["treenodesName"];
			node_folder_array = (JArray) maindoc["node_folder_array"];
			// Index k describes one node across four parallel arrays. parentNodes[k] lists the
			// ancestor names from the direct parent up to the root. The last entry stands for
			// "Project", where the walk already starts, so it is skipped. For example,
			// ["B","A","Project"] resolves Project, then A, then B, and the node goes under B;
			// ["Project"] puts it straight under the root.
			for(var k = 0; k < treenodes.Count; k++)
			{
				var mediaAncestors = (JArray) parentNodes[k];
				var mediaParent = treeView.Nodes["Project"];
				if(mediaAncestors.Count > 1)
				{
					for(var l = mediaAncestors.Count - 2; l >= 0; l--)
					{
						// Parents must already have been added under their names. This works
						// because nodes were saved in an order where a parent comes before its
						// children.
						mediaParent = mediaParent.Nodes[(string) mediaAncestors[l]];
					}
				}

				var nodeKey = (string) treenodes[k];
				var nodeText = (string) treenodesName[k];
				ControlsV2.ProjectTreeview.TreeElement? mediaNode;
				// Any non-empty folder marker makes a folder node; an empty marker makes a plain
				// file node.
				if(node_folder_array[k].ToString() != "")
				{
					mediaNode = new ControlsV2.ProjectTreeview.TreeFolder(nodeKey, nodeText);
				}
				else
				{
					mediaNode = new ControlsV2.ProjectTreeview.TreeFile(nodeKey, nodeText);
				}

				mediaParent.Nodes.Add(mediaNode);
			}

			if(maindoc.ContainsKey("multirotation"))
			{
				json_multirotation = (JObject) maindoc["multirotation"];
			}

			// The multirotation tree reuses the same four fields, loaded from the "_Multi" arrays.
			// The media-tree arrays have already been consumed at this point.
			if(maindoc.ContainsKey("treenodes_Multi"))
			{
				treenodes = (JArray) maindoc["treenodes_Multi"];
				parentNodes = (JArray) maindoc["parentNodes_Multi"];
				treenodesName = (JArray) maindoc["treenodesName_Multi"];
				node_folder_array = (JArray) maindoc["node_folder_array_Multi"];
				for(var j = 0; j < treenodes.Count; j++)
				{
					var multirotationAncestors = (JArray) parentNodes[j];
					var multirotationParent = treeView.Nodes["Multirotation"];
					if(multirotationAncestors.Count > 1)
					{
						for(var i = multirotationAncestors.Count - 2; i >= 0; i--)
						{
							// Once an ancestor is not found, the parent stays null for the rest of
							// the walk, and the node is skipped below.
							if(multirotationParent == null)
							{
								continue;
							}

							multirotationParent = multirotationParent.Nodes[(string) multirotationAncestors[i]];
						}
					}

					if(multirotationParent != null)
					{
						ControlsV2.ProjectTreeview.TreeElement? multirotationNode;
						// Either "folder-Multi" or "folder" counts as a folder here. The tag is
						// always stored as "folder-Multi".
						if(node_folder_array[j].ToString() == "folder-Multi" ||
						   node_folder_array[j].ToString() == "folder")
						{
							multirotationNode = new ControlsV2.ProjectTreeview.TreeFolder();
							multirotationNode.Tag = "folder-Multi";
						}
						else
						{
							multirotationNode = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.multirotation);
							multirotationNode.Tag = "Multirotation";
						}

						// Name is the key that Nodes[...] lookups and Nodes.Find match on, so it
						// must equal the saved handle.
						multirotationNode.Text = (string) treenodesName[j];
						multirotationNode.Name = (string) treenodes[j];
						multirotationParent.Nodes.Add(multirotationNode);
					}
				}
			}

			if(maindoc.ContainsKey("compositions"))
			{
				json_compositions = (JObject) maindoc["compositions"];
			}

			if(maindoc.ContainsKey("treenodes_Comp"))
			{
				treenodes = (JArray) maindoc["treenodes_Comp"];
				parentNodes = (JArray) maindoc["parentNodes_Comp"];
				treenodesName = (JArray) maindoc["treenodesName_Comp"];
				node_folder_array = (JArray) maindoc["node_folder_array_Comp"];
				for(var j = 0; j < treenodes.Count; j++)
				{
					var compositionAncestors = (JArray) parentNodes[j];
					// The same ancestor walk as above, but starting at the Composition root. An
					// ancestor that is not found leaves the node out.
					var compositionParent = treeView.Nodes["Composition"];
					if(compositionAncestors.Count > 1)
					{
						for(var i = compositionAncestors.Count - 2; i >= 0; i--)
						{
							if(compositionParent == null)
							{
								continue;
							}

							compositionParent = compositionParent.Nodes[(string) compositionAncestors[i]];
						}
					}

					if(compositionParent != null)
					{
						ControlsV2.ProjectTreeview.TreeElement? compositionNode;
						// Only the exact marker "folder-Comp" makes a composition folder. Any
						// other value makes a composition item.
						if(node_folder_array[j].ToString() == "folder-Comp")
						{
							compositionNode = new ControlsV2.ProjectTreeview.TreeFolder();
							compositionNode.Tag = "folder-Comp";
						}
						else
						{
							compositionNode = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.composition);
							compositionNode.Tag = "Composition";
						}

						compositionNode.Text = (string) treenodesName[j];
						compositionNode.Name = (string) treenodes[j];
						compositionParent.Nodes.Add(compositionNode);
					}
				}
			}

			if(maindoc.ContainsKey("textcompositions"))
			{
				json_textcompositions = (JObject) maindoc["textcompositions"];
			}

			if(maindoc.ContainsKey("treenodes_TextComp"))
			{
				treenodes = (JArray) maindoc["treenodes_TextComp"];
				parentNodes = (JArray) maindoc["parentNodes_TextComp"];
				treenodesName = (JArray) maindoc["treenodesName_TextComp"];
				node_folder_array = (JArray) maindoc["node_folder_array_TextComp"];
				// The text-composition tree is built only when its node array is present. This
				// walk has no null check, so every saved ancestor name must exist under
				// TextComposition.
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var textCompositionAncestors = (JArray) parentNodes[j];
						var textCompositionParent = treeView.Nodes["TextComposition"];
						if(textCompositionAncestors.Count > 1)
						{
							for(var i = textCompositionAncestors.Count - 2; i >= 0; i--)
							{
								textCompositionParent = textCompositionParent.Nodes[(string) textCompositionAncestors[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? textCompositionNode;
						// Folders are recognised by "folder-TextComp". Items are tagged "Text".
						if(node_folder_array[j].ToString() == "folder-TextComp")
						{
							textCompositionNode = new ControlsV2.ProjectTreeview.TreeFolder();
							textCompositionNode.Tag = "folder-TextComp";
						}
						else
						{
							textCompositionNode = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.textcomposition);
							textCompositionNode.Tag = "Text";
						}

						textCompositionNode.Text = (string) treenodesName[j];
						textCompositionNode.Name = (string) treenodes[j];
						textCompositionParent.Nodes.Add(textCompositionNode);
					}
				}
			}

			if(maindoc.ContainsKey("subcompositions"))
			{
				json_subCompositions = (JObject) maindoc["subcompositions"];
			}

			if(maindoc.ContainsKey("treenodes_SubComp"))
			{
				treenodes = (JArray) maindoc["treenodes_SubComp"];
				parentNodes = (JArray) maindoc["parentNodes_SubComp"];
				treenodesName = (JArray) maindoc["treenodesName_SubComp"];
				node_folder_array = (JArray) maindoc["node_folder_array_SubComp"];
				// The same build as the text compositions, under the SubComposition root, with the
				// marker "folder-SubComp".
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var subCompositionAncestors = (JArray) parentNodes[j];
						var subCompositionParent = treeView.Nodes["SubComposition"];
						if(subCompositionAncestors.Count > 1)
						{
							for(var i = subCompositionAncestors.Count - 2; i >= 0; i--)
							{
								subCompositionParent = subCompositionParent.Nodes[(string) subCompositionAncestors[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? subCompositionNode;
						if(node_folder_array[j].ToString() == "folder-SubComp")
						{
							subCompositionNode = new ControlsV2.ProjectTreeview.TreeFolder();
							subCompositionNode.Tag = "folder-SubComp";
						}
						else
						{
							subCompositionNode = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.subComposition);
							subCompositionNode.Tag = "SubComposition";
						}

						subCompositionNode.Text = (string) treenodesName[j];
						subCompositionNode.Name = (string) treenodes[j];
						subCompositionParent.Nodes.Add(subCompositionNode);
					}
				}
			}

			if(maindoc.ContainsKey("webresource"))
			{
				json_webresource = (JObject) maindoc["webresource"];
			}

			if(maindoc.ContainsKey("treenodes_Web"))
			{
				treenodes = (JArray) maindoc["treenodes_Web"];
				parentNodes = (JArray) maindoc["parentNodes_Web"];
				treenodesName = (JArray) maindoc["treenodesName_Web"];
				node_folder_array = (JArray) maindoc["node_folder_array_Web"];
				// The same build under the Web root, with the marker "folder-Web". Web items are
				// tagged "Web".
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var webAncestors = (JArray) parentNodes[j];
						var webParent = treeView.Nodes["Web"];
						if(webAncestors.Count > 1)
						{
							for(var i = webAncestors.Count - 2; i >= 0; i--)
							{
								webParent = webParent.Nodes[(string) webAncestors[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? webNode;
						if(node_folder_array[j].ToString() == "folder-Web")
						{
							webNode = new ControlsV2.ProjectTreeview.TreeFolder();
							webNode.Tag = "folder-Web";
						}
						else
						{
							webNode = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.web);
							webNode.Tag = "Web";
						}

						webNode.Text = (string) treenodesName[j];
						webNode.Name = (string) treenodes[j];
						webParent.Nodes.Add(webNode);
					}
				}
			}

			json_filenames.Children();
			var missingFiles = new List<string>();
			// For each file entry, Nodes.Find with searchAllChildren true collects every tree node
			// at any depth whose Name equals the entry's handle.
			foreach(var fileProperty in json_filenames.Children().OfType<JProperty>())
			{
				fileProperty.Value["name"].ToString();
				var fileHandle = fileProperty.Value["handle"].ToString();
				var matchingNodes = treeView.Nodes.Find(fileHandle, true);
				if(matchingNodes.Length == 0)
				{
					continue;
				}

				for(var m = 0; m < matchingNodes.Length; m++)
				{
					// Nodes that have any Tag are left alone. That covers every folder and typed
					// item created above, so only untagged nodes get a media icon.
					if(matchingNodes[m].Tag != null)
					{
						continue;
					}

					// The "state" written here ("ok" or "file not found") is what the playlist
					// loop later reads to colour cells red. The check runs once for each matching
					// node, so a missing file matched by two untagged nodes is listed twice.
					if(File.Exists(fileProperty.Value["fullname"].ToString()))
					{
						matchingNodes[m].StateImageKey = "media.png";
						matchingNodes[m].ImageKey = "media.png";
						matchingNodes[m].SelectedImageKey = "media.png";
						json_filenames[fileProperty.Name]["state"] = "ok";
					}
					else
					{
						missingFiles.Add(fileProperty.Value["fullname"].ToString());
						matchingNodes[m].StateImageKey = "media_broken.png";
						matchingNodes[m].ImageKey = "media_broken.png";
						matchingNodes[m].SelectedImageKey = "media_broken.png";
						json_filenames[fileProperty.Name]["state"] = "file not found";
					}
				}
			}

			// With 14 saved events, indices 12 and 13 each append a new control before addBtn is
			// called. When present, event_state is a parallel array of states; otherwise every
			// button gets the state "event".
			for(var n = 0; n < ((JArray) maindoc["events"]).Count; n++)
			{
				if(n == emptyEvents.Count)
				{
					emptyEvents.Add(new ControlsV2.Event.eventEmptyControl());
				}

				if(maindoc.ContainsKey("event_state"))
				{
					emptyEvents[n].addBtn(maindoc["events"][n].ToString(), maindoc["event_state"][n].ToString(), this, n);
				}
				else
				{
					emptyEvents[n].addBtn(maindoc["events"][n].ToString(), "event", this, n);
				}
			}

			var eventBtnControls = eventPanel.Controls;
			var eventControls = emptyEvents.ToArray();
			// All event controls are added to the panel in one batch, after their buttons are set
			// up.
			eventBtnControls.AddRange(eventControls);
			// Playlist keys are sorted with the default string comparer, and the tabs follow that
			// order.
			var playlistKeys = (from playlistProperty in json_playlists.Properties()
				select playlistProperty.Name).ToList();
			playlistKeys.Sort();
			// The lock flag is true only when "lockSlots" exists and is true. The "noSlots"
			// placeholder is removed once at least one slot is restored.
			if(maindoc.ContainsKey("slots"))
			{
				var savedSlots = (JArray) maindoc["slots"];
				var slotsLocked = false;
				if(maindoc.ContainsKey("lockSlots") && (bool) maindoc["lockSlots"])
				{
					slotsLocked = true;
				}

				config_Control.setSlotInformations(savedSlots, slotsLocked);
				if(savedSlots.Count > 0 && centerPanel.Controls["noSlots"] != null)
				{
					centerPanel.Controls["noSlots"].Dispose();
				}
			}

			// initSlots runs whether or not the file had slots. The slot count it leaves behind
			// sizes the device arrays and the playlist columns below.
			config_Control.initSlots();

			checkJsonLoad(config_Control.slotsCont.nativeContent, maindoc["nativeContent"], "nativeContent");

			// The clear runs under lock(overlayList), so any code that also locks on this list
			// never sees it half cleared.
			lock(overlayList)
			{
				overlayList.Clear();
			}

			config_Control.clearOverlay();
			if(maindoc.ContainsKey("overlayer"))
			{
				// Overlays are restored before the custom controls are built, because their
				// commands are rewritten using overlayList.
				var savedOverlays = (JArray) maindoc["overlayer"];
				config_Control.setOverlayInformations(savedOverlays, false);
			}

			textList.Clear();
			config_Control.clearText();
			if(maindoc.ContainsKey("textlayer"))
			{
				var savedTextLayers = (JArray) maindoc["textlayer"];
				// Each entry needs "overlayName", "overlayTag", "position", "size", "opacity" and
				// a four-value "crop" array (left, right, top, bottom). "color", "wrap",
				// "wrapWidth", "pt" and "soft" are optional. Assigning a NumericUpDown value
				// outside its range throws.
				for(var j = 0; j < savedTextLayers.Count; j++)
				{
					var textLayer = (JObject) savedTextLayers[j];
					var textControl = new TextControl();
					textControl.init(this);
					textControl.AllowDrop = true;
					// When the text control is disposed, config_Control.overlayControl_Disposed is
					// called.
					textControl.Disposed += config_Control.overlayControl_Disposed;
					textControl.Name = (string) textLayer["overlayName"];
					textControl.setTag((int) textLayer["overlayTag"]);
					// The position is read twice: once as int[] for the control's own field, and
					// once as double[] for the X and Y boxes.
					textControl.position = textLayer["position"].ToObject<int[]>();
					textControl.posX.Value = (decimal) textLayer["position"].ToObject<double[]>()![0];
					textControl.posY.Value = (decimal) textLayer["position"].ToObject<double[]>()![1];
					textControl.dimensionX.Value = (decimal) textLayer["size"].ToObject<double[]>()![0];
					textControl.dimensionY.Value = (decimal) textLayer["size"].ToObject<double[]>()![1];
					textControl.bmFader1.Value = (int) textLayer["opacity"];
					textControl.cropLeftNum.Value = (decimal) textLayer["crop"].ToObject<double[]>()![0];
					textControl.cropRightNum.Value = (decimal) textLayer["crop"].ToObject<double[]>()![1];
					textControl.cropTopNum.Value = (decimal) textLayer["crop"].ToObject<double[]>()![2];
					textControl.cropBottomNum.Value = (decimal) textLayer["crop"].ToObject<double[]>()![3];
					if(textLayer.ContainsKey("color"))
					{
						textControl.red.Value = (decimal) textLayer["color"].ToObject<int[]>()![0];
						textControl.green.Value = (decimal) textLayer["color"].ToObject<int[]>()![1];
						textControl.blue.Value = (decimal) textLayer["color"].ToObject<int[]>()![2];
					}

					if(textLayer.ContainsKey("wrap"))
					{
						textControl.wrap.Checked = (bool) textLayer["wrap"];
					}

					if(textLayer.ContainsKey("wrapWidth"))
					{
						textControl.wrapWidth.Value = (decimal) textLayer["wrapWidth"];
					}

					if(textLayer.ContainsKey("pt"))
					{
						textControl.pt.Value = (decimal) textLayer["pt"];
					}

					if(textLayer.ContainsKey("soft"))
					{
						textControl.softLeftNum.Value = (decimal) textLayer["soft"].ToObject<double[]>()![0];
						textControl.softRightNum.Value = (decimal) textLayer["soft"].ToObject<double[]>()![1];
						textControl.softTopNum.Value = (decimal) textLayer["soft"].ToObject<double[]>()![2];
						textControl.softBottomNum.Value = (decimal) textLayer["soft"].ToObject<double[]>()![3];
					}

					textList.Add(textControl);
				}

				// initText is called only when the file has text layers. Otherwise the text list
				// stays empty after the clear above.
				config_Control.initText(textList);
			}

			pb_device.Clear();
			// Each slot takes four entries, each overlay one and each text layer four. For
			// example, 3 slots, 2 overlays and 1 text layer give 12+2+4 = 18 entries: pb_device
			// holds 0 to 17, and device_sync_time gets 18 zeros.
			for(var j = 0; j < slotsList.Count() * 4 + overlayList.Count + textList.Count() * 4; j++)
			{
				pb_device.Add(j);
				device_sync_time.Add(0);
			}

			// A tab is stored at index j only when its playlist control and grid are both found.
			// Otherwise that entry stays null.
			var playlistTabs = new TabPage[playlistKeys.Count];
			var showDuration = config_Control.durationShow.Checked;
			var lostEntries = 0;
			var usedLiveInputs = new List<string>();
			for(var j = 0; j < playlistKeys.Count; j++)
			{
				var tabPage = prepareTabPage();
				// The first three characters of the key are dropped for the tab title, so
				// "01_Main" becomes "Main". A key shorter than three characters throws here.
				renameTabPage(ref tabPage, playlistKeys[j].ToString().Remove(0, 3));
				var handleRows = new JArray();
				// "name" holds one row of handles per playlist row, one handle per slot. The
				// optional "files" array holds the matching display texts.
				handleRows = (JArray) maindoc["playlists"]![playlistKeys[j].ToString()]!["name"];
				JArray? displayRows = null;
				if(((JObject) maindoc["playlists"]![playlistKeys[j].ToString()]!).ContainsKey("files"))
				{
					displayRows = (JArray) maindoc["playlists"]![playlistKeys[j].ToString()]!["files"];
				}

				var durations = new JArray();
				var playlistJson = (JObject) maindoc["playlists"]![playlistKeys[j].ToString()]!;
				if(playlistJson != null)
				{
					// The "duration" array decides how many rows the playlist gets.
					durations = (JArray) playlistJson["duration"];
					var playlistControl = tabPage.Controls["playlistControl"] as PlaylistControl;
					if(playlistControl == null)
					{
						debugger_write(null, "PlaylistCont was null on load. This should never happen!");
					}
					else
					{
						var dataGridView = playlistControl.getDgw();
						if(dataGridView == null)
						{
							debugger_write(null, "DGW in Playlistcontrol was null on load. This should never happen!");
						}
						else
						{
							checkJsonLoad(playlistControl.Controls["hour"], playlistJson["hour"], "midiHour");
							checkJsonLoad(playlistControl.Controls["minute"], playlistJson["minute"], "midiMinute");
							checkJsonLoad(playlistControl.Controls["second"], playlistJson["second"], "midiSecond");
							checkJsonLoad(playlistControl.Controls["frame"], playlistJson["frame"], "midiFrame");
							checkJsonLoad(playlistControl.Controls["timecodeActive"], playlistJson["trigger"],
								"midiTrigger");
							checkJsonLoad(playlistControl.Controls["fadeTime"], playlistJson["fadeTime"], "fadeTime");
							checkJsonLoad(playlistControl.Controls["defaultfadeTime"], playlistJson["defaultfadeTime"],
								"defaultfadeTime");
							checkJsonLoad(playlistControl.Controls["holdLastFrameChecked"],
								playlistJson["holdLastFrameChecked"],
								"holdLastFrameChecked");
							checkJsonLoad(playlistControl.Controls["holdLastFrame"], playlistJson["holdLastFrame"],
								"holdLastFrame");
							// The audio file is restored only when its handle still exists in the
							// file entries. The name is shown as text and the handle is kept in
							// Tag.
							if(playlistJson.ContainsKey("audioFile") &&
							   json_filenames[playlistJson["audioFile"]!.ToString()] != null)
							{
								playlistControl.audioFile.Text =
									json_filenames[playlistJson["audioFile"]!.ToString()]!["name"]!
										.ToString();
								playlistControl.audioFile.Tag =
									json_filenames[playlistJson["audioFile"]!.ToString()]!["handle"]!
										.ToString();
							}

							for(var i = 0; i < durations.Count; i++)
							{
								// Column 0 is not a slot column, so slot m goes to column m+1.
								// Each saved handle row must contain at least as many entries as
								// there are slots.
								var rowIndex = dataGridView.Rows.Add();
								var dataGridViewRow = dataGridView.Rows[rowIndex];
								if(dataGridViewRow == null)
								{
									debugger_write(null, "this should never happen!");
								}
								else
								{
									var rowHandles = (JArray) handleRows[i];
									for(var m = 0; m <= slotsList.Count - 1; m++)
									{
										var slotCell = dataGridViewRow.Cells[m + 1];
										var cellHandle = rowHandles[m].ToString();
										var fileEntry = getJsonKey(json_filenames, cellHandle);
										if(displayRows != null)
										{
											var displayText = displayRows[i][m].ToString();
											slotCell.Tag = cellHandle;
											slotCell.Value = displayText;
											// A cell that has display text but no handle has lost
											// its content. It is turned red and counted for the
											// summary at the end.
											if(cellHandle == "" && displayText != "")
											{
												slotCell.Style.BackColor = Color.Red;
												lostEntries++;
											}
											else if(cellHandle.Contains("liveinput|"))
											{
												usedLiveInputs.Add(cellHandle.Replace("liveinput|", ""));
											}
											else if(!json_subCompositions.ContainsKey(cellHandle) &&
											        !json_webresource.ContainsKey(cellHandle) &&
											        rowHandles[m].ToString() != "" &&
											        (fileEntry == null || fileEntry["state"]!.ToString() == "file not found"))
											{
												slotCell.Style.BackColor = Color.Red;
											}
										}
										else
										{
											slotCell.Tag = cellHandle;
											// Without display texts, the cell shows the file
											// entry's name when one exists, and the raw handle
											// otherwise.
											if(cellHandle != "" && fileEntry != null && fileEntry["name"] != null)
											{
												slotCell.Value = fileEntry["name"];
											}
											else
											{
												slotCell.Value = cellHandle;
											}
										}
									}

									// The duration column comes right after the slot columns. With
									// durations shown, 125 seconds becomes 00:02:05; otherwise the
									// raw saved value is placed in the cell.
									if(showDuration)
									{
										var durationCell = dataGridViewRow.Cells[slotsList.Count + 1];
										var seconds = (int) durations[i];
										durationCell.Value = TimeSpan.FromSeconds(seconds);
									}
									else
									{
										dataGridViewRow.Cells[slotsList.Count + 1].Value = durations[i];
									}
								}
							}

							if(playlistJson.ContainsKey("columnWidth"))
							{
								var columnWidths = (JArray) playlistJson["columnWidth"];
								// Widths are applied only to columns that have a saved value.
								// Columns beyond the saved list keep their current width.
								for(var col = 0; col < dataGridView.ColumnCount; col++)
								{
									if(columnWidths.Count <= col)
									{
										continue;
									}

									dataGridView.Columns[col].Width = (int) columnWidths[col];
								}
							}

							checkJsonLoad(playlistControl.Controls["startOffset"], playlistJson["startOffset"],
								"startOffset");
							playlistControl.setFirstRow();
							playlistTabs[j] = tabPage;
						}
					}
				}
			}

			// All tabs are added in one call once they are fully built. The playlist toolstrip and
			// combo entries are then refreshed from them.
			tabControl1.TabPages.AddRange(playlistTabs);
			refreshPlaylistCBEntrys();
			setPlaylistToolstrip();
			tabControl1.Refresh();
			// The count is taken once and index 0 is always disposed, because disposing a control
			// removes it from its parent's Controls and shifts the rest down.
			var matrixControlCount = config_Control.matrixFlow.Controls.Count;
			var disposedCount = 0;
			while(disposedCount < matrixControlCount)
			{
				config_Control.matrixFlow.Controls[0].Dispose();
				disposedCount++;
			}

			if(maindoc.ContainsKey("matrixCommands"))
			{
				var savedMatrixCommands = (JArray) maindoc["matrixCommands"];
				for(var j = 0; j < savedMatrixCommands.Count; j++)
				{
					// Each saved matrix command needs a "name" and a "command".
					var matrixControl = new ControlsV2.Config.Matrix.MatrixControl();
					matrixControl.init(this);
					matrixControl.nameLbl.Text = (string) savedMatrixCommands[j]["name"];
					matrixControl.matrixCommand.Text = (string) savedMatrixCommands[j]["command"];
					matrixControl.setNameBtn();
					config_Control.matrixFlow.Controls.Add(matrixControl);
				}
			}

			config_Control.clearClients();
			if(maindoc.ContainsKey("clients"))
			{
				var savedClients = (JArray) maindoc["clients"];
				// Every client is added first. The failover pass runs only after all clients
				// exist, and it receives each client's index.
				for(var j = 0; j < savedClients.Count(); j++)
				{
					config_Control.addClient((JObject) savedClients[j]);
				}

				for(var j = 0; j < savedClients.Count(); j++)
				{
					config_Control.addClientFailover((JObject) savedClients[j], j);
				}
			}
			else
			{
				// Files without a "clients" list are given two clients, "Main" and "Backup", using
				// the "ip-adress_master" and "ip-adress_backup" keys.
				var fallbackClient = new JObject();
				fallbackClient["nameClient"] = "Main";
				fallbackClient["ipClient"] = maindoc["ip-adress_master"];
				config_Control.addClient(fallbackClient);
				fallbackClient["nameClient"] = "Backup";
				fallbackClient["ipClient"] = maindoc["ip-adress_backup"];
				config_Control.addClient(fallbackClient);
			}

			var client = new UdpClient();
			// An ASCII "BM_Restart" datagram is broadcast to UDP port 8054, and then the connect
			// button is clicked. If broadcastAddress does not parse as an IP address, this throws.
			var broadcastEndPoint = new IPEndPoint(IPAddress.Parse(broadcastAddress), 8054);
			var bytes = Encoding.ASCII.GetBytes("BM_Restart");
			client.Send(bytes, bytes.Length, broadcastEndPoint);
			client.Close();
			client.Dispose();
			connect.PerformClick();
			check_content(treeView.Nodes["Project"]);
			var colorCorrectionGrid = (DataGridView) colorCorrection.Controls["dgw"];
			colorCorrectionGrid.Rows.Clear();
			if(maindoc.ContainsKey("colorCorrection"))
			{
				// Every element of a saved row except the last fills a cell, and the last element
				// goes into the Tag of cell 0. Cell 0 takes a string; the later cells take ints
				// and fall back to 128. For example, ["Main",100,120,"bad","x"] gives Main, 100,
				// 120, 128, with Tag "x".
				var correctionRows = (JArray) maindoc["colorCorrection"];
				for(var j = 0; j < correctionRows.Count(); j++)
				{
					var correctionRow = (JArray) correctionRows[j];
					var correctionRowIndex = colorCorrectionGrid.Rows.Add();
					for(var i = 0; i < correctionRow.Count() - 1; i++)
					{
						if(i > 0)
						{
							try
							{
								colorCorrectionGrid.Rows[correctionRowIndex].Cells[i].Value = (int) correctionRow[i];
								continue;
							}
							catch(Exception ex)
							{
								debugger_write(ex, "Can't import Color Correction. Please Control values.");
								colorCorrectionGrid.Rows[correctionRowIndex].Cells[i].Value = 128;
								continue;
							}
						}

						colorCorrectionGrid.Rows[correctionRowIndex].Cells[i].Value = (string) correctionRow[i];
					}

					colorCorrectionGrid.Rows[correctionRowIndex].Cells[0].Tag = (string) correctionRow[correctionRow.Count() - 1];
				}
			}

			if(maindoc.ContainsKey("midiconfig"))
			{
				config_Control.setConfig((JObject) maindoc["midiconfig"]);
			}

			if(maindoc.ContainsKey("customControl"))
			{
				var savedCustomControls = (JArray) maindoc["customControl"];
				for(var j = 0; j < savedCustomControls.Count; j++)
				{
					var controlEntry = (JObject) savedCustomControls[j];
					// For each overlay, the tag at index k in the command is replaced with the
					// name at index k, overlay by overlay. This depends on overlayList being
					// loaded earlier.
					if(controlEntry.ContainsKey("command"))
					{
						var command = (string) controlEntry["command"];
						for(var m = 0; m < overlayList.Count; m++)
						{
							var overlayWithTag = overlayList[m].getOverlayWithTag();
							var overlayWithName = overlayList[m].getOverlayWithName();
							for(var k = 0; k < overlayWithTag.Length; k++)
							{
								command = command.Replace(overlayWithTag[k], overlayWithName[k]);
							}
						}

						controlEntry["command"] = command;
					}

					string? controlType;
					// Only "label", "fader", "numeric" and "btn" create controls. Entries with any
					// other type, or with no "control" key, add nothing.
					if((controlType = (string) controlEntry["control"]) != null)
					{
						if(controlType == "label")
						{
							var label = new Label();
							label.Tag = (string) controlEntry["command"];
							label.Location = new Point((int) controlEntry["xPos"], (int) controlEntry["yPos"]);
							label.ForeColor = Color.FromArgb(43, 182, 115);
							label.BackColor = Color.Transparent;
							label.AutoSize = true;
							label.ContextMenuStrip = customControlItem;
							label.MouseEnter += CustomControl_MouseEnter;
							label.MouseDown += CustomControl_MouseDown;
							label.MouseUp += CustomControl_MouseUp;
							label.MouseMove += CustomControlMove_MouseMove;
							customControlPanel.Controls.Add(label);
							continue;
						}

						if(controlType == "fader")
						{
							var bmfader = new ControlsV2._00Generic.BMFader();
							bmfader.Tag = (string) controlEntry["command"];
							bmfader.Location = new Point((int) controlEntry["xPos"], (int) controlEntry["yPos"]);
							bmfader.ContextMenuStrip = customControlItem;
							bmfader.BackColor = Color.FromArgb(54, 64, 64);
							bmfader.ValueChanged += CustomControl_ValueChanged;
							bmfader.MouseEnter += CustomControl_MouseEnter;
							bmfader.MouseDown += CustomControl_MouseDown;
							bmfader.MouseUp += CustomControl_MouseUp;
							bmfader.MouseMove += CustomControlMove_MouseMove;
							// Minimum and Maximum are set before Value, so the saved value is
							// checked against the saved range rather than the defaults.
							bmfader.Minimum = (int) controlEntry["min"];
							bmfader.Maximum = (int) controlEntry["max"];
							bmfader.Width = (int) controlEntry["width"];
							bmfader.Height = (int) controlEntry["height"];
							bmfader.Value = (int) controlEntry["value"];
							// An entry without a "name" gets an empty Name.
							if(controlEntry.ContainsKey("name"))
							{
								bmfader.Name = (string) controlEntry["name"];
							}
							else
							{
								bmfader.Name = "";
							}

							customControlPanel.Controls.Add(bmfader);
							continue;
						}

						if(controlType == "numeric")
						{
							var bmnumericUpDown = new ControlsV2._00Generic.BMNumericUpDown();
							bmnumericUpDown.Tag = (string) controlEntry["command"];
							bmnumericUpDown.Location = new Point((int) controlEntry["xPos"], (int) controlEntry["yPos"]);
							bmnumericUpDown.ContextMenuStrip = customControlItem;
							bmnumericUpDown.BackColor = Color.FromArgb(54, 64, 64);
							bmnumericUpDown.ValueChanged += CustomControl_ValueChanged;
							bmnumericUpDown.MouseEnter += CustomControl_MouseEnter;
							bmnumericUpDown.MouseDown += CustomControl_MouseDown;
							bmnumericUpDown.MouseUp += CustomControl_MouseUp;
							bmnumericUpDown.MouseMove += CustomControlMove_MouseMove;
							bmnumericUpDown.ForeColor = Color.FromArgb(43, 182, 115);
							bmnumericUpDown.BackColor = Color.FromArgb(24, 34, 34);
							bmnumericUpDown.BorderColor = Color.FromArgb(43, 182, 115);
							bmnumericUpDown.BorderWidth = 1f;
							// As with the fader, the range is set before the value. Numeric boxes
							// always get a fixed width of 50.
							bmnumericUpDown.Minimum = (int) controlEntry["min"];
							bmnumericUpDown.Maximum = (int) controlEntry["max"];
							bmnumericUpDown.Value = (int) controlEntry["value"];
							bmnumericUpDown.Width = 50;
							if(controlEntry.ContainsKey("name"))
							{
								bmnumericUpDown.Name = (string) controlEntry["name"];
							}
							else
							{
								bmnumericUpDown.Name = "";
							}

							customControlPanel.Controls.Add(bmnumericUpDown);
							continue;
						}

						if(controlType == "btn")
						{
							var bmbutton = new ControlsV2._00Generic.BMButton();
							bmbutton.Tag = (string) controlEntry["command"];
							bmbutton.Location = new Point((int) controlEntry["xPos"], (int) controlEntry["yPos"]);
							bmbutton.ContextMenuStrip = customControlItem;
							bmbutton.MouseEnter += CustomControl_MouseEnter;
							bmbutton.MouseDown += CustomControl_MouseDown;
							bmbutton.MouseUp += CustomControl_MouseUp;
							bmbutton.MouseMove += CustomControlMove_MouseMove;
							// Buttons take their size from the saved width and height, and their
							// caption from "text".
							bmbutton.Size = new Size((int) controlEntry["width"], (int) controlEntry["height"]);
							bmbutton.ForeColor = Color.FromArgb(43, 182, 115);
							bmbutton.BackColor = Color.FromArgb(24, 34, 34);
							bmbutton.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.MouseDownBackColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.MouseOverBackColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.BorderSize = 1;
							bmbutton.FlatStyle = FlatStyle.Flat;
							bmbutton.Text = (string) controlEntry["text"];
							bmbutton.MouseLeave += CustomControl_MouseLeave;
							bmbutton.Click += CustomControl_Click;
							if(controlEntry.ContainsKey("name"))
							{
								bmbutton.Name = (string) controlEntry["name"];
							}
							else
							{
								bmbutton.Name = "";
							}

							customControlPanel.Controls.Add(bmbutton);
						}
					}
				}

				customControlPanel.Refresh();
			}

			// The first two variable rows, which save skips, are kept. The count excludes the
			// grid's final row. Removing at index 2 repeatedly deletes every later user row.
			var variableRowCount = config_Control.dgw_variable.Rows.Count - 1;
			// With 6 grid rows, variableRowCount is 5, so RemoveAt(2) runs three times, leaving
			// rows 0, 1 and the final row.
			var removedRows = 2;
			while(removedRows < variableRowCount)
			{
				config_Control.dgw_variable.Rows.RemoveAt(2);
				removedRows++;
			}

			// Only the names of the rows kept above block a saved variable. Names added from the
			// file are not put into this list.
			var existingVariables = new List<string>();
			for(var j = 0; j < config_Control.dgw_variable.RowCount; j++)
			{
				var value = config_Control.dgw_variable.Rows[j].Cells[0].Value;
				if(value != null)
				{
					existingVariables.Add(value.ToString());
				}
			}

			if(maindoc.ContainsKey("userVariable"))
			{
				var savedVariables = (JArray) maindoc["userVariable"];
				for(var j = 0; j < savedVariables.Count; j++)
				{
					var name = savedVariables[j]["variable"].ToString();
					if(existingVariables.Find(existingName => existingName.Equals(name)) == null)
					{
						var variableRowIndex = config_Control.dgw_variable.Rows.Add();
						config_Control.dgw_variable.Rows[variableRowIndex].Cells[0].Value = name;
						config_Control.dgw_variable.Rows[variableRowIndex].Cells[1].Value = savedVariables[j]["value"].ToString();
					}
				}
			}

			// Values 0, 1 and 2 select disabled, broadcast or IP mode. Any other value leaves the
			// radio buttons unchanged. "backupModeSenderIPAdress" must be present whenever this
			// key is.
			if(maindoc.ContainsKey("backupModeSender"))
			{
				if((int) maindoc["backupModeSender"] == 0)
				{
					config_Control.backupSenderDisable.Checked = true;
				}
				else if((int) maindoc["backupModeSender"] == 1)
				{
					config_Control.backupSenderBroadcast.Checked = true;
				}
				else if((int) maindoc["backupModeSender"] == 2)
				{
					config_Control.backupSenderIP.Checked = true;
				}

				config_Control.backupSenderIPAdress.Text = maindoc["backupModeSenderIPAdress"].ToString();
			}

			if(maindoc.ContainsKey("crossfade"))
			{
				// false selects cross2 and true selects cross1.
				if(!(bool) maindoc["crossfade"]) config_Control.cross2.Checked = true; else config_Control.cross1.Checked = true;
			}

			if(maindoc.ContainsKey("infoResolution"))
			{
				config_Control.infoResolution.Checked = (bool) maindoc["infoResolution"];
			}

			if(maindoc.ContainsKey("lockSlots"))
			{
				// The lock is applied after the slots have been built by initSlots.
				config_Control.setLockSlots((bool) maindoc["lockSlots"]);
			}

			var schedulerControl = config_Control.getSchedulerControl();
			if(schedulerControl != null)
			{
				// The list is taken first, because disposing changes Controls during the loop.
				foreach(var scheduleControl in schedulerControl.Controls.OfType<ControlsV2.Config.Schedule.schedule_control>().ToList())
				{
					scheduleControl.Dispose();
				}

				if(maindoc.ContainsKey("schedule"))
				{
					var savedSchedules = (JArray) maindoc["schedule"];
					for(var j = 0; j < savedSchedules.Count(); j++)
					{
						// Each entry needs "year", "month", "day", "hour", "minute", "active" and
						// "code". Seconds are always set to zero.
						var scheduleEntry = (JObject) savedSchedules[j];
						var newScheduleControl = new ControlsV2.Config.Schedule.schedule_control();
						newScheduleControl.init(this);
						// Building this DateTime throws on an invalid saved date.
						newScheduleControl.dateTimePicker1.Value = new DateTime((int) scheduleEntry["year"],
							(int) scheduleEntry["month"],
							(int) scheduleEntry["day"],
							(int) scheduleEntry["hour"],
							(int) scheduleEntry["minute"],
							0);
						newScheduleControl.active.Checked = (bool) scheduleEntry["active"];
						newScheduleControl.code.Text = (string) scheduleEntry["code"];
						schedulerControl.Controls.Add(newScheduleControl);
					}
				}
			}

			// Only multirotation entries that have "files", "handle", "width" and "height" are
			// rebuilt. Any other entry is skipped without a message.
			foreach(var multirotationEntry in json_multirotation.Children().OfType<JProperty>().Where(candidate =>
				         candidate.Value["files"] != null && candidate.Value["handle"] != null &&
				         candidate.Value["width"] != null && candidate.Value["height"] != null))
			{
				createMulti((JArray) multirotationEntry.Value["files"],
					(string) multirotationEntry.Value["handle"],
					(int) multirotationEntry.Value["width"],
					(int) multirotationEntry.Value["height"]);
			}

			// The summary shows the count of lost playlist entries and the count of missing files,
			// followed by the missing paths joined with ", ". It is both logged and shown in a
			// message box.
			if(lostEntries > 0 || missingFiles.Count > 0)
			{
				var missingMessage = "Load File. Missing Files: " + Environment.NewLine;
				if(lostEntries > 0)
				{
					missingMessage = missingMessage + lostEntries + " Playlistentrys Not Found" + Environment.NewLine;
				}

				if(missingFiles.Count > 0)
				{
					missingMessage = missingMessage + missingFiles.Count + " Contentfiles Not Found" + Environment.NewLine;
					string missingList = string.Join(", ", missingFiles.ToArray());
					missingMessage += missingList;
				}

				write_gui_info(missingMessage);
				MessageBox.Show(missingMessage, "Attention!");
			}

			write_gui_info("Load OK.");
			// The flag is cleared and the title shows the loaded path only after every step has
			// completed.
			player1.loadShow = false;
			Text = m_headerText + " - " + filename;
		}
	}
}
