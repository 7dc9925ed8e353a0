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
		/// Rebuilds the whole show state from one project JSON file. The UI is cleared first, then
		/// settings, trees, media state, events, slots, overlays, text layers, playlists, matrix
		/// commands, clients, colour correction, custom controls, variables and schedules are
		/// loaded in that order. player1.loadShow stays true for the whole run and is reset only at
		/// the end, so an exception part way through leaves it set.
		/// </summary>
		private void loadFile(string filename)
		{
			player1.loadShow = true;
			setOpenRecent(filename);
			var treeView = treeControl.treeView1;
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
			var emptyEvents = new List<ControlsV2.Event.eventEmptyControl>();
			for(var j = 0; j < 12; j++)
			{
				emptyEvents.Add(new ControlsV2.Event.eventEmptyControl());
			}

			var projectRoot = new ControlsV2.ProjectTreeview.TreeRoot();
			projectRoot.Name = "Project";
			var fileInformation1 = new FileInfo(filename);
			save_project = fileInformation1.FullName;
			projectRoot.Text = fileInformation1.Extension.Length > 0 ? fileInformation1.Name.Replace(fileInformation1.Extension, "") : fileInformation1.Name;
			projectRoot.ToolTipText = fileInformation1.FullName;
			projectRoot.Tag = "folder";
			treeView.Nodes.Add(projectRoot);
			treeView.SelectedNode = treeView.Nodes[0];
			addRootNode(treeView, "Composition", "Composition");
			addRootNode(treeView, "input", "Liveinput");
			addRootNode(treeView, "TextComposition", "Text Composition");
			addRootNode(treeView, "Multirotation", "Multirotation").ContextMenuStrip =
				treeControl.treeview_menustrip_multirotation;
			addRootNode(treeView, "SubComposition", "Sub Composition");
			addRootNode(treeView, "Web", "Web");
			project_path = fileInformation1.DirectoryName;
			json_filenames = new JObject();
			json_compositions = new JObject();
			json_textcompositions = new JObject();
			json_liveinputs = new JObject();
			json_multirotation = new JObject();
			json_subCompositions = new JObject();
			json_webresource = new JObject();
			pb_device = new JArray();
			device_sync_time = new JArray();
			var maindoc = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(filename));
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
			if(maindoc.ContainsKey("externalRemoting"))
			{
				config_Control.loadExternalRemoting((JObject) maindoc["externalRemoting"]);
			}

			json_filenames = (JObject) maindoc["config"];
			json_playlists = (JObject) maindoc["playlists"];
			treenodes = (JArray) maindoc["treenodes"];
			parentNodes = (JArray) maindoc["parentNodes"];
			treenodesName = (JArray) maindoc["treenodesName"];
			node_folder_array = (JArray) maindoc["node_folder_array"];
			for(var k = 0; k < treenodes.Count; k++)
			{
				// parentNodes[k] lists the ancestors from the innermost parent out to the project
				// root. The last entry is the root itself, so the walk starts at Count - 2 and
				// steps down toward the direct parent. For example, ["Sub","Media","Project"]
				// resolves Project -> Media -> Sub.
				var jarray1 = (JArray) parentNodes[k];
				var treeNode = treeView.Nodes["Project"];
				if(jarray1.Count > 1)
				{
					for(var l = jarray1.Count - 2; l >= 0; l--)
					{
						// A parent name that is not found gives null here, and the Add below then
						// throws. Parents must therefore appear in treenodes before their
						// children.
						treeNode = treeNode.Nodes[(string) jarray1[l]];
					}
				}

				var key = (string) treenodes[k];
				var text = (string) treenodesName[k];
				ControlsV2.ProjectTreeview.TreeElement? treeElement;
				// Any non-empty folder marker makes the entry a folder in the media tree. The
				// other trees below compare against exact marker strings instead.
				if(node_folder_array[k].ToString() != "")
				{
					treeElement = new ControlsV2.ProjectTreeview.TreeFolder(key, text);
				}
				else
				{
					treeElement = new ControlsV2.ProjectTreeview.TreeFile(key, text);
				}

				treeNode.Nodes.Add(treeElement);
			}

			if(maindoc.ContainsKey("multirotation"))
			{
				json_multirotation = (JObject) maindoc["multirotation"];
			}

			if(maindoc.ContainsKey("treenodes_Multi"))
			{
				treenodes = (JArray) maindoc["treenodes_Multi"];
				parentNodes = (JArray) maindoc["parentNodes_Multi"];
				treenodesName = (JArray) maindoc["treenodesName_Multi"];
				node_folder_array = (JArray) maindoc["node_folder_array_Multi"];
				for(var j = 0; j < treenodes.Count; j++)
				{
					var jarray2 = (JArray) parentNodes[j];
					var treeNode2 = treeView.Nodes["Multirotation"];
					if(jarray2.Count > 1)
					{
						for(var i = jarray2.Count - 2; i >= 0; i--)
						{
							// Once a lookup misses, the remaining levels are skipped and the entry
							// is dropped by the null check below. The media tree does not do this.
							if(treeNode2 == null)
							{
								continue;
							}

							treeNode2 = treeNode2.Nodes[(string) jarray2[i]];
						}
					}

					if(treeNode2 != null)
					{
						ControlsV2.ProjectTreeview.TreeElement? treeElement2;
						// Both the plain "folder" marker and "folder-Multi" count as folders here.
						// Either one is stored back as "folder-Multi".
						if(node_folder_array[j].ToString() == "folder-Multi" ||
						   node_folder_array[j].ToString() == "folder")
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFolder();
							treeElement2.Tag = "folder-Multi";
						}
						else
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.multirotation);
							treeElement2.Tag = "Multirotation";
						}

						treeElement2.Text = (string) treenodesName[j];
						treeElement2.Name = (string) treenodes[j];
						treeNode2.Nodes.Add(treeElement2);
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
					var jarray3 = (JArray) parentNodes[j];
					var treeNode3 = treeView.Nodes["Composition"];
					if(jarray3.Count > 1)
					{
						for(var i = jarray3.Count - 2; i >= 0; i--)
						{
							if(treeNode3 == null)
							{
								continue;
							}

							treeNode3 = treeNode3.Nodes[(string) jarray3[i]];
						}
					}

					if(treeNode3 != null)
					{
						ControlsV2.ProjectTreeview.TreeElement? treeElement2;
						if(node_folder_array[j].ToString() == "folder-Comp")
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFolder();
							treeElement2.Tag = "folder-Comp";
						}
						else
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.composition);
							treeElement2.Tag = "Composition";
						}

						treeElement2.Text = (string) treenodesName[j];
						treeElement2.Name = (string) treenodes[j];
						treeNode3.Nodes.Add(treeElement2);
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
				// Only the text, sub-composition and web trees check for a missing array. They do
				// not guard a missing parent the way the multirotation and composition trees do.
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var jarray4 = (JArray) parentNodes[j];
						var treeNode4 = treeView.Nodes["TextComposition"];
						if(jarray4.Count > 1)
						{
							for(var i = jarray4.Count - 2; i >= 0; i--)
							{
								treeNode4 = treeNode4.Nodes[(string) jarray4[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? treeElement2;
						if(node_folder_array[j].ToString() == "folder-TextComp")
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFolder();
							treeElement2.Tag = "folder-TextComp";
						}
						else
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.textcomposition);
							treeElement2.Tag = "Text";
						}

						treeElement2.Text = (string) treenodesName[j];
						treeElement2.Name = (string) treenodes[j];
						treeNode4.Nodes.Add(treeElement2);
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
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var jarray5 = (JArray) parentNodes[j];
						var treeNode5 = treeView.Nodes["SubComposition"];
						if(jarray5.Count > 1)
						{
							for(var i = jarray5.Count - 2; i >= 0; i--)
							{
								treeNode5 = treeNode5.Nodes[(string) jarray5[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? treeElement2;
						if(node_folder_array[j].ToString() == "folder-SubComp")
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFolder();
							treeElement2.Tag = "folder-SubComp";
						}
						else
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.subComposition);
							treeElement2.Tag = "SubComposition";
						}

						treeElement2.Text = (string) treenodesName[j];
						treeElement2.Name = (string) treenodes[j];
						treeNode5.Nodes.Add(treeElement2);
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
				if(treenodes != null)
				{
					for(var j = 0; j < treenodes.Count; j++)
					{
						var jarray6 = (JArray) parentNodes[j];
						var treeNode6 = treeView.Nodes["Web"];
						if(jarray6.Count > 1)
						{
							for(var i = jarray6.Count - 2; i >= 0; i--)
							{
								treeNode6 = treeNode6.Nodes[(string) jarray6[i]];
							}
						}

						node_folder_array[j].ToString();
						ControlsV2.ProjectTreeview.TreeElement? treeElement2;
						if(node_folder_array[j].ToString() == "folder-Web")
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFolder();
							treeElement2.Tag = "folder-Web";
						}
						else
						{
							treeElement2 = new ControlsV2.ProjectTreeview.TreeFile(
								ControlsV2.ProjectTreeview.bmTreeTypes.web);
							treeElement2.Tag = "Web";
						}

						treeElement2.Text = (string) treenodesName[j];
						treeElement2.Name = (string) treenodes[j];
						treeNode6.Nodes.Add(treeElement2);
					}
				}
			}

			json_filenames.Children();
			var list1 = new List<string>();
			foreach(var jproperty in json_filenames.Children().OfType<JProperty>())
			{
				jproperty.Value["name"].ToString();
				var key2 = jproperty.Value["handle"].ToString();
				// The handle is searched across the whole tree, including children. The same
				// handle can match nodes in several branches.
				var treeNodeArray = treeView.Nodes.Find(key2, true);
				if(treeNodeArray.Length == 0)
				{
					continue;
				}

				for(var m = 0; m < treeNodeArray.Length; m++)
				{
					// Only nodes with no Tag are treated as media files. Folders and typed entries
					// always get a Tag above, so they are skipped.
					if(treeNodeArray[m].Tag != null)
					{
						continue;
					}

					// The existence check writes a "state" back into json_filenames. The playlist
					// loop further down reads that state to mark missing cells red.
					if(File.Exists(jproperty.Value["fullname"].ToString()))
					{
						treeNodeArray[m].StateImageKey = "media.png";
						treeNodeArray[m].ImageKey = "media.png";
						treeNodeArray[m].SelectedImageKey = "media.png";
						json_filenames[jproperty.Name]["state"] = "ok";
					}
					else
					{
						// A file name is added once for each tree node that refers to it. The
						// missing-file count can therefore be higher than the number of distinct
						// files.
						list1.Add(jproperty.Value["fullname"].ToString());
						treeNodeArray[m].StateImageKey = "media_broken.png";
						treeNodeArray[m].ImageKey = "media_broken.png";
						treeNodeArray[m].SelectedImageKey = "media_broken.png";
						json_filenames[jproperty.Name]["state"] = "file not found";
					}
				}
			}

			// Twelve empty event slots exist before this loop. More are added one at a time when
			// the saved event list is longer than twelve.
			for(var n = 0; n < ((JArray) maindoc["events"]).Count; n++)
			{
				if(n == emptyEvents.Count)
				{
					emptyEvents.Add(new ControlsV2.Event.eventEmptyControl());
				}

				if(maindoc.ContainsKey("event_state"))
				{
					// When "event_state" is present, it must have at least as many entries as
					// "events".
					emptyEvents[n].addBtn(maindoc["events"][n].ToString(), maindoc["event_state"][n].ToString(), this, n);
				}
				else
				{
					emptyEvents[n].addBtn(maindoc["events"][n].ToString(), "event", this, n);
				}
			}

			var eventBtnControls = eventPanel.Controls;
			var controls1 = emptyEvents.ToArray();
			eventBtnControls.AddRange(controls1);
			// Playlists are sorted by key name, which sets the tab order. Each key carries a
			// three-character prefix that is stripped from the tab title below.
			var list2 = (from p in json_playlists.Properties()
				select p.Name).ToList();
			list2.Sort();
			if(maindoc.ContainsKey("slots"))
			{
				var jarray7 = (JArray) maindoc["slots"];
				var flag = false;
				// The "lockSlots" flag is passed to setSlotInformations here. It is applied again
				// through setLockSlots near the end of the load.
				if(maindoc.ContainsKey("lockSlots") && (bool) maindoc["lockSlots"])
				{
					flag = true;
				}

				config_Control.setSlotInformations(jarray7, flag);
				if(jarray7.Count > 0 && centerPanel.Controls["noSlots"] != null)
				{
					// The "noSlots" placeholder is removed only when at least one slot was loaded.
					centerPanel.Controls["noSlots"].Dispose();
				}
			}

			// initSlots must run before the playlist grids are filled, because slotsList.Count
			// sets the number of cells read per row.
			config_Control.initSlots();

			checkJsonLoad(config_Control.slotsCont.nativeContent, maindoc["nativeContent"], "nativeContent");

			// overlayList is locked while it is cleared, since other code may lock the same list
			// while it is in use.
			lock(overlayList)
			{
				overlayList.Clear();
			}

			config_Control.clearOverlay();
			if(maindoc.ContainsKey("overlayer"))
			{
				var jarray8 = (JArray) maindoc["overlayer"];
				config_Control.setOverlayInformations(jarray8, false);
			}

			textList.Clear();
			config_Control.clearText();
			if(maindoc.ContainsKey("textlayer"))
			{
				var jarray9 = (JArray) maindoc["textlayer"];
				for(var j = 0; j < jarray9.Count; j++)
				{
					var jobject3 = (JObject) jarray9[j];
					var textControl = new TextControl();
					textControl.init(this);
					textControl.AllowDrop = true;
					textControl.Disposed += config_Control.overlayControl_Disposed;
					textControl.Name = (string) jobject3["overlayName"];
					textControl.setTag((int) jobject3["overlayTag"]);
					// position is read both as ints and as doubles. The fractional parts are kept
					// only in the numeric fields.
					textControl.position = jobject3["position"].ToObject<int[]>();
					textControl.posX.Value = (decimal) jobject3["position"].ToObject<double[]>()![0];
					textControl.posY.Value = (decimal) jobject3["position"].ToObject<double[]>()![1];
					textControl.dimensionX.Value = (decimal) jobject3["size"].ToObject<double[]>()![0];
					textControl.dimensionY.Value = (decimal) jobject3["size"].ToObject<double[]>()![1];
					textControl.bmFader1.Value = (int) jobject3["opacity"];
					textControl.cropLeftNum.Value = (decimal) jobject3["crop"].ToObject<double[]>()![0];
					textControl.cropRightNum.Value = (decimal) jobject3["crop"].ToObject<double[]>()![1];
					textControl.cropTopNum.Value = (decimal) jobject3["crop"].ToObject<double[]>()![2];
					textControl.cropBottomNum.Value = (decimal) jobject3["crop"].ToObject<double[]>()![3];
					if(jobject3.ContainsKey("color"))
					{
						textControl.red.Value = (decimal) jobject3["color"].ToObject<int[]>()![0];
						textControl.green.Value = (decimal) jobject3["color"].ToObject<int[]>()![1];
						textControl.blue.Value = (decimal) jobject3["color"].ToObject<int[]>()![2];
					}

					if(jobject3.ContainsKey("wrap"))
					{
						textControl.wrap.Checked = (bool) jobject3["wrap"];
					}

					if(jobject3.ContainsKey("wrapWidth"))
					{
						textControl.wrapWidth.Value = (decimal) jobject3["wrapWidth"];
					}

					if(jobject3.ContainsKey("pt"))
					{
						textControl.pt.Value = (decimal) jobject3["pt"];
					}

					if(jobject3.ContainsKey("soft"))
					{
						textControl.softLeftNum.Value = (decimal) jobject3["soft"].ToObject<double[]>()![0];
						textControl.softRightNum.Value = (decimal) jobject3["soft"].ToObject<double[]>()![1];
						textControl.softTopNum.Value = (decimal) jobject3["soft"].ToObject<double[]>()![2];
						textControl.softBottomNum.Value = (decimal) jobject3["soft"].ToObject<double[]>()![3];
					}

					textList.Add(textControl);
				}

				config_Control.initText(textList);
			}

			pb_device.Clear();
			// One pb_device entry is made for each of these: four per slot, one per overlay, and
			// four per text layer. For example, 2 slots, 3 overlays and 1 text layer give 8 + 3 +
			// 4 = 15 entries. device_sync_time grows alongside without being cleared.
			for(var j = 0; j < slotsList.Count() * 4 + overlayList.Count + textList.Count() * 4; j++)
			{
				pb_device.Add(j);
				device_sync_time.Add(0);
			}

			// A tab whose playlist control or grid is missing leaves a null in this array.
			var array1 = new TabPage[list2.Count];
			var flag2 = config_Control.durationShow.Checked;
			var num1 = 0;
			var list3 = new List<string>();
			for(var j = 0; j < list2.Count; j++)
			{
				var tabPage = prepareTabPage();
				renameTabPage(ref tabPage, list2[j].ToString().Remove(0, 3));
				var jarray10 = new JArray();
				// In the "name" array, each row has one handle per slot. "files" uses the same
				// shape and holds the display texts.
				jarray10 = (JArray) maindoc["playlists"]![list2[j].ToString()]!["name"];
				JArray? jarray11 = null;
				if(((JObject) maindoc["playlists"]![list2[j].ToString()]!).ContainsKey("files"))
				{
					jarray11 = (JArray) maindoc["playlists"]![list2[j].ToString()]!["files"];
				}

				var jarray12 = new JArray();
				var jobject14 = (JObject) maindoc["playlists"]![list2[j].ToString()]!;
				if(jobject14 != null)
				{
					jarray12 = (JArray) jobject14["duration"];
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
							checkJsonLoad(playlistControl.Controls["hour"], jobject14["hour"], "midiHour");
							checkJsonLoad(playlistControl.Controls["minute"], jobject14["minute"], "midiMinute");
							checkJsonLoad(playlistControl.Controls["second"], jobject14["second"], "midiSecond");
							checkJsonLoad(playlistControl.Controls["frame"], jobject14["frame"], "midiFrame");
							checkJsonLoad(playlistControl.Controls["timecodeActive"], jobject14["trigger"],
								"midiTrigger");
							checkJsonLoad(playlistControl.Controls["fadeTime"], jobject14["fadeTime"], "fadeTime");
							checkJsonLoad(playlistControl.Controls["defaultfadeTime"], jobject14["defaultfadeTime"],
								"defaultfadeTime");
							checkJsonLoad(playlistControl.Controls["holdLastFrameChecked"],
								jobject14["holdLastFrameChecked"],
								"holdLastFrameChecked");
							checkJsonLoad(playlistControl.Controls["holdLastFrame"], jobject14["holdLastFrame"],
								"holdLastFrame");
							if(jobject14.ContainsKey("audioFile") &&
							   json_filenames[jobject14["audioFile"]!.ToString()] != null)
							{
								playlistControl.audioFile.Text =
									json_filenames[jobject14["audioFile"]!.ToString()]!["name"]!
										.ToString();
								playlistControl.audioFile.Tag =
									json_filenames[jobject14["audioFile"]!.ToString()]!["handle"]!
										.ToString();
							}

							// The row count comes from "duration". The "name" array and "files"
							// array must both have at least that many rows, and each row at least
							// slotsList.Count entries.
							for(var i = 0; i < jarray12.Count; i++)
							{
								var index1 = dataGridView.Rows.Add();
								var dataGridViewRow = dataGridView.Rows[index1];
								if(dataGridViewRow == null)
								{
									debugger_write(null, "this should never happen!");
								}
								else
								{
									var jarray13 = (JArray) jarray10[i];
									for(var m = 0; m <= slotsList.Count - 1; m++)
									{
										// Cell 0 is not used for slot content. Slot m is in column
										// m + 1, and the duration is in column slotsList.Count +
										// 1.
										var dataGridViewCell = dataGridViewRow.Cells[m + 1];
										var array2 = jarray13[m].ToString();
										var jobject15 = getJsonKey(json_filenames, array2);
										if(jarray11 != null)
										{
											var array3 = jarray11[i][m].ToString();
											dataGridViewCell.Tag = array2;
											dataGridViewCell.Value = array3;
											// An empty handle with a non-empty display text means
											// the content was lost. Only this case is added to the
											// "Playlistentrys Not Found" count.
											if(array2 == "" && array3 != "")
											{
												dataGridViewCell.Style.BackColor = Color.Red;
												num1++;
											}
											else if(array2.Contains("liveinput|"))
											{
												list3.Add(array2.Replace("liveinput|", ""));
											}
											else if(!json_subCompositions.ContainsKey(array2) &&
											        !json_webresource.ContainsKey(array2) &&
											        jarray13[m].ToString() != "" &&
											        (jobject15 == null || jobject15["state"]!.ToString() == "file not found"))
											{
												dataGridViewCell.Style.BackColor = Color.Red;
											}
										}
										else
										{
											dataGridViewCell.Tag = array2;
											if(array2 != "" && jobject15 != null && jobject15["name"] != null)
											{
												dataGridViewCell.Value = jobject15["name"];
											}
											else
											{
												dataGridViewCell.Value = array2;
											}
										}
									}

									if(flag2)
									{
										var dataGridViewCell2 = dataGridViewRow.Cells[slotsList.Count + 1];
										// In duration display mode, the value is treated as whole
										// seconds. For example, 90 is shown as 00:01:30.
										var num2 = (int) jarray12[i];
										dataGridViewCell2.Value = TimeSpan.FromSeconds(num2);
									}
									else
									{
										dataGridViewRow.Cells[slotsList.Count + 1].Value = jarray12[i];
									}
								}
							}

							if(jobject14.ContainsKey("columnWidth"))
							{
								var jarray14 = (JArray) jobject14["columnWidth"];
								// Saved widths beyond the number of current columns are ignored.
								// Columns without a saved width keep their present size.
								for(var col = 0; col < dataGridView.ColumnCount; col++)
								{
									if(jarray14.Count <= col)
									{
										continue;
									}

									dataGridView.Columns[col].Width = (int) jarray14[col];
								}
							}

							checkJsonLoad(playlistControl.Controls["startOffset"], jobject14["startOffset"],
								"startOffset");
							playlistControl.setFirstRow();
							array1[j] = tabPage;
						}
					}
				}
			}

			tabControl1.TabPages.AddRange(array1);
			refreshPlaylistCBEntrys();
			setPlaylistToolstrip();
			tabControl1.Refresh();
			var count = config_Control.matrixFlow.Controls.Count;
			var num3 = 0;
			// Count is taken once before the loop. Each Dispose removes index 0, so the loop
			// empties the panel without skipping controls.
			while(num3 < count)
			{
				config_Control.matrixFlow.Controls[0].Dispose();
				num3++;
			}

			if(maindoc.ContainsKey("matrixCommands"))
			{
				var jarray15 = (JArray) maindoc["matrixCommands"];
				for(var j = 0; j < jarray15.Count; j++)
				{
					var matrixControl = new ControlsV2.Config.Matrix.MatrixControl();
					matrixControl.init(this);
					matrixControl.nameLbl.Text = (string) jarray15[j]["name"];
					matrixControl.matrixCommand.Text = (string) jarray15[j]["command"];
					matrixControl.setNameBtn();
					config_Control.matrixFlow.Controls.Add(matrixControl);
				}
			}

			config_Control.clearClients();
			if(maindoc.ContainsKey("clients"))
			{
				var jarray16 = (JArray) maindoc["clients"];
				for(var j = 0; j < jarray16.Count(); j++)
				{
					config_Control.addClient((JObject) jarray16[j]);
				}

				// Failover settings are applied in a second pass, so every client already exists
				// when one refers to another by index.
				for(var j = 0; j < jarray16.Count(); j++)
				{
					config_Control.addClientFailover((JObject) jarray16[j], j);
				}
			}
			else
			{
				// Older files without a client list fall back to Main and Backup built from the
				// separate IP keys. The same JObject is reused, which is acceptable only if
				// addClient reads its values at once.
				var jobject16 = new JObject();
				jobject16["nameClient"] = "Main";
				jobject16["ipClient"] = maindoc["ip-adress_master"];
				config_Control.addClient(jobject16);
				jobject16["nameClient"] = "Backup";
				jobject16["ipClient"] = maindoc["ip-adress_backup"];
				config_Control.addClient(jobject16);
			}

			var client = new UdpClient();
			// Broadcasts "BM_Restart" on UDP port 8054 to the local network. This happens before
			// connect is clicked.
			var iPEndPoint = new IPEndPoint(IPAddress.Parse(broadcastAddress), 8054);
			var bytes = Encoding.ASCII.GetBytes("BM_Restart");
			client.Send(bytes, bytes.Length, iPEndPoint);
			client.Close();
			client.Dispose();
			connect.PerformClick();
			check_content(treeView.Nodes["Project"]);
			var dataGridView2 = (DataGridView) colorCorrection.Controls["dgw"];
			dataGridView2.Rows.Clear();
			if(maindoc.ContainsKey("colorCorrection"))
			{
				var jarray17 = (JArray) maindoc["colorCorrection"];
				for(var j = 0; j < jarray17.Count(); j++)
				{
					var jarray18 = (JArray) jarray17[j];
					var index2 = dataGridView2.Rows.Add();
					// The last element of each row is not a cell. It is stored as the row's Tag
					// below. Element 0 is a string, and elements 1 up to Count-2 are integers.
					for(var i = 0; i < jarray18.Count() - 1; i++)
					{
						if(i > 0)
						{
							try
							{
								dataGridView2.Rows[index2].Cells[i].Value = (int) jarray18[i];
								continue;
							}
							catch(Exception ex)
							{
								debugger_write(ex, "Can't import Color Correction. Please Control values.");
								// A value that cannot be read as an integer falls back to 128, so
								// the load continues.
								dataGridView2.Rows[index2].Cells[i].Value = 128;
								continue;
							}
						}

						dataGridView2.Rows[index2].Cells[i].Value = (string) jarray18[i];
					}

					dataGridView2.Rows[index2].Cells[0].Tag = (string) jarray18[jarray18.Count() - 1];
				}
			}

			if(maindoc.ContainsKey("midiconfig"))
			{
				config_Control.setConfig((JObject) maindoc["midiconfig"]);
			}

			if(maindoc.ContainsKey("customControl"))
			{
				var jarray19 = (JArray) maindoc["customControl"];
				for(var j = 0; j < jarray19.Count; j++)
				{
					var jobject17 = (JObject) jarray19[j];
					if(jobject17.ContainsKey("command"))
					{
						var text2 = (string) jobject17["command"];
						// Overlay tags in saved commands are replaced with overlay names. The
						// overlays must therefore be loaded before this point.
						for(var m = 0; m < overlayList.Count; m++)
						{
							var overlayWithTag = overlayList[m].getOverlayWithTag();
							var overlayWithName = overlayList[m].getOverlayWithName();
							for(var k = 0; k < overlayWithTag.Length; k++)
							{
								text2 = text2.Replace(overlayWithTag[k], overlayWithName[k]);
							}
						}

						jobject17["command"] = text2;
					}

					string? text3;
					if((text3 = (string) jobject17["control"]) != null)
					{
						if(text3 == "label")
						{
							var label = new Label();
							label.Tag = (string) jobject17["command"];
							label.Location = new Point((int) jobject17["xPos"], (int) jobject17["yPos"]);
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

						if(text3 == "fader")
						{
							var bmfader = new ControlsV2._00Generic.BMFader();
							bmfader.Tag = (string) jobject17["command"];
							bmfader.Location = new Point((int) jobject17["xPos"], (int) jobject17["yPos"]);
							bmfader.ContextMenuStrip = customControlItem;
							bmfader.BackColor = Color.FromArgb(54, 64, 64);
							bmfader.ValueChanged += CustomControl_ValueChanged;
							bmfader.MouseEnter += CustomControl_MouseEnter;
							bmfader.MouseDown += CustomControl_MouseDown;
							bmfader.MouseUp += CustomControl_MouseUp;
							bmfader.MouseMove += CustomControlMove_MouseMove;
							// Minimum and Maximum are set before Value, so Value is checked
							// against the saved range.
							bmfader.Minimum = (int) jobject17["min"];
							bmfader.Maximum = (int) jobject17["max"];
							bmfader.Width = (int) jobject17["width"];
							bmfader.Height = (int) jobject17["height"];
							bmfader.Value = (int) jobject17["value"];
							if(jobject17.ContainsKey("name"))
							{
								bmfader.Name = (string) jobject17["name"];
							}
							else
							{
								bmfader.Name = "";
							}

							customControlPanel.Controls.Add(bmfader);
							continue;
						}

						if(text3 == "numeric")
						{
							var bmnumericUpDown = new ControlsV2._00Generic.BMNumericUpDown();
							bmnumericUpDown.Tag = (string) jobject17["command"];
							bmnumericUpDown.Location = new Point((int) jobject17["xPos"], (int) jobject17["yPos"]);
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
							bmnumericUpDown.Minimum = (int) jobject17["min"];
							bmnumericUpDown.Maximum = (int) jobject17["max"];
							bmnumericUpDown.Value = (int) jobject17["value"];
							bmnumericUpDown.Width = 50;
							if(jobject17.ContainsKey("name"))
							{
								bmnumericUpDown.Name = (string) jobject17["name"];
							}
							else
							{
								bmnumericUpDown.Name = "";
							}

							customControlPanel.Controls.Add(bmnumericUpDown);
							continue;
						}

						if(text3 == "btn")
						{
							var bmbutton = new ControlsV2._00Generic.BMButton();
							bmbutton.Tag = (string) jobject17["command"];
							bmbutton.Location = new Point((int) jobject17["xPos"], (int) jobject17["yPos"]);
							bmbutton.ContextMenuStrip = customControlItem;
							bmbutton.MouseEnter += CustomControl_MouseEnter;
							bmbutton.MouseDown += CustomControl_MouseDown;
							bmbutton.MouseUp += CustomControl_MouseUp;
							bmbutton.MouseMove += CustomControlMove_MouseMove;
							bmbutton.Size = new Size((int) jobject17["width"], (int) jobject17["height"]);
							bmbutton.ForeColor = Color.FromArgb(43, 182, 115);
							bmbutton.BackColor = Color.FromArgb(24, 34, 34);
							bmbutton.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.MouseDownBackColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.MouseOverBackColor = Color.FromArgb(43, 182, 115);
							bmbutton.FlatAppearance.BorderSize = 1;
							bmbutton.FlatStyle = FlatStyle.Flat;
							bmbutton.Text = (string) jobject17["text"];
							bmbutton.MouseLeave += CustomControl_MouseLeave;
							bmbutton.Click += CustomControl_Click;
							if(jobject17.ContainsKey("name"))
							{
								bmbutton.Name = (string) jobject17["name"];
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
			var num4 = config_Control.dgw_variable.Rows.Count - 1;
			var num5 = 2;
			while(num5 < num4)
			{
				config_Control.dgw_variable.Rows.RemoveAt(2);
				num5++;
			}

			var list4 = new List<string>();
			for(var j = 0; j < config_Control.dgw_variable.RowCount; j++)
			{
				var value = config_Control.dgw_variable.Rows[j].Cells[0].Value;
				if(value != null)
				{
					list4.Add(value.ToString());
				}
			}

			if(maindoc.ContainsKey("userVariable"))
			{
				var jarray20 = (JArray) maindoc["userVariable"];
				for(var j = 0; j < jarray20.Count; j++)
				{
					var name = jarray20[j]["variable"].ToString();
					// A saved variable whose name is already in the grid is skipped, so built-in
					// rows are not duplicated.
					if(list4.Find(x => x.Equals(name)) == null)
					{
						var index3 = config_Control.dgw_variable.Rows.Add();
						config_Control.dgw_variable.Rows[index3].Cells[0].Value = name;
						config_Control.dgw_variable.Rows[index3].Cells[1].Value = jarray20[j]["value"].ToString();
					}
				}
			}

			if(maindoc.ContainsKey("backupModeSender"))
			{
				// 0, 1 and 2 select disabled, broadcast and IP mode. Any other value leaves the
				// current radio choice unchanged.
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
				if(!(bool) maindoc["crossfade"]) config_Control.cross2.Checked = true; else config_Control.cross1.Checked = true;
			}

			if(maindoc.ContainsKey("infoResolution"))
			{
				config_Control.infoResolution.Checked = (bool) maindoc["infoResolution"];
			}

			if(maindoc.ContainsKey("lockSlots"))
			{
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
					var jarray221 = (JArray) maindoc["schedule"];
					for(var j = 0; j < jarray221.Count(); j++)
					{
						var jobject18 = (JObject) jarray221[j];
						var scheduleControl2 = new ControlsV2.Config.Schedule.schedule_control();
						scheduleControl2.init(this);
						// Building this DateTime throws on an invalid saved date.
						scheduleControl2.dateTimePicker1.Value = new DateTime((int) jobject18["year"],
							(int) jobject18["month"],
							(int) jobject18["day"],
							(int) jobject18["hour"],
							(int) jobject18["minute"],
							0);
						scheduleControl2.active.Checked = (bool) jobject18["active"];
						scheduleControl2.code.Text = (string) jobject18["code"];
						schedulerControl.Controls.Add(scheduleControl2);
					}
				}
			}

			// Multirotations are created only for entries with files, handle, width and height.
			// Entries missing any of these are skipped.
			foreach(var jproperty2 in json_multirotation.Children().OfType<JProperty>().Where(jproperty =>
				         jproperty.Value["files"] != null && jproperty.Value["handle"] != null &&
				         jproperty.Value["width"] != null && jproperty.Value["height"] != null))
			{
				createMulti((JArray) jproperty2.Value["files"],
					(string) jproperty2.Value["handle"],
					(int) jproperty2.Value["width"],
					(int) jproperty2.Value["height"]);
			}

			// One message covers both kinds of loss: playlist cells without a handle, and media
			// files missing on disk.
			if(num1 > 0 || list1.Count > 0)
			{
				var text4 = "Load File. Missing Files: " + Environment.NewLine;
				if(num1 > 0)
				{
					text4 = text4 + num1 + " Playlistentrys Not Found" + Environment.NewLine;
				}

				if(list1.Count > 0)
				{
					text4 = text4 + list1.Count + " Contentfiles Not Found" + Environment.NewLine;
					string text5 = string.Join(", ", list1.ToArray());
					text4 += text5;
				}

				write_gui_info(text4);
				MessageBox.Show(text4, "Attention!");
			}

			write_gui_info("Load OK.");
			player1.loadShow = false;
			Text = m_headerText + " - " + filename;
		}
	}
}
