/*
 * Runs the project tree panel: seven root categories, drag-and-drop moves and file imports,
 * context-menu actions that create, rename, copy, open, convert and remove items, and an info
 * panel for the selected item. Nodes point into JObject stores owned by the Form34 given to init,
 * with the node's Name as the key and its Tag as the kind, null for media files. Renames and
 * removals are pushed into the "dgw" grid on every playlist tab, whose cells hold a handle in Tag
 * and a display name in Value. A conversion started from the menu is finished by the process's
 * stderr handler through three shared fields. init must run before any handler.
 */
using DravoRia.Components;
using DravoRia.Controls;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Composition;
using DravoRia.Controls.ProjectTreeview;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// The stores behind node Names are json_filenames, json_compositions, json_textcompositions,
    /// json_multirotation, json_subCompositions, json_webresource and json_liveinputs on mainForm.
    /// Tag values include "Composition", "Text", "Multirotation", "SubComposition", "Web", "Input"
    /// and the folder tags. Roots are recognised by Name. Category folders are recognised by the
    /// first FullPath segment, which is built from display texts.
    /// </summary>
    public class ProjectTreeControl : UserControl
    {

        /// <summary>
        /// Set once by init and dereferenced throughout the handlers, so a handler that fires
        /// before init throws a NullReferenceException.
        /// </summary>
        Form34 mainForm;
        /// <summary>
        /// Drag position in tree client coordinates. It is refreshed on every DragOver and read by
        /// the edge test there, even when no node is under the cursor.
        /// </summary>
        Point targetPoint_treeview;
        /// <summary>
        /// Created disabled in init with a 250 ms interval. DragOver enables it near the top or
        /// bottom edge, each tick calls NativeMethods.Scroll on the tree, and DragDrop and
        /// DragLeave switch it off.
        /// </summary>
        System.Windows.Forms.Timer treeview_scroll;
        /// <summary>
        /// Editor panels opened by showComposition_Click, which clicks close on any open one of the
        /// five and clears these fields before creating a new one. renameComp compares their
        /// name_lb text with a node's old text to keep an open editor's caption in step with a
        /// rename.
        /// </summary>
        public CompositionControl composition;
        public TextCompositionControl textcomposition;
        public MultirotationControl rotationcomp;
        public WebresourceControl webcontrol;
        public SubCompositionControl subComposition;

        /// <summary>
        /// Extensions accepted when files are dropped onto the tree. The check lowercases
        /// FileInfo.Extension, which includes the leading dot. So "Clip.MP4" matches ".mp4", while
        /// a file with no extension matches nothing and is skipped.
        /// </summary>
        string[] supported_extensions = new string[] {  ".png", ".bmp", ".tif", ".jpg", ".jpeg",
                                                        ".avi", ".mov", ".mp4" , ".mpeg", ".m2v", ".mpeg2", ".mpg", ".wmv",
                                                        ".wav"                              };
        /// <summary>
        /// Label captured just before BeginEdit so AfterLabelEdit can put it back when the edit is
        /// cancelled or left empty. It is reset to "" once an edit has been handled.
        /// </summary>
        string nameBeforEdit = "";

        /// <summary>
        /// Source of the numeric suffix in createHandle. A single instance is reused, so successive
        /// handles draw successive values from one sequence.
        /// </summary>
        Random m_rndNumber = new Random();

        /// <summary>
        /// True while a conversion process started by convertItem_Click is pending. A second
        /// request is refused with a log message until the stderr handler sees the end of the job
        /// and resets it.
        /// </summary>
        bool conversion = false;
        /// <summary>
        /// Output path that the finished conversion writes into the file entry's "fullname". It is
        /// set right after the process starts.
        /// </summary>
        string convertedFile = "";
        /// <summary>
        /// json_filenames key of the file being converted, read by the stderr handler on completion
        /// to find the entry to update.
        /// </summary>
        string convertedHandle = "";

        public ProjectTreeControl()
        {
            InitializeComponent();
            // Clearing after InitializeComponent leaves init's seven roots as the only top-level
            // nodes.
            this.treeView1.Nodes.Clear();
        }

        /// <summary>
        /// Must be called once after construction with the owning form. It adds the seven roots in
        /// a fixed order, applies the skin to the populated tree, and then creates the drag
        /// auto-scroll timer in a disabled state.
        /// </summary>
        public void init(Form34 main)
        {
            mainForm = main;
            // The second argument is the Name other handlers use to find a root, as in
            // Nodes["Project"] and Nodes["input"]. The third is the display text that becomes the
            // first FullPath segment, for example "Text Composition" for the TextComposition root.
            mainForm.addRootNode(this.treeView1, "Project", "Project");
            mainForm.addRootNode(this.treeView1, "Composition", "Composition");
            mainForm.addRootNode(this.treeView1, "input", "Liveinput");
            mainForm.addRootNode(this.treeView1, "TextComposition", "Text Composition");
            mainForm.addRootNode(this.treeView1, "Multirotation", "Multirotation");
            mainForm.addRootNode(this.treeView1, "SubComposition", "Sub Composition");
            mainForm.addRootNode(this.treeView1, "Web", "Web");
            Skinning.setSkin(this, mainForm.privateFonts);
            Skinning.treeSkin(this);

            // The timer only scrolls while DragOver has enabled it; treeview_scroll_Tick does the
            // work.
            treeview_scroll = new System.Windows.Forms.Timer();
            treeview_scroll.Interval = 250;
            treeview_scroll.Enabled = false;
            treeview_scroll.Tick += new EventHandler(treeview_scroll_Tick);

        }

        /// <summary>
        /// Finishes an inline rename, dispatching on the node's Tag. Media files, live inputs and
        /// web resources keep the typed label and update their store entry and playlist cells
        /// directly. Composition, sub, text and multirotation entries go through renameComp, which
        /// may alter the label to keep names unique, so their edit is cancelled and renameComp
        /// writes node.Text itself. Sorting is queued with BeginInvoke so it runs after this
        /// handler returns.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Every node in this tree is treated as a TreeElement; the cast throws for any other
            // TreeNode.
            TreeElement senderelement = (TreeElement)e.Node;
            
            // An empty label counts as a cancel: the text saved in nameBeforEdit is restored,
            // label editing is switched off again, and no store is touched.
            if (e.CancelEdit || e.Label == "")
            {
                senderelement.Text = nameBeforEdit;
                this.treeView1.LabelEdit = false;
                nameBeforEdit = "";

                e.CancelEdit = true;
                return;
            }

           

            // An untagged node is a media file. Its json_filenames entry is renamed in place,
            // without a uniqueness check, and nothing happens when e.Label is null.
            if (senderelement.Tag == null)
            {
                if(e.Label != null)
                {
                    mainForm.json_filenames[senderelement.Name]["name"] = e.Label;

                    // Slot cells sit in columns 1 to slotsList.Count, and column 0 is skipped.
                    // With 4 slots the inner loop visits columns 1, 2, 3 and 4, and a cell is
                    // renamed when its Tag equals the node's handle.
                    for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
                    {
                        DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                        for (int x = 0; x < dgw.Rows.Count; x++)
                        {
                            for (int y = 0; y < mainForm.slotsList.Count(); y++)
                            {
                                if (dgw.Rows[x].Cells[y + 1].Tag != null)
                                {
                                    if (dgw.Rows[x].Cells[y + 1].Tag.ToString() == senderelement.Name)
                                    {
                                        dgw.Rows[x].Cells[y + 1].Value = e.Label;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Composition rename. Cancelling the edit stops the tree from overwriting the text
            // that renameComp sets, which can differ from what was typed, for example "Intro(1)"
            // when "Intro" is already taken.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "Composition")
            {
                /*
                 * rename Composition
                 */

                if(e.Label == null || e.Label == "")
                {
                    e.CancelEdit = true;
                    return;
                }

                // renameComp updates the store entry, the playlist cells, an open editor's caption
                // and node.Text, in that order.
                renameComp(mainForm.json_compositions, senderelement, e.Label);

                e.CancelEdit = true;
                this.treeView1.BeginInvoke(new MethodInvoker(this.treeView1.Sort));
                nameBeforEdit = "";
                return;
            }
            // Sub composition rename. Unlike the Composition and Multirotation branches there is
            // no return, so control runs through the remaining Tag checks into the common tail,
            // which switches label editing off and queues a second Sort.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "SubComposition")
            {
                if (e.Label == null || e.Label == "")
                {
                    e.CancelEdit = true;
                    return;
                }

                renameComp(mainForm.json_subCompositions, senderelement, e.Label);

                e.CancelEdit = true;
                this.treeView1.BeginInvoke(new MethodInvoker(this.treeView1.Sort));
                nameBeforEdit = "";
            }

            // Text composition rename. It also continues into the common tail after renameComp.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "Text")
            {
                if (e.Label == null || e.Label == "")
                {
                    e.CancelEdit = true;
                    return;
                }

                renameComp(mainForm.json_textcompositions, senderelement, e.Label);
                

                e.CancelEdit = true;
                this.treeView1.BeginInvoke(new MethodInvoker(this.treeView1.Sort));
                nameBeforEdit = "";
            }

            // Multirotation rename, returning right away like the Composition branch.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "Multirotation")
            {
                if (e.Label == null || e.Label == "")
                {
                    e.CancelEdit = true;
                    return;
                }

                renameComp(mainForm.json_multirotation, senderelement, e.Label);



                e.CancelEdit = true;
                this.treeView1.BeginInvoke(new MethodInvoker(this.treeView1.Sort));
                nameBeforEdit = "";
                return;
            }

            // Live input rename. The typed label is written unchanged into json_liveinputs under
            // the node's Name and pushed to the playlist cells tagged with that handle.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "Input")
            {
                mainForm.json_liveinputs[senderelement.Name]["name"] = e.Label;

                for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
                {
                    DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                    for (int x = 0; x < dgw.Rows.Count; x++)
                    {
                        for (int y = 0; y < mainForm.slotsList.Count(); y++)
                        {
                            if (dgw.Rows[x].Cells[y + 1].Tag != null)
                            {
                                if (dgw.Rows[x].Cells[y + 1].Tag.ToString() == senderelement.Name)
                                {
                                    dgw.Rows[x].Cells[y + 1].Value = e.Label;
                                }
                            }
                        }
                    }
                }
            }
            
            // Web resource rename, handled like a live input: the label is stored directly in
            // json_webresource and pushed to the playlist. There is no name deduplication, and the
            // edit is not cancelled, so the tree keeps the typed label.
            if (senderelement.Tag != null && senderelement.Tag.ToString() == "Web")
            {
                mainForm.json_webresource[senderelement.Name]["name"] = e.Label;

                for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
                {
                    DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                    for (int x = 0; x < dgw.Rows.Count; x++)
                    {
                        for (int y = 0; y < mainForm.slotsList.Count(); y++)
                        {
                            if (dgw.Rows[x].Cells[y + 1].Tag != null)
                            {
                                if (dgw.Rows[x].Cells[y + 1].Tag.ToString() == senderelement.Name)
                                {
                                    dgw.Rows[x].Cells[y + 1].Value = e.Label;
                                }
                            }
                        }
                    }
                }
            }

            // Common tail for untagged, Input, Web and the non-returning composition kinds. Label
            // editing is turned off so later clicks do not start edits, a sort is queued, and the
            // saved label is dropped.
            this.treeView1.LabelEdit = false;
            this.treeView1.BeginInvoke(new MethodInvoker(this.treeView1.Sort));
            nameBeforEdit = "";
        }

        /// <summary>
        /// Gives a composition-like entry a unique name and propagates it. checkName compares
        /// against every entry's "name", this one included, so typing the entry's current name
        /// again yields that name with "(1)" appended. The entry is removed and re-added under the
        /// same key, which leaves it last in the JObject's property order.
        /// </summary>
        void renameComp(JObject json, TreeNode node, string label)
        {
            string name = checkName(json, label);

            JObject item = (JObject)json[node.Name];
            json.Remove(node.Name);

            item["name"] = name;
            json.Add(node.Name, item);

            //change names in Playlist
            for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
            {
                // Same tab and column walk as the other rename paths. A cell is renamed when its
                // Value is the handle, its Value is the old display text, or its Tag is the
                // handle, so cells written in any of these forms are caught.
                DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                for (int x = 0; x < dgw.Rows.Count; x++)
                {
                    for (int y = 0; y < mainForm.slotsList.Count(); y++)
                    {
                        if (dgw.Rows[x].Cells[y + 1].Value.ToString() == node.Name)
                        {
                            dgw.Rows[x].Cells[y + 1].Value = name;
                        }
                        else if (dgw.Rows[x].Cells[y + 1].Value.ToString() == node.Text)
                        {
                            dgw.Rows[x].Cells[y + 1].Value = name;
                        }


                        if (dgw.Rows[x].Cells[y + 1].Tag != null && dgw.Rows[x].Cells[y + 1].Tag.ToString() == node.Name)
                        {
                            dgw.Rows[x].Cells[y + 1].Value = name;
                        }
                    }
                }
            }           

            // Only the first matching open editor is relabelled. The comparison uses the editor's
            // current name_lb text against the node's old name.
            if (composition != null && composition.name_lb.Text == node.Text)
            {
                composition.Name = name;
                composition.name_lb.Text = name;

            }
            else if (textcomposition != null && textcomposition.name_lb.Text == node.Text)
            {
                textcomposition.Name = name;
                textcomposition.name_lb.Text = name;

            }
            else if (rotationcomp != null && rotationcomp.name_lb.Text == node.Text)
            {
                rotationcomp.Name = name;
                rotationcomp.name_lb.Text = name;

            }

            this.treeView1.LabelEdit = false;
            // node.Text changes only here, after the playlist cells and editors above were matched
            // against the old text. Setting it earlier would make those comparisons miss.
            node.Text = name;
            
        }

        /// <summary>
        /// Left-button drags start a move with the node itself as the drag data, which DragEnter,
        /// DragOver and DragDrop read back as a TreeElement. Drags with other buttons start
        /// nothing.
        /// </summary>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Decides whether the tree accepts an incoming drag. It rejects a file list whose first
        /// path is a generated "_thumb.bmp", a root node, a slot element and a tab page. Anything
        /// else, including a drag whose inspection throws, gets Move and sets the tree's drag flag.
        /// </summary>
        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                string[] fileDrops = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (fileDrops != null)
                {
                    if (fileDrops.Length > 0)
                    {
                        // Only the first dropped path is checked. Dragging "clip_thumb.bmp" first
                        // rejects the whole drop even if other files follow.
                        if (fileDrops[0].EndsWith("_thumb.bmp"))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }

                string[] formats = e.Data.GetFormats();

                if (formats.Length > 0)
                {
                    // The first format of an in-process node drag carries the node object, so
                    // reading it with an as-cast yields the node. Other data, such as a file list,
                    // gives null.
                    TreeElement dragNode = e.Data.GetData(e.Data.GetFormats()[0]) as TreeElement;
                    if (dragNode != null)
                    {
                        if(dragNode.getTreeType() == bmTreeTypes.root)
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }

                    string type = formats[0];

                    // Format names are compared as strings, so slot elements and playlist tab
                    // pages dragged from elsewhere in the form are refused here.
                    if (type == "DravoRia.SlotsElement" || type == "System.Windows.Forms.TabPage")
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                }
            }
            catch
            {

            }

            // The flag set here is cleared again in DragDrop and DragLeave.
            this.treeView1.setDragDrop(true);
            e.Effect = DragDropEffects.Move;
        }


        /// <summary>
        /// Returns false whatever nodes are passed; the same holds for dragDropMulti and
        /// dragDropProject below.
        /// </summary>
        bool dragDropComposition(TreeNode draggedNode, TreeNode targetNode)
        {
            return false;
        }
        bool dragDropMulti(TreeNode draggedNode, TreeNode targetNode)
        {
            return false;
        }
        bool dragDropProject(TreeNode draggedNode, TreeNode targetNode)
        {
            return false;
        }

        /// <summary>
        /// Walks up from a node to its category and returns "Project", "Composition",
        /// "Multirotation" or "TextComposition". A root with another Name, such as "Web" or
        /// "input", gives "", and a null argument gives null. For Project &gt; Shows &gt; clip,
        /// clip's parent Shows matches nothing, so the walk moves to Shows, whose parent Project
        /// matches.
        /// </summary>
        string getMainNode(TreeNode draggedNode)
        {
            while (draggedNode != null)
            {
                if (draggedNode.Parent == null)
                {
                    if (draggedNode.Name == "Project")
                    {
                        return "Project";
                    }
                    else if (draggedNode.Name == "Composition")
                    {
                        return "Composition";
                    }
                    else if (draggedNode.Name == "Multirotation")
                    {
                        return "Multirotation";
                    }
                    else if (draggedNode.Name == "TextComposition")
                    {
                        return "TextComposition";
                    }

                    return "";
                }
                else
                {
                    if (draggedNode.Parent.Name == "Project")
                    {
                        return "Project";
                    }
                    else if (draggedNode.Parent.Name == "Composition")
                    {
                        return "Composition";
                    }
                    else if (draggedNode.Parent.Name == "Multirotation")
                    {
                        return "Multirotation";
                    }
                    else if (draggedNode.Parent.Name == "TextComposition")
                    {
                        return "TextComposition";
                    }

                    draggedNode = draggedNode.Parent;
                }
            }

            return null;
        }



        /// <summary>
        /// Completes a drop. A node drag moves the tree's current node set under the target. A file
        /// drop imports media and walks dropped directories level by level, creating a TreeFolder
        /// for each. The tree is sorted at the end in both cases, but not after an early return.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // The timer and the drag flag are cleared first, so every early return below still
            // stops scrolling.
            if(treeview_scroll != null)
            {
                treeview_scroll.Enabled = false;
            }
            

            this.treeView1.setDragDrop(false);

            // Drop coordinates arrive in screen space and are converted to tree client coordinates
            // for the hit test.
            Point targetPoint = this.treeView1.PointToClient(new Point(e.X, e.Y));
            TreeElement targetNode = this.treeView1.GetNodeAt(targetPoint) as TreeElement;

            TreeElement draggedNode = e.Data.GetData(e.Data.GetFormats()[0]) as TreeElement;


            // A drop on empty tree space goes to the Project root, which is also selected.
            if (targetNode == null)
            {
                targetNode = this.treeView1.Nodes["Project"] as TreeElement;
                this.treeView1.SelectedNode = targetNode;
            }

            if (targetNode == null)
            {
                return;
            }

            // Files and live inputs cannot hold children, so a drop on them is ignored.
            if (targetNode.getTreeType() == bmTreeTypes.file || targetNode.getTreeType() == bmTreeTypes.input)
            {
                return;
            }

            if (draggedNode != null)
            {
                // A node that getTreeView cannot place in a tree gives null, and the drop is
                // ignored.
                BMTreeview parentView = draggedNode.getTreeView();
                if (parentView == null)
                {
                    return;
                }

                List<TreeElement> myList = new List<TreeElement>();

              

                // A node from getNodes moves only if it passes four checks. It must not already be
                // a direct child of the target and must not be the target itself. It must not
                // contain the target, since that would put a node inside its own subtree. It must
                // belong to the same root category. Passing nodes are detached here and re-added
                // together below.
                foreach (TreeElement draggedNode2 in parentView.getNodes())
                {
                    if (draggedNode2.Parent != targetNode)
                    {
                        if (draggedNode2 != targetNode)
                        {
                            if (!draggedNode2.ContainsNode(targetNode))
                            {
                                if (draggedNode2.getRootNode() == targetNode.getRootNode())
                                {
                                    myList.Add(draggedNode2);
                                    draggedNode2.Remove();
                                }
                            }
                        }
                    }
                    
                }

                // AddRange appends the moved nodes in getNodes order; the Sort at the end reorders
                // them.
                targetNode.Nodes.AddRange(myList.ToArray());
               
            }
            else
            {
                // Only the Project root receives imported files; a file drop on any other root is
                // redirected there.
                if (targetNode.getTreeType() == bmTreeTypes.root && (string)targetNode.Tag != "Project")
                {
                    targetNode = this.treeView1.Nodes["Project"] as TreeElement;
                }

                string[] fileDrops = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (fileDrops == null || targetNode == null)
                {
                    return;
                }

                // Pending directory paths, each paired by index with the tree node its new folder
                // will be created under.
                List<string> fileDropsDirectorys = new List<string>();

                List<TreeElement> Foldernodes = new List<TreeElement>();

           
                // Each pass imports the files in fileDrops into targetNode and queues any
                // directories. The first queued directory then becomes the next pass's input, with
                // a new folder as target. Dropping "Show" holding a.mp4 and subfolder B queues
                // Show under Project. Pass two creates folder Show under Project, imports a.mp4
                // into it and queues B under Show; pass three creates B inside Show.
                while (true)
                {
                    List<TreeNode> myList = new List<TreeNode>();
                    for (int i = 0; i < fileDrops.Length; i++)
                    {
                        FileInfo fileinfo = new FileInfo(fileDrops[i]);
                        var attr = fileinfo.Attributes.ToString();
                        // A path counts as a directory only when its attribute string is exactly
                        // "Directory" or "Directory, Archive". A directory with other attributes
                        // set falls into the file branch below instead.
                        if (attr == "Directory" || attr == "Directory, Archive")
                        {
                            fileDropsDirectorys.Add(fileinfo.FullName);
                            Foldernodes.Add(targetNode);
                            Thread.Sleep(2);
                        }
                        else
                        {
                            // Files named .DS_Store or starting with "._" are skipped, as are
                            // hidden files.
                            if (fileinfo.FullName.Contains(".DS_Store") || fileinfo.Name.StartsWith("._") || fileinfo.Attributes.HasFlag(FileAttributes.Hidden))
                            {
                                // ignore
                            }
                            else
                            {
                                // Generated thumbnails are skipped. For "clip_thumb.bmp" the name
                                // without extension is "clip_thumb", whose last six characters are
                                // "_thumb". The length test comes before the Substring call.
                                if(fileinfo.Name.Length - fileinfo.Exists.ToString().Length > 6 && fileinfo.Name.Replace(fileinfo.Extension, "").Substring(fileinfo.Name.Replace(fileinfo.Extension, "").Length - 6) == "_thumb")
                                {
                                    continue;
                                }

                                // The first matching supported extension imports the file. A null
                                // result from import_file skips that file, and the loop continues
                                // with the remaining paths.
                                for (int exc = 0; exc < supported_extensions.Length; exc++)
                                {
                                    if (fileinfo.Extension.ToLower() == supported_extensions[exc])
                                    {
                                        TreeElement item = mainForm.import_file(fileDrops[i], targetNode, false, true, false);
                                        if (item == null)
                                        {
                                            break;
                                        }
                                        myList.Add(item);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (myList.Count > 0)
                    {
                        // Imported nodes go to the current pass's target: the dropped-on node in
                        // the first pass, and a newly created folder afterwards.
                        targetNode.Nodes.AddRange(myList.ToArray());
                    }

                    

                    if (fileDropsDirectorys.Count > 0)
                    {
                        DirectoryInfo dirinfo = new DirectoryInfo(fileDropsDirectorys[0]);
                        dirinfo.GetFiles();

                        // The directory's entries become the next pass's input, files first and
                        // then subdirectories. The files are imported in that pass, and the
                        // subdirectories are queued behind any earlier ones.
                        string[] FSE = new string[dirinfo.GetFiles().Length + dirinfo.GetDirectories().Length];


                        for (int i = 0; i < dirinfo.GetFiles().Length; i++)
                        {
                            FSE[i] = dirinfo.GetFiles()[i].FullName;
                        }

                        for (int i = dirinfo.GetFiles().Length; i < FSE.Length; i++)
                        {
                            FSE[i] = dirinfo.GetDirectories()[i - dirinfo.GetFiles().Length].FullName;
                        }

                        fileDrops = FSE;

                        // The new folder is placed under the node recorded when this directory was
                        // queued and gets a fresh handle as its Name. Both queue entries are then
                        // dropped.
                        targetNode = new TreeFolder(dirinfo.Name);
                        Foldernodes[0].Nodes.Add(targetNode);
                        targetNode.Name = createHandle();
                        fileDropsDirectorys.RemoveAt(0);
                        Foldernodes.RemoveAt(0);

                        continue;
                    }    

                    break;

                }

            }

            this.treeView1.Sort();
        }

        /// <summary>
        /// Recursively tests whether node1 is an ancestor of node2 by following node2's Parent
        /// links. A node is not its own ancestor, and reaching a root returns false. With Project
        /// &gt; A &gt; B, ContainsNode(Project, B) checks A, then Project, and returns true.
        /// </summary>
        private bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;

            return ContainsNode(node1, node2.Parent);
        }

        /// <summary>
        /// While dragging, highlights the node a drop would land on by setting SelectedNode, and
        /// switches edge auto-scrolling on or off.
        /// </summary>
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            targetPoint_treeview = this.treeView1.PointToClient(new Point(e.X, e.Y));
            TreeElement targetNode = this.treeView1.GetNodeAt(targetPoint_treeview) as TreeElement;

           

            if (treeView1 != null)
            {
                if (targetNode != null)
                {
                    TreeElement draggedNode = e.Data.GetData(e.Data.GetFormats()[0]) as TreeElement;


                    if (draggedNode == null)
                    {
                        // For file drops over a root, the highlight jumps to Project. Over a file
                        // or other non-folder node, it moves to that node's parent.
                        string[] fileDrops = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                        if (fileDrops != null)
                        {
                            if (targetNode.getTreeType() == bmTreeTypes.root)
                            {
                                targetNode = this.treeView1.Nodes["Project"] as TreeElement;
                                if (targetNode != null)
                                {
                                    treeView1.SelectedNode = targetNode;
                                }

                            }
                            else
                            {
                                if (targetNode.getTreeType() != bmTreeTypes.folder)
                                {
                                    targetNode = targetNode.getParent();
                                }
                                if (targetNode != null)
                                {
                                    treeView1.SelectedNode = targetNode;
                                }
                            }
                        }
                    }
                    else if (targetNode != draggedNode)
                    {
                        // An untagged node inside a folder tagged "folder" stands for that folder,
                        // so the parent becomes the candidate target.
                        if (targetNode.Tag == null && targetNode.Parent != null && targetNode.Parent.Tag != null && targetNode.Parent.Tag.ToString() == "folder")
                        {
                            targetNode = targetNode.getParent();
                        }

                        if (targetNode != null)
                        {
                            // A node drag highlights folders and roots only when the target is not
                            // inside the dragged node and both share a root category. Any other
                            // node type clears the selection.
                            if (targetNode.getTreeType() == bmTreeTypes.folder || targetNode.getTreeType() == bmTreeTypes.root)
                            {
                                if (!draggedNode.ContainsNode(targetNode))
                                {
                                    TreeElement draggedNodeRoot = draggedNode.getRootNode();
                                    TreeElement targetNodeRoot = targetNode.getRootNode();

                                    if(draggedNodeRoot != null && targetNodeRoot != null)
                                    {
                                        if (draggedNodeRoot == targetNodeRoot)
                                        {
                                            treeView1.SelectedNode = targetNode;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                treeView1.SelectedNode = null;
                            }
                        }
                    }
                }
                else
                {
                    // Over empty space Project is highlighted, except within the rightmost 30
                    // pixels of the tree.
                    targetNode = this.treeView1.Nodes["Project"] as TreeElement;
                    if (targetNode != null && targetPoint_treeview.X < treeView1.Width - 30)
                    {
                        treeView1.SelectedNode = targetNode;
                    }
                }

            }

            // Auto-scroll runs within 20 pixels of either edge; the second test reduces to Y < 20.
            // With a 300-pixel tree, Y = 285 gives 305 > 300 and Y = 10 gives 290 < 300, and both
            // enable the timer. Y = 150 disables it.
            if (targetPoint_treeview.Y + 20 > this.treeView1.Height || (targetPoint_treeview.Y + (treeView1.Height - 20)) < this.treeView1.Height)
            {
                this.treeview_scroll.Enabled = true;
            }
            else
            {
                if(this.treeview_scroll != null)
                {
                    this.treeview_scroll.Enabled = false;
                }
               
            }
        }

        void treeview_scroll_Tick(object sender, EventArgs e)
        {
            NativeMethods.Scroll(this.treeView1);
        }

        /// <summary>
        /// Keyboard actions. Delete removes every node in mainForm.dragTreeNodes that still has a
        /// parent, not just the selected node. F2 starts a rename, and Ctrl+Enter adds the selected
        /// node's handle to the playlist.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is refused when the selected node is the Project, Composition, input,
            // TextComposition or Multirotation root.
            if (e.KeyCode == Keys.Delete && this.treeView1.SelectedNode != null && this.treeView1.SelectedNode.Name != "Project" && this.treeView1.SelectedNode.Name != "Composition" && this.treeView1.SelectedNode.Name != "input" && this.treeView1.SelectedNode.Name != "TextComposition" && this.treeView1.SelectedNode.Name != "Multirotation")
            {
                for (int i = 0; i < mainForm.dragTreeNodes.Length; i++)
                {
                    if (mainForm.dragTreeNodes[i].Parent != null)
                    {
                        List<TreeNode> list = new List<TreeNode>();
                        // The nodes AddChildren puts into list go through removeTreeViewNode
                        // before the node itself, so their store entries and playlist cells are
                        // cleared as well.
                        mainForm.AddChildren(list, mainForm.dragTreeNodes[i]);

                        for(int x = 0; x < list.Count; x++)
                        {
                            removeTreeViewNode(list[x]);
                        }
                        removeTreeViewNode(mainForm.dragTreeNodes[i]);
                    }
                }
            }

            // F2 is refused on the Project, Composition, TextComposition and Multirotation roots.
            // The current text is saved so AfterLabelEdit can restore it.
            if (e.KeyCode == Keys.F2 && this.treeView1.SelectedNode != null && this.treeView1.SelectedNode.Name != "Project" && this.treeView1.SelectedNode.Name != "Composition" && this.treeView1.SelectedNode.Name != "TextComposition" && this.treeView1.SelectedNode.Name != "Multirotation")
            {
                this.treeView1.LabelEdit = true;
                nameBeforEdit = this.treeView1.SelectedNode.Text;
                this.treeView1.SelectedNode.BeginEdit();
            }

            if(e.Control && e.KeyCode == Keys.Return)
            {
                mainForm.add_file_to_playlist(this.treeView1.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Deletes one node's data everywhere it is referenced. The Name is looked up in a fixed
        /// order: files, multirotation, compositions, text compositions, sub compositions, web
        /// resources. It is removed from the first store that has it. Playlist cells and overlay
        /// file boxes tagged with the handle are then blanked, and the node is detached from the
        /// tree last.
        /// </summary>
        void removeTreeViewNode(TreeNode treeNode)
        {
           

            if (mainForm.json_filenames.ContainsKey(treeNode.Name))
            {
                mainForm.json_filenames.Remove(treeNode.Name);  //remove from Project

                // A removed media file is blanked, not deleted, in the "files" arrays of
                // compositions, multirotations and text compositions, so the other entries keep
                // their positions. ["a","b","c"] with b removed becomes ["a","","c"].
                foreach (JProperty node in mainForm.json_compositions.Children().OfType<JProperty>())
                {
                    if (node != null)
                    {
                        JArray files = (JArray)node.Value["files"];
                        if (files != null)
                        {
                            for (int i = 0; i < files.Count(); i++)
                            {
                                if (files[i].ToString() == treeNode.Name)
                                {
                                    files[i] = "";
                                }
                            }
                        }
                    }
                }

                foreach (JProperty node in mainForm.json_multirotation.Children().OfType<JProperty>())
                {
                    if (node != null)
                    {
                        JArray files = (JArray)node.Value["files"];
                        if (files != null)
                        {
                            for (int i = 0; i < files.Count(); i++)
                            {
                                if (files[i].ToString() == treeNode.Name)
                                {
                                    files[i] = "";
                                }
                            }
                        }
                    }
                }

                foreach (JProperty node in mainForm.json_textcompositions.Children().OfType<JProperty>())
                {
                    if (node != null)
                    {
                        JArray files = (JArray)node.Value["files"];
                        if (files != null)
                        {
                            for (int i = 0; i < files.Count(); i++)
                            {
                                if (files[i].ToString() == treeNode.Name)
                                {
                                    files[i] = "";
                                }
                            }
                        }
                    }
                }
            }
           else if (mainForm.json_multirotation.ContainsKey(treeNode.Name))
            {
                // removeMulti on the form runs before the store entry disappears.
                mainForm.removeMulti(treeNode.Name);

                mainForm.json_multirotation.Remove(treeNode.Name);
            }
         
            else if (mainForm.json_compositions.ContainsKey(treeNode.Name))
            {
                mainForm.json_compositions.Remove(treeNode.Name);
            }
            else if (mainForm.json_textcompositions.ContainsKey(treeNode.Name))
            {
                mainForm.json_textcompositions.Remove(treeNode.Name);
            }
            else if (mainForm.json_subCompositions.ContainsKey(treeNode.Name))
            {
                mainForm.json_subCompositions.Remove(treeNode.Name);
            }
            else if (mainForm.json_webresource.ContainsKey(treeNode.Name))
            {
                mainForm.json_webresource.Remove(treeNode.Name);
            }





            // Playlist cleanup covers columns 1 to ColumnCount - 2, skipping the first and last
            // column. With 6 columns, columns 1 to 4 are checked, and matching cells get an empty
            // Value and Tag.
            for (int i = 0; i < mainForm.tabControl1.TabPages.Count; i++) //remove from Playlist
            {
                DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                if (dgw != null)
                {
                    for (int x = 0; x < dgw.RowCount - 0; x++)
                    {
                        for (int y = 1; y < dgw.ColumnCount - 1; y++)
                        {
                            if (dgw.Rows[x].Cells[y].Tag != null)
                            {
                                if (dgw.Rows[x].Cells[y].Tag.ToString() == treeNode.Name)
                                {
                                    dgw.Rows[x].Cells[y].Value = "";
                                    dgw.Rows[x].Cells[y].Tag = "";
                                }
                            }
                        }
                    }
                }
            }

            // Every control in flowOverlayControl is cast to OverlayControl, and a file box whose
            // Tag is the handle is emptied.
            for (int oI = 0; oI < mainForm.config_Control.flowOverlayControl.Controls.Count; oI++)
            {
                OverlayControl oc = (OverlayControl)mainForm.config_Control.flowOverlayControl.Controls[oI];

                if (oc.fileBox.Tag != null)
                {
                    if (oc.fileBox.Tag.ToString() == treeNode.Name)
                    {
                        oc.fileBox.Tag = "";
                        oc.fileBox.Text = "";
                    }
                }
            }

            treeNode.Remove();
        }



        /// <summary>
        /// Right-click opens the context menu that fits the clicked node. Category roots and their
        /// category folders, recognised by Name or by first FullPath segment plus folder tag, get
        /// their category menu, and the input and Web roots get theirs. Composition-like items
        /// share composition_menustrip_file. Other tagged nodes get the folder menu, and untagged
        /// media files get the file menu.
        /// </summary>
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Nothing happens while no node is selected, even if the click lands on a
                    // node.
                    if (this.treeView1.SelectedNode == null)
                    {
                        return;
                    }

                    // Selection moves to the node under the cursor. On empty space it becomes
                    // null, the property access below throws, and the catch logs it.
                    this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);




                    if (this.treeView1.SelectedNode.Name == "TextComposition" || (this.treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && this.treeView1.SelectedNode.FullPath.Split('\\')[0] == "Text Composition" && this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Tag.ToString() == "folder-TextComp"))
                    {
                        textcomposition_menustrip_folder.Show(MousePosition.X, MousePosition.Y);
                    }
                    else if (this.treeView1.SelectedNode.Name == "Composition" || (this.treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && this.treeView1.SelectedNode.FullPath.Split('\\')[0] == "Composition" && this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Tag.ToString() == "folder-Comp"))
                    {
                        composition_menustrip_folder.Show(MousePosition.X, MousePosition.Y);
                    }
                    else if (this.treeView1.SelectedNode.Name == "Multirotation" || (this.treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && this.treeView1.SelectedNode.FullPath.Split('\\')[0] == "Multirotation" && this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Tag.ToString() == "folder-Multi"))
                    {
                        treeview_menustrip_multirotation.Show(MousePosition.X, MousePosition.Y);
                    }
                    else if (this.treeView1.SelectedNode.Name == "SubComposition" || (this.treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && this.treeView1.SelectedNode.FullPath.Split('\\')[0] == "Sub Composition" && this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Tag.ToString() == "folder-subComp"))
                    {
                        subComposition_menustrip.Show(MousePosition.X, MousePosition.Y);
                    }

                    else if (this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Name == "input")
                    {
                        live_menustrip.Show(MousePosition.X, MousePosition.Y);
                    }
                    else if (this.treeView1.SelectedNode.Tag != null && this.treeView1.SelectedNode.Name == "Web")
                    {
                        web_menustrip.Show(MousePosition.X, MousePosition.Y);
                    }
                    else
                    {
                        if (this.treeView1.SelectedNode.Tag != null && (
                            this.treeView1.SelectedNode.Tag.ToString() == "Composition"
                            || this.treeView1.SelectedNode.Tag.ToString() == "Text"
                            || this.treeView1.SelectedNode.Tag.ToString() == "SubComposition"
                            || this.treeView1.SelectedNode.Tag.ToString() == "Multirotation"
                            || this.treeView1.SelectedNode.Tag.ToString() == "Web"))
                        {
                            composition_menustrip_file.Show(MousePosition.X, MousePosition.Y);
                        }
                        else

                            if (this.treeView1.SelectedNode.Tag != null)
                        {
                            treeview_menustrip_folder.Show(MousePosition.X, MousePosition.Y);
                        }
                        else
                        {
                            treeview_nenustrip_file.Show(MousePosition.X, MousePosition.Y);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                this.mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }

        }

        /// <summary>
        /// Fills the info panel from the selected node's store entry: a live input is found in
        /// json_liveinputs by the node's Text, and a file in json_filenames by its Name. An image
        /// shows the configured default picture time and is loaded into thumb_pic unless its state
        /// is "file not found". Missing fps or size shows "unknown"; width 1920 and height 1080
        /// give "1920x1080".
        /// </summary>
        public void selectNode(bool liveinput)
        {
            TreeNode myNode = this.treeView1.SelectedNode;

            JObject json;
           
            if (liveinput)
            {
                json = (JObject)mainForm.json_liveinputs[myNode.Text];
            }
            else
            {
                json = (JObject)mainForm.json_filenames[myNode.Name];
            }

            if (json == null)
            {
                return;
            }

            this.content_label.Text = (string)json["name"];


            if ((string)json["codec"] == "image")
            {
                this.content_duration.Text = mainForm.config_Control.getDefaultTimePictures().ToString() + " Seconds";
            }
            else
            {
                this.content_duration.Text = (string)json["duration"] + " Seconds";
            }

            this.content_path.Text = "local: " + (string)json["fullname"] + Environment.NewLine;
            this.content_codec.Text = (string)json["codec"];

            this.content_state.Text = (string)json["state"];

            if (this.content_codec.Text == "image" && (string)json["state"] != "file not found")
            {
                mainForm.thumb_pic.Image = new Bitmap((string)json["fullname"]);
            }

            if(json.ContainsKey("fps"))
            {
                this.content_fps.Text = json["fps"].ToString();
            }
            else
            {
                this.content_fps.Text = "unknown";
            }

            if(json.ContainsKey("width"))
            {
                this.content_resolution.Text = json["width"]?.ToString() + "x" + json["height"]?.ToString();
            }
            else
            {
                this.content_resolution.Text = "unknown";
            }
        }

        /// <summary>
        /// Removes a folder subtree. Each pass handles items[0], because removing a child shifts
        /// the collection, and the loop runs the original child count. Untagged children go through
        /// removeTreeViewNode, while tagged ones are treated as subfolders and handled recursively.
        /// The folder itself is detached last without a store lookup.
        /// </summary>
        private void removeFolderEntrys(TreeNode treenode)
        {
            TreeNodeCollection items = treenode.Nodes;

            int j = items.Count;
            for (int i = 0; i < j; i++)
            {
                if(items[0].Tag == null)
                {
                    removeTreeViewNode(items[0]);
                }
                else
                {
                    removeFolderEntrys(items[0]);
                }

                
            }

            treenode.Remove();
        }

        /// <summary>
        /// Handles the folder context menu by item Name: add files into the selected node, remove,
        /// rename, upload, or add a subfolder. The Reload item is served by its own Click handler.
        /// </summary>
        private void treeview_menustrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "addFile")
            {
                add_file(this.treeView1.SelectedNode);
            }
            else if (e.ClickedItem.Name == "remove")
            {
                // Remove clears the children the same way removeFolderEntrys does. The folder
                // itself then goes to removeTreeViewNode, which also blanks playlist cells tagged
                // with the folder's handle.
                if (this.treeView1.SelectedNode.Name != "Project")
                {
                    TreeNodeCollection items = this.treeView1.SelectedNode.Nodes;

                    int j = items.Count;
                    for (int i = 0; i < j; i++)
                    {
                        if (items[0].Tag == null)
                        {
                            removeTreeViewNode(items[0]);
                        }
                        else
                        {
                            removeFolderEntrys(items[0]);
                        }
                    }

                    removeTreeViewNode(this.treeView1.SelectedNode);
                }
            }
            else if (e.ClickedItem.Name == "rename")
            {
                if (this.treeView1.SelectedNode.Name != "Project")
                {
                    this.treeView1.LabelEdit = true;
                    nameBeforEdit = this.treeView1.SelectedNode.Text;
                    this.treeView1.SelectedNode.BeginEdit();
                }
            }
            else if (e.ClickedItem.Name == "uploadite")
            {
                if (this.treeView1.SelectedNode != null)
                    mainForm.check_content(this.treeView1.SelectedNode);
            }
            else if(e.ClickedItem.Name == "AddFolder")
            {
                // The new folder gets neither a handle nor a Tag here, and its label edit starts
                // immediately.
                TreeFolder node = new TreeFolder("new Folder");

                this.treeView1.SelectedNode.Nodes.Add(node);
                this.treeView1.LabelEdit = true;
                nameBeforEdit = node.Text;
                node.BeginEdit();

            }


        }

        /// <summary>
        /// Handles the media file context menu by item Name. Reload, Replace File and Convert are
        /// wired to their own Click handlers and have no branch here.
        /// </summary>
        private void treeview_menustrip_file_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "remove")
            {
                if (this.treeView1.SelectedNode.Name != "Project")
                {

                    List<TreeNode> list = new List<TreeNode>();
                    // The nodes AddChildren places in list are removed before the selected node.
                    mainForm.AddChildren(list, this.treeView1.SelectedNode);                 

                    for (int i = 0;i< list.Count;i++)
                    {
                        removeTreeViewNode(list[i]);
                    }

                    removeTreeViewNode(this.treeView1.SelectedNode);
                }
            }
            else if (e.ClickedItem.Name == "renameContent")
            {
                if (this.treeView1.SelectedNode.Name != "Project")
                {
                    this.treeView1.LabelEdit = true;
                    nameBeforEdit = this.treeView1.SelectedNode.Text;
                    this.treeView1.SelectedNode.BeginEdit();
                }
            }
            else if (e.ClickedItem.Name == "addInPlaylistToolStripMenuItem")
            {
                // A file is added only when its codec is not "converting" and it has a "duration";
                // otherwise the click does nothing.
                if ((string)mainForm.json_filenames[treeView1.SelectedNode.Name]["codec"] != "converting" && mainForm.json_filenames[treeView1.SelectedNode.Name]["duration"] != null)
                {
                    mainForm.add_file_to_playlist(treeView1.SelectedNode.Name);
                }
            }

            else if (e.ClickedItem.Name == "insertInPlaylistToolStripMenuItem")
            {
                if ((string)mainForm.json_filenames[treeView1.SelectedNode.Name]["codec"] != "converting" && mainForm.json_filenames[treeView1.SelectedNode.Name]["duration"] != null)
                {
                    mainForm.insert_file_to_playlist(treeView1.SelectedNode.Name);
                }
            }
            else if (e.ClickedItem.Name == "replaceEntrysToolStripMenuItem")
            {
                try
                {
                    // In the selected playlist tab, every slot cell whose BackColor is LightGray
                    // is pointed at this node, with Value taking its Text and Tag its handle.
                    // paste_undo_string keeps the previous handle of the last replaced cell that
                    // had one. Nothing happens when the grid has no current cell.
                    DataGridView dgw = (DataGridView)mainForm.tabControl1.SelectedTab.Controls["playlistControl"].Controls["dgw"];
                    PlaylistControl playlistControl = (PlaylistControl)mainForm.tabControl1.SelectedTab.Controls["playlistControl"];
                    if (dgw != null && dgw.CurrentCell != null)
                    {
                        for (int x = 0; x < dgw.RowCount; x++)
                        {
                            for (int y = 1; y < mainForm.slotsList.Count() + 1; y++)
                            {
                                if (dgw.Rows[x].Cells[y].Style.BackColor == Color.LightGray)
                                {
                                    if (dgw.Rows[x].Cells[y].Tag != null)
                                    {
                                        mainForm.paste_undo_string = dgw.Rows[x].Cells[y].Tag.ToString();
                                    }
                                    dgw.Rows[x].Cells[y].Value = this.treeView1.SelectedNode.Text;
                                    dgw.Rows[x].Cells[y].Tag = this.treeView1.SelectedNode.Name;
                                }
                            }
                        }
                        playlistControl.selecedCells.Clear();
                    }
                }
                catch (Exception ex)
                {
                    mainForm.debugger_write(ex, "replaceEntrysToolStripMenuItem_Click");
                }
            }
            else if (e.ClickedItem.Name == "removeToolStripMenuItem")
            {
                if (this.treeView1.SelectedNode != null)
                {
                    if (this.treeView1.SelectedNode.Name != "Project")
                    {
                        // This branch acts only when the remove_shure option is checked and the
                        // dialog returns OK. It then removes the nodes in mainForm.dragTreeNodes
                        // the same way the Delete key does.
                        if (mainForm.config_Control.remove_shure.Checked)
                        {
                            if (MessageBox.Show("Shure", "Remove Content?", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                if (mainForm.dragTreeNodes == null)
                                {
                                    return;
                                }

                                for (int i = 0; i < mainForm.dragTreeNodes.Length; i++)
                                {
                                    if (mainForm.dragTreeNodes[i].Parent != null)
                                    {
                                        List<TreeNode> list = new List<TreeNode>();
                                        mainForm.AddChildren(list, mainForm.dragTreeNodes[i]);

                                        for (int x = 0; x < list.Count; x++)
                                        {
                                            removeTreeViewNode(list[x]);
                                        }
                                        removeTreeViewNode(mainForm.dragTreeNodes[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (e.ClickedItem.Name == "uploadItem")
            {
                // Upload covers every node returned by getNodes, not only the one clicked.
                foreach (TreeElement node in treeView1.getNodes())
                {
                    mainForm.check_content(node);
                }
            }
            else if (e.ClickedItem.Name == "findStripMenuItem1")
            {

                if (treeView1.SelectedNode != null && treeView1.SelectedNode.Name != "Project")
                {
                    // Explorer is started with /select so the file is highlighted in its folder; a
                    // missing file is only logged.
                    if (File.Exists((string)mainForm.json_filenames[this.treeView1.SelectedNode.Name]["fullname"]))
                    {
                        string argument = "/select, \"" + (string)mainForm.json_filenames[this.treeView1.SelectedNode.Name]["fullname"] + "\"";
                        Process.Start("explorer.exe", argument);
                    }
                    else
                    {
                        mainForm.debugger_write(null, "File does not Exist on Local Server.");
                    }
                }
            }
        }

        /// <summary>
        /// Records the nodes a later Delete or Remove acts on. A left click selects the node under
        /// the cursor and stores getNodes() in mainForm.dragTreeNodes and the node in dragTreeNode,
        /// except on the Project root. It refreshes the info panel for "folder" and "liveinput"
        /// tags and untagged files. Other buttons select and store the nodes but clear
        /// dragTreeNode.
        /// </summary>
        private void treeview_mousedown(object sender, MouseEventArgs e)
        {
            try { 
                if (e.Button == MouseButtons.Left)
                {

                    this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
                    if (this.treeView1.SelectedNode != null)
                    {

                        switch (this.treeView1.SelectedNode.Name)
                        {
                            case "Project":
                                break;
                            default:
                                mainForm.dragTreeNodes = treeView1.getNodes();
                                mainForm.dragTreeNode = this.treeView1.SelectedNode;
                                break;
                        }

                        if (this.treeView1.SelectedNode.Tag != null)
                        {
                            if (this.treeView1.SelectedNode.Tag.ToString() == "folder")
                            {
                                refreshMediaInfo(this.treeView1.SelectedNode);
                            }

                            if (this.treeView1.SelectedNode.Tag.ToString() == "liveinput")
                            {
                                refreshMediaInfo(this.treeView1.SelectedNode);
                            }
                        }
                        else
                        {
                            refreshMediaInfo(this.treeView1.SelectedNode);
                        }
                    }
                }
                else
                {
                    this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
                    mainForm.dragTreeNodes = treeView1.getNodes();
                    mainForm.dragTreeNode = null;
                }
            }
            catch (Exception ex)
            {
                this.mainForm.debugger.AppendText(ex.ToString() + Environment.NewLine);
            }


            
        }

        /// <summary>
        /// Blanks the info fields under a heading. When the heading already shows msg, nothing is
        /// rewritten.
        /// </summary>
        void resetMediaInfo(string msg)
        {
            if (content_label.Text != msg)
            {
                content_label.Text = msg;
                content_duration.Text = "";
                content_path.Text = "";
                content_codec.Text = "";
                content_state.Text = "";

                content_fps.Text = "";
                content_resolution.Text = "";
            }

        }

        /// <summary>
        /// Shows metadata and a preview for a node. A node with no store entry shows only its text.
        /// A missing file is marked "file not found", written to json_filenames and given the
        /// broken icon. Otherwise an image is loaded directly, and a video uses a thumbnail bitmap
        /// beside the file, made by the tool at ffmpeg_path when absent.
        /// </summary>
        void refreshMediaInfo(TreeNode treenode)
        {
            // The previous preview is disposed under a lock on thumb_pic, the same lock this
            // method takes whenever it assigns a new image.
            lock (mainForm.thumb_pic)
            {
                if (mainForm.thumb_pic.Image != null)
                {
                    mainForm.thumb_pic.Image.Dispose();
                }
                mainForm.thumb_pic.Image = null;
            }

            if (treenode == null)
            {
                resetMediaInfo("Nothing Selected");
                return;
            }

            // A null result from getJsonKeyFromMainJson resets the panel to the node's own text.
            jsonKeyValue jsonKeyValue = mainForm.getJsonKeyFromMainJson(treenode.Name);
            if (jsonKeyValue == null)
            {
                resetMediaInfo(treenode.Text);
                return;
            }

            JObject json = jsonKeyValue.json;
            if (json == null)
            {
                resetMediaInfo(treenode.Text);
                return;
            }

            this.content_label.Text = (string)json["name"];

            if ((string)json["codec"] == "image")
            {
                this.content_duration.Text = mainForm.config_Control.getDefaultTimePictures().ToString() + " Seconds";
            }
            else
            {
                this.content_duration.Text = (string)json["duration"] + " Seconds";
            }

            this.content_path.Text = "local: " + (string)json["fullname"] + Environment.NewLine;
            this.content_codec.Text = (string)json["codec"];

            FileInfo fileInfo = new FileInfo((string)json["fullname"]);
            
            // All three image keys are set, so the broken icon shows whether or not the node is
            // selected. The updated entry is stored in json_filenames under the node's Name.
            if (!fileInfo.Exists)
            {
                json["state"] = "file not found";
                this.content_state.Text = (string)json["state"];
                mainForm.json_filenames[treenode.Name] = (JObject)json;
                treenode.StateImageKey = "media_broken.png";

                treenode.ImageKey = "media_broken.png";
                treenode.SelectedImageKey = "media_broken.png";

                return;
            }

            this.content_state.Text = (string)json["state"];

            if (this.content_codec.Text == "image" && (string)json["state"] != "file not found")
            {
                lock (mainForm.thumb_pic)
                {
                    mainForm.thumb_pic.Image = new Bitmap((string)json["fullname"]);
                }
            }
            else
            {
                // The thumbnail path is the media path minus its extension plus "_thumb.bmp", so
                // C:\media\clip.mp4 becomes C:\media\clip_thumb.bmp. These are the files that
                // drag-drop and add_file skip.
                string thumb_file = fileInfo.FullName.Replace(fileInfo.Extension, "") + "_thumb.bmp";
                if (!File.Exists(thumb_file))
                {
                    Process ffmpegProcess = new Process();
                    // Takes one frame at the 1-second mark, overwriting with -y, scaled to a fifth
                    // of the stored size: 1920x1080 gives 384x216. Integer division truncates, so
                    // a width of 1366 gives 273.
                    ProcessStartInfo startInfo = new ProcessStartInfo(mainForm.ffmpeg_path, "-i \"" + (string)json["fullname"] + "\" -ss 00:00:01.00  -y -s " + ((int)json["width"] / 5) + "x" + ((int)json["height"] / 5) + " -vframes 1 \"" + thumb_file + "\"");


                    startInfo.UseShellExecute = false;
                    startInfo.RedirectStandardError = true;
                    startInfo.RedirectStandardOutput = true;
                    startInfo.CreateNoWindow = true;

                    ffmpegProcess.StartInfo = startInfo;
                    // The process is started but not waited on. thumb_path records the expected
                    // file, and change_thumb receives it on a new thread.
                    ffmpegProcess.Start();

                    mainForm.thumb_path = thumb_file;
                    Thread thread = new Thread(() => mainForm.change_thumb(thumb_file));
                    thread.Start();
                }
                else
                {
                    lock (mainForm.thumb_pic)
                    {
                        mainForm.thumb_pic.Image = new Bitmap(thumb_file);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a folder under the selected node and starts its rename. Nothing happens with no
        /// selection or on the input root, and an untagged selection is replaced by Project. The
        /// folder's Tag follows the first FullPath segment: "folder-Comp" under Composition, and
        /// "folder" for Project and any category without a case.
        /// </summary>
        private void btn_add_folder_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }

            if (this.treeView1.SelectedNode.Name == "input")
            {
                return;
            }

            if (this.treeView1.SelectedNode == null)
            {
                this.treeView1.SelectedNode = this.treeView1.Nodes["Project"];
            }
            if (this.treeView1.SelectedNode.Tag == null)
            {
                this.treeView1.SelectedNode = this.treeView1.Nodes["Project"];
            }

            if(this.treeView1.SelectedNode.FullPath.Split('\\').Length == 0)
            {
                return;
            }

            TreeFolder folder = new TreeFolder("new Folder");

            this.treeView1.SelectedNode.Nodes.Add(folder);
            TreeNode parent = null;

            switch (this.treeView1.SelectedNode.FullPath.Split('\\')[0])
            {
                case "Text Composition":
                    parent = treeView1.Nodes["TextComposition"];
                    folder.Tag = "folder-TextComp";
                    break;

                case "Composition":
                    parent = treeView1.Nodes["Composition"];
                    folder.Tag = "folder-Comp";
                    break;

                case "Multirotation":
                    parent = treeView1.Nodes["Multirotation"];
                    folder.Tag = "folder-Multi";
                    break;

                default:
                    parent = treeView1.Nodes["Project"];
                    folder.Tag = "folder";
                    break;
            }

            if (parent != null)
            {
                parent.Expand();
            }

            // A fresh handle becomes the folder's Name before the sort and edit begin.
            folder.Name = createHandle();

            this.treeView1.LabelEdit = true;
            this.treeView1.Sort();
            nameBeforEdit = folder.Text;
            folder.BeginEdit();


        }

        private void btn_add_file_Click(object sender, EventArgs e)
        {
            add_file(null);
        }

        /// <summary>
        /// Imports files from a multi-select dialog into node, or into Project when node is null.
        /// With several files, hidden files, metadata files and thumbnails are skipped, and the
        /// imported nodes are added together. A single file goes to import_file with a different
        /// fourth argument, and its result is not added here.
        /// </summary>
        public void add_file(TreeNode node = null)
        {
            OpenFileDialog fd = new OpenFileDialog();

            fd.Multiselect = true;
            fd.Filter = "Content (*.mov;*.wmv;*.mpg;*mpg2;*m2v;*.mp4;*.jpg;*.png;*.tif;*.bmp;*.jpeg;*.wav)|*.mov;*.wmv;*.mpg;*mpg2;*m2v;*.mp4;*.jpg;*.png;*.tif;*.bmp;*.jpeg;*.wav";

            if (fd.ShowDialog() == DialogResult.OK)
            {
                if (node == null)
                {
                    node = treeView1.Nodes["Project"];
                    if (node == null)
                    {
                        return;
                    }
                }

                if (fd.FileNames.Length > 1)
                {
                    List<TreeElement> importFiles = new List<TreeElement>();
                    for (int i = 0; i < fd.FileNames.Length; i++)
                    {
                        FileInfo fileinfo = new FileInfo(fd.FileNames[i]);
                        if (fileinfo.FullName.Contains(".DS_Store") || fileinfo.Name.StartsWith("._") || fileinfo.Attributes.HasFlag(FileAttributes.Hidden))
                        {
                            // ignore
                        }
                        else
                        {
                            if (fileinfo.Name.Length - fileinfo.Exists.ToString().Length > 6 && fileinfo.Name.Replace(fileinfo.Extension, "").Substring(fileinfo.Name.Replace(fileinfo.Extension, "").Length - 6) == "_thumb")
                            {
                                continue;
                            }

                            TreeElement item = mainForm.import_file(fd.FileNames[i], node, false, true, false);
                            if (item != null)
                            {
                                importFiles.Add(item);
                            }
                        }
                    }

                    if (importFiles.Count > 0)
                    {
                        node.Nodes.AddRange(importFiles.ToArray());
                    }
                }
                else
                {
                    mainForm.import_file(fd.FileName, node, false, false, false);
                }
            }
        }
        /// <summary>
        /// Re-points the selected media file at a new path chosen in a dialog; only untagged nodes
        /// are handled. The entry's fullname is written first, then import_file runs against the
        /// Project root with its first flag set. The returned node's info is shown, and
        /// checkResource recolours the playlist cells that reference it.
        /// </summary>
        private void replace_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Tag == null)
                {
                    OpenFileDialog fd = new OpenFileDialog();
                    fd.Filter = "Content (*.mov;*.wmv;*.mpg;*mpg2;*m2v;*.mp4;*.jpg;*.png;*.tif;*.bmp;*.jpeg;*.wav)|*.mov;*.wmv;*.mpg;*mpg2;*m2v;*.mp4;*.jpg;*.png;*.tif;*.bmp;*.jpeg;*.wav";

                    if (fd.ShowDialog() == DialogResult.OK)
                    {

                        mainForm.json_filenames[treeView1.SelectedNode.Name]["fullname"] = fd.FileName;

                        TreeElement node = mainForm.import_file(fd.FileName, treeView1.Nodes["Project"], true, false, false);

                        refreshMediaInfo(node);
                        if (node != null)
                        {
                            checkResource(node.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recolours every cell whose Tag equals handle, column 0 included, across all tabs that
        /// hold a PlaylistControl.
        /// </summary>
        void checkResource(string handle)
        {
            foreach (TabPage tp in mainForm.tabControl1.TabPages)
            {
                PlaylistControl playlistControl = tp.Controls["playlistControl"] as PlaylistControl;
                if(playlistControl != null)
                {
                    DataGridView dgw = playlistControl.getDgw();
                    if(dgw != null)
                    {
                        foreach(DataGridViewRow row in dgw.Rows)
                        {
                            foreach(DataGridViewCell cell in row.Cells)
                            {
                                if(cell.Tag != null)
                                {
                                    if(cell.Tag.ToString() == handle)
                                    {
                                        cell.Style.BackColor = Color.FromArgb(124,134,134);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Returns name, or name with "(n)" appended, so that no entry in json has that "name"; the
        /// scan restarts after each bump. With "New Composition" and "New Composition(1)" present,
        /// the base is taken (count 1), "(1)" is taken (count 2), and "New Composition(2)" is
        /// returned. A null store returns "", and the comparison is ordinal and case-sensitive.
        /// </summary>
        string checkName(JObject json, string name)
        {
            if (json == null)
            {
                return "";
            }
            string rename = name;

            int renameCount = 0;
            bool found = true;
            while (found)
            {
                found = false;
                foreach (JProperty property in json.Children().OfType<JProperty>())
                {
                    if (property.Value["name"] != null && (string)property.Value["name"] == rename)
                    {
                        renameCount++;
                        rename = name + "(" + renameCount.ToString() + ")";
                        found = true;
                        break;
                    }
                }
            }

            return rename;
        }

        /// <summary>
        /// Adds an empty composition, also used by btn_add_comp. When the selection's first
        /// FullPath segment is "Composition" the node goes under the selected node, otherwise under
        /// the Composition root. The entry holds empty files, the default picture time, the unique
        /// name and a new handle, which also replaces the name addTreeNode put into Name.
        /// </summary>
        private void addComposition_Click(object sender, EventArgs e)
        {
            string name = checkName(mainForm.json_compositions, "New Composition");
           
            TreeNode parent = null;

            if (treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && treeView1.SelectedNode.FullPath.Split('\\')[0] == "Composition")
            {
                parent = treeView1.SelectedNode;
            }
         
            TreeNode node = addTreeNode(name, "Composition", parent);

            if(node == null)
            {
                return;
            }

            JObject json = new JObject();
            JArray files = new JArray();

            json.Add("files", files);
            json.Add("duration", mainForm.config_Control.getDefaultTimePictures());
            json.Add("name", name);
            string handle = createHandle();
            json.Add("handle", handle); // generate handle
            node.Name = handle;
            mainForm.json_compositions.Add(handle, json);




        }

        /// <summary>
        /// Adds an empty text composition the same way, keyed under a new handle and with an extra
        /// "text" property. The selection becomes the parent when its first FullPath segment is
        /// "Text Composition".
        /// </summary>
        private void addTextComposition_Click(object sender, EventArgs e)
        {
            string name = checkName(mainForm.json_textcompositions, "New Text Composition");

            TreeNode parent = null;

            if (treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && treeView1.SelectedNode.FullPath.Split('\\')[0] == "Text Composition")
            {
                parent = treeView1.SelectedNode;
            }

            TreeNode node = addTreeNode(name, "Text", parent);

            if(node == null)
            {
                return;
            }

            JObject json = new JObject();
            JArray files = new JArray();

            json.Add("files", files);
            json.Add("duration", mainForm.config_Control.getDefaultTimePictures());
            json.Add("name", name);
            json.Add("text", files);
            string handle = createHandle();
            json.Add("handle", handle); // generate handle
            node.Name = handle;
            mainForm.json_textcompositions.Add(handle, json);
        }

        /// <summary>
        /// Concatenates the current year, month, day, second and millisecond without padding or
        /// separators, then a non-negative random int. Hours and minutes are not included.
        /// </summary>
        public string createHandle()
        {
            return DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + m_rndNumber.Next().ToString();
        }

        /// <summary>
        /// Creates a composition from a playlist row, with one files entry per slot and a null
        /// handle stored as "". handles needs at least slotsList.Count elements. The entry is keyed
        /// by node.Name, which addTreeNode set to the display name, and it has no "handle"
        /// property. Returns the name used.
        /// </summary>
        public string addCompositionFromPlaylist(string[] handles, int duration)
        {
            string name = checkName(mainForm.json_compositions, "New Composition");

            TreeNode node = addTreeNode(name, "Composition");

            if(node == null)
            {
                return null;
            }

            JObject json = new JObject();
            JArray files = new JArray();

            for (int i = 0; i < mainForm.slotsList.Count(); i++)
            {
                if(handles[i] == null)
                {
                    files.Add("");
                }
                else
                {
                    files.Add(handles[i]);
                }
                
            }

            json.Add("files", files);
            json.Add("duration", duration);
            json.Add("name", name);
       

            mainForm.json_compositions.Add(node.Name, json);
            // The Composition root is expanded and the new node selected so it is visible at once.
            treeView1.Nodes["Composition"].Expand();
            treeView1.SelectedNode = node;

            return name;
        }


        /// <summary>
        /// Before a composition-like entry is deleted, some playlist cells get their file's name
        /// back. These are cells showing the entry's key as Value and one of its files as Tag; they
        /// get the name from json_filenames, or "" when the file is gone. Columns 1 to ColumnCount
        /// - 2 of every tab are scanned once per files element. The key removed is the selected
        /// node's Name, which equals Node in both callers.
        /// </summary>
        private void checkComposition(JObject json, TreeNode Node)
        {
            if (json.ContainsKey(Node.Name))
            {
                for (int i = 0; i < json[Node.Name]["files"].Count(); i++)
                {
                    for (int x = 0; x < mainForm.tabControl1.TabPages.Count; x++)
                    {
                        DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[x].Controls["playlistControl"].Controls["dgw"];
                        if (dgw != null)
                        {
                            for (int e = 0; e < dgw.RowCount - 0; e++)
                            {
                                for (int z = 1; z < dgw.ColumnCount - 1; z++)
                                {
                                    if (dgw.Rows[e].Cells[z].Tag != null && dgw.Rows[e].Cells[z].Value != null)
                                    {
                                        if (Node.Name == dgw.Rows[e].Cells[z].Value.ToString())
                                        {
                                            string handle = dgw.Rows[e].Cells[z].Tag.ToString();
                                            if (handle == json[Node.Name]["files"][i].ToString())
                                            {
                                                if (mainForm.json_filenames[handle] != null)
                                                {
                                                    dgw.Rows[e].Cells[z].Value = mainForm.json_filenames[handle]["name"];
                                                }
                                                else
                                                {
                                                    dgw.Rows[e].Cells[z].Value = "";
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            json.Remove(treeView1.SelectedNode.Name);
        }

        /// <summary>
        /// Removes the selected composition-like node and its entry. Composition, Text,
        /// Multirotation and Web go through checkComposition, and Multirotation also calls
        /// removeMulti. Sub composition cells tagged with the handle are blanked directly before
        /// the entry goes. The node is detached for any non-null Tag, including kinds without a
        /// branch.
        /// </summary>
        private void removeComposition_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null || this.treeView1.SelectedNode.Tag == null)
            {
                return;
            }

            if(this.treeView1.SelectedNode.Tag.ToString() == "Composition")
            {
                checkComposition(mainForm.json_compositions, this.treeView1.SelectedNode);
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "Text")
            {
                checkComposition(mainForm.json_textcompositions, this.treeView1.SelectedNode);
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "Multirotation")
            {
                checkComposition(mainForm.json_multirotation, this.treeView1.SelectedNode);
                mainForm.removeMulti(this.treeView1.SelectedNode.Name);
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "SubComposition")
            {
                for (int i = 0; i < mainForm.tabControl1.TabPages.Count; i++)
                {
                    DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                    if (dgw != null)
                    {
                        for (int x = 0; x < dgw.RowCount - 0; x++)
                        {
                            for (int y = 1; y < dgw.ColumnCount - 1; y++)
                            {
                                if (dgw.Rows[x].Cells[y].Tag != null)
                                {
                                    if (dgw.Rows[x].Cells[y].Tag.ToString() == this.treeView1.SelectedNode.Name)
                                    {
                                        dgw.Rows[x].Cells[y].Tag = "";
                                        dgw.Rows[x].Cells[y].Value = "";
                                    }
                                }
                            }
                        }
                    }
                }

                mainForm.json_subCompositions.Remove(this.treeView1.SelectedNode.Name);
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "Web")
            {
                checkComposition(mainForm.json_webresource, this.treeView1.SelectedNode);
            }

            this.treeView1.SelectedNode.Remove();
        }



        private void renameComposition_Click(object sender, EventArgs e)
        {
            

            this.treeView1.LabelEdit = true;
            nameBeforEdit = this.treeView1.SelectedNode.Text;
            this.treeView1.SelectedNode.BeginEdit();

           

        }

        /// <summary>
        /// Opens the editor for the selected composition-like node. Any open editor is closed
        /// through its close button and every field is cleared. Then one editor of the matching
        /// kind is created from the store entry, sized like tabControl1, anchored on all sides and
        /// brought to the front of mainForm.
        /// </summary>
        private void showComposition_Click(object sender, EventArgs e)
        {
            if (composition != null && !composition.IsDisposed)
            {
                composition.close_btn.PerformClick();
            }
            composition = null;

            if (textcomposition != null && !textcomposition.IsDisposed)
            {
                textcomposition.close_btn.PerformClick();
            }
            textcomposition = null;

            if (rotationcomp != null && !rotationcomp.IsDisposed)
            {
                rotationcomp.close_btn.PerformClick();
            }

            if (subComposition != null && !subComposition.IsDisposed)
            {
                subComposition.close_btn.PerformClick();
            }
            subComposition = null;

            if (webcontrol != null && !webcontrol.IsDisposed)
            {
                webcontrol.close_btn.PerformClick();
            }
            webcontrol = null;

            rotationcomp = null;

            #region ShowComposition


            if (this.treeView1.SelectedNode.Tag.ToString() == "Composition")
            {
                composition = new CompositionControl();

                JEnumerable<JToken> values = mainForm.json_compositions.Children();

                // Looks for an entry whose "name" equals the node's Name, a node keyed by its
                // display name. If the Contains test does not find "handle", the entry moves to a
                // fresh handle key and the node's Name is updated, so the lookup below finds it.
                foreach(JProperty property in mainForm.json_compositions.Children().OfType<JProperty>())
                {
                    if (property.Value["name"].ToString() == this.treeView1.SelectedNode.Name)
                    {
                        if (!property.Value.Contains((JToken)"handle"))
                        {
                            string handle = createHandle();
                            property.Value["handle"] = handle;
                            mainForm.json_compositions.Remove(property.Name);
                            treeView1.SelectedNode.Name = handle;
                            mainForm.json_compositions.Add(handle, property.Value);
                            break;
                        }
                    }
                }

                // If the key is still missing, the error is logged and nothing opens; the
                // CompositionControl created above is not added to the form.
                if(!mainForm.json_compositions.ContainsKey(this.treeView1.SelectedNode.Name))
                {
                    mainForm.debugger_write(null, "Error reading Composition.");
                    return;
                }

                composition.init(mainForm, (JObject)mainForm.json_compositions[this.treeView1.SelectedNode.Name]);

                composition.Name = (string)mainForm.json_compositions[this.treeView1.SelectedNode.Name]["name"];
                composition.Location = new Point(293, 159);
                composition.Size = mainForm.tabControl1.Size;
                composition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                composition.name_lb.Text = composition.Name;
                mainForm.Controls.Add(composition);
                composition.BringToFront();
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "Multirotation")
            {
                rotationcomp = new MultirotationControl();
                rotationcomp.init(mainForm, (JObject)mainForm.json_multirotation[this.treeView1.SelectedNode.Name], this.treeView1.SelectedNode);
                rotationcomp.Name = (string)mainForm.json_multirotation[this.treeView1.SelectedNode.Name]["name"];
                rotationcomp.Location = new Point(293, 159);
                rotationcomp.Size = mainForm.tabControl1.Size;
                rotationcomp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                rotationcomp.name_lb.Text = rotationcomp.Name;
                mainForm.Controls.Add(rotationcomp);
                rotationcomp.BringToFront();
            }
            else if (this.treeView1.SelectedNode.Tag.ToString() == "SubComposition")
            {
                subComposition = new SubCompositionControl();
                subComposition.init(mainForm, (JObject)mainForm.json_subCompositions[this.treeView1.SelectedNode.Name]);
                subComposition.Name = (string)mainForm.json_subCompositions[this.treeView1.SelectedNode.Name]["name"];
                subComposition.Location = new Point(293, 159);
                subComposition.Size = mainForm.tabControl1.Size;
                subComposition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                subComposition.name_lb.Text = subComposition.Name;
                mainForm.Controls.Add(subComposition);
                subComposition.BringToFront();
            }

            else if (this.treeView1.SelectedNode.Tag.ToString() == "Web")
            {
                webcontrol = new WebresourceControl();
                webcontrol.init(mainForm, (JObject)mainForm.json_webresource[this.treeView1.SelectedNode.Name]);
                webcontrol.Name = (string)mainForm.json_webresource[this.treeView1.SelectedNode.Name]["name"];
                webcontrol.Location = new Point(293, 159);
                webcontrol.Size = mainForm.tabControl1.Size;
                webcontrol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                webcontrol.name_lb.Text = webcontrol.Name;
                mainForm.Controls.Add(webcontrol);
                webcontrol.BringToFront();
            }
            else
            {
                // Text compositions and any other tag end up here. A node whose Name is not a key
                // is matched by the entry's "name" and takes that entry's key as its Name. Without
                // a usable entry nothing opens.
                if(mainForm.json_textcompositions[this.treeView1.SelectedNode.Name] == null)
                {
                    foreach (JProperty property in mainForm.json_textcompositions.Children().OfType<JProperty>())
                    {
                        if (property.Value["name"].ToString() == this.treeView1.SelectedNode.Name)
                        {
                            this.treeView1.SelectedNode.Name = property.Name;
                        }
                    }
                }

                if (mainForm.json_textcompositions[this.treeView1.SelectedNode.Name] == null || mainForm.json_textcompositions[this.treeView1.SelectedNode.Name]["name"] == null)
                {
                    return;
                }

                textcomposition = new TextCompositionControl();
                textcomposition.init(mainForm, (JObject)mainForm.json_textcompositions[this.treeView1.SelectedNode.Name]);
                textcomposition.Name = (string)mainForm.json_textcompositions[this.treeView1.SelectedNode.Name]["name"];
                textcomposition.Location = new Point(293, 159);
                textcomposition.Size = mainForm.tabControl1.Size;
                textcomposition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                textcomposition.name_lb.Text = textcomposition.Name;
                mainForm.Controls.Add(textcomposition);
                textcomposition.BringToFront();
            }

            #endregion
        }
        
        /// <summary>
        /// Duplicates the selected text composition. The JObject copy constructor copies the entry,
        /// so edits to the copy leave the original intact. The copy gets a unique name from
        /// checkName, such as "Intro(1)" for "Intro", a new handle as both key and node Name, and a
        /// node under the TextComposition root.
        /// </summary>
        private void copyTextComposition_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode.Tag.ToString() == "Text")
            {


                if (mainForm.json_textcompositions.ContainsKey(this.treeView1.SelectedNode.Name))
                {
                    string name = checkName(mainForm.json_textcompositions, this.treeView1.SelectedNode.Text);

                    TreeNode node = addTreeNode(name, "Text");

                    if(node == null)
                    {
                        return;
                    }

                    JObject json = new JObject((JObject)mainForm.json_textcompositions[this.treeView1.SelectedNode.Name]);
                    json["name"] = name;
                    string handle = createHandle();
                    node.Name = handle;
                    json["handle"] = handle;
                    mainForm.json_textcompositions.Add(handle, json);
                }
            }
        }

        /// <summary>
        /// Creates a TreeFile for a composition-like kind and attaches it under nodeSelected or
        /// under the root matching tag, with "Text" going to TextComposition. An unknown tag
        /// without nodeSelected returns null. Name holds the display name until the caller replaces
        /// it with a handle.
        /// </summary>
        TreeNode addTreeNode(string name, string tag, TreeNode nodeSelected = null)
        {
            TreeFile item = new TreeFile(name);
            item.setType(tag);

            if (nodeSelected != null)
            {
                nodeSelected.Nodes.Add(item);
            }
            else
            {
                switch (tag)
                {
                    case "Text":
                        treeView1.Nodes["TextComposition"].Nodes.Add(item);
                        break;

                    case "Composition":
                        treeView1.Nodes["Composition"].Nodes.Add(item);
                        break;

                    case "Multirotation":
                        treeView1.Nodes["Multirotation"].Nodes.Add(item);
                        break;

                    case "SubComposition":
                        treeView1.Nodes["SubComposition"].Nodes.Add(item);
                        break;

                    case "Web":
                        treeView1.Nodes["Web"].Nodes.Add(item);
                        break;

                    default:
                        return null;
                }
            }

            item.Name = name;
            item.Tag = tag;

            return item;
        }

        /// <summary>
        /// Opening handler of composition_menustrip_file: Copy is shown only for text compositions,
        /// the one kind copyTextComposition_Click acts on.
        /// </summary>
        private void treeview_menustrip_folder_Opening(object sender, CancelEventArgs e)
        {
            if (this.treeView1.SelectedNode.Tag.ToString() == "Text")
            {
                this.composition_menustrip_file.Items["copy"].Visible = true;
            }
            else
            {
                this.composition_menustrip_file.Items["copy"].Visible = false;
            }
        }

        /// <summary>
        /// Starts one background conversion of the selected media file with the tool at
        /// ffmpeg_path. Audio becomes 16-bit PCM stereo WAV at 44.1 kHz, and images are refused.
        /// Video is encoded without audio in the configured format, adding an fps filter when
        /// framerate conversion is on and the stored fps differs. Output is
        /// "&lt;name&gt;_converted.&lt;ext&gt;" beside the source, and the stderr handler swaps it
        /// into the entry when done.
        /// </summary>
        private void convertItem_Click(object sender, EventArgs e)
        {
            if (conversion == true)
            {
                mainForm.debugger_write(null, "Conversion is running");
                return;
            }

            TreeNode selectedNode = this.treeView1.SelectedNode;
            if(selectedNode == null || selectedNode.Name == "")
            {
                return;
            }

            JObject json = (JObject)mainForm.json_filenames[selectedNode.Name];
            // codec holds the entry's "fullname" path; a missing or empty path ends the method.
            string codec = (string)json["fullname"];

            if (codec == null || codec == "")
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(codec);

            if (!fileInfo.Exists)
            {
                mainForm.debugger_write(null,"File is not existing on Manager System.");
                return;
            }
            
            // The confirmation dialog appears only when framerate conversion is enabled; with it
            // off the conversion starts directly.
            if (mainForm.config_Control.getConverterFramerateConversion() == false || MessageBox.Show("Convert File? This will change the FPS to Selected System FPS.", "Want to Convert file?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {

                Process ffmpegProcess = new Process();

                // Target rate is 60, or 50 when the systemFps box has index 1.
                double fps = 60;

                if(mainForm.config_Control.systemFps.SelectedIndex == 1)
                {
                    fps = 50;
                }

                ProcessStartInfo startInfo;

                bool aud = false;

                if (json.ContainsKey("codec") && json["codec"].ToString() == "audio")
                {
                    startInfo = new ProcessStartInfo(mainForm.ffmpeg_path, "-i \"" + codec + "\" -vn -acodec pcm_s16le -ar 44100 -ac 2  \"" + fileInfo.FullName.Replace(fileInfo.Extension, "") + "_converted.wav\"");

                    aud = true;
                }
                else if (json.ContainsKey("codec") && json["codec"].ToString() == "image")
                {
                    mainForm.debugger_write(null, "Don't need to convert Image. If not visible in engine please contact support");
                    return;
                }
                else
                {
                    ConverterFormat format = mainForm.config_Control.getConverterFromat();

                    // The default is a .mov container with the qtrle video codec, which CUSTOM
                    // keeps. HAP and HAP Q also use .mov and pass the configured chunk count.
                    string extension = "mov";
                    string pixFmt = "-c:v qtrle";

                    switch (format)
                    {
                        case ConverterFormat.HAP:
                            extension = "mov";
                            pixFmt = "-vcodec hap -format hap -chunks " + mainForm.config_Control.getConverterChunks().ToString();
                            break;
                        case ConverterFormat.HAPQ:
                            extension = "mov";
                            pixFmt = "-vcodec hap -format hap_q -chunks " + mainForm.config_Control.getConverterChunks().ToString();
                            break;
                        case ConverterFormat.CUSTOM:
                            break;
                    }

                    string fps_filter = "";
                    if (mainForm.config_Control.getConverterFramerateConversion() == true)
                    {
                        fps_filter = "-filter:v fps=fps=" + fps;
                    }

                    // When the stored fps already equals the target the filter is left out, so a
                    // 50 fps clip on a 50 fps system is only re-encoded. In either case clip.mp4
                    // becomes clip_converted.mov.
                    if (json.ContainsKey("fps") && (double)json["fps"] == fps)
                    {
                        startInfo = new ProcessStartInfo(mainForm.ffmpeg_path, "-i \"" + codec + "\" -y -an " + pixFmt + "  \"" + fileInfo.FullName.Replace(fileInfo.Extension, "") + "_converted." + extension + "\"");
                    }
                    else
                    {
                        startInfo = new ProcessStartInfo(mainForm.ffmpeg_path, "-i \"" + codec + "\" -y -an " + fps_filter + " " + pixFmt + "  \"" + fileInfo.FullName.Replace(fileInfo.Extension, "") + "_converted." + extension + "\"");
                    }

                }

                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardError = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.CreateNoWindow = true;

                ffmpegProcess.StartInfo = startInfo;
                ffmpegProcess.Start();

                // Handlers are attached after Start. BeginErrorReadLine and BeginOutputReadLine
                // then start asynchronous line reading, so each line raises an event off the UI
                // thread.
                ffmpegProcess.ErrorDataReceived += new DataReceivedEventHandler(p_ErrorDataReceived_ffprobe);
                ffmpegProcess.OutputDataReceived += new DataReceivedEventHandler(p_OutputDataReceived);
                ffmpegProcess.BeginErrorReadLine();
                ffmpegProcess.BeginOutputReadLine();

                // Recorded for the stderr handler. Every video branch writes .mov, and the audio
                // branch swaps the path to .wav.
                convertedFile = fileInfo.FullName.Replace(fileInfo.Extension, "") + "_converted.mov";
                if (aud)
                {
                    convertedFile = fileInfo.FullName.Replace(fileInfo.Extension, "") + "_converted.wav";
                }
                convertedHandle = selectedNode.Name;
                // Set last, once the process is running, so an exception earlier in the method
                // leaves it false.
                conversion = true;
            }
        }

        /// <summary>
        /// Forwards each stdout line, including the null that ends the stream, to the form's log.
        /// </summary>
        private void p_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            mainForm.debugger_write(null, e.Data);
        }

        /// <summary>
        /// A stderr line containing "video:" or "does not contain any stream" is taken as the end
        /// of the job. Under a lock on json_filenames, the entry gets the output path and is probed
        /// with videoInfo for codec, duration and size. fps is replaced only if the entry already
        /// has one. Conversion fields reset on success or a missing entry, and every line is
        /// logged.
        /// </summary>
        private void p_ErrorDataReceived_ffprobe(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && e.Data.Contains("video:") || e.Data != null && e.Data.Contains("does not contain any stream"))
            {
                mainForm.debugger_write(null, "end Converion");

                lock(mainForm.json_filenames)
                {
                    JObject json = (JObject)mainForm.json_filenames[convertedHandle];
                    if(json == null)
                    {
                        conversion = false;
                        mainForm.debugger_write(null, "Fail can't get internal fileName for replace.");
                        return;
                    }

                    json["fullname"] = convertedFile;

                    videoInfo vi = new videoInfo(convertedFile);
                    // A failed probe logs and returns; the new fullname is already stored and the
                    // conversion fields keep their values.
                    if (vi.success == false)
                    {
                        mainForm.debugger.AppendText("Can't import File. Codec not supported or Error" + Environment.NewLine);
                        return;
                    }

                    json["codec"] = vi.codec_name;
                    json["duration"] = vi.duration;
                    json["width"] = vi.width;
                    json["height"] = vi.height;
                    if(json.ContainsKey("fps"))
                    {
                        json["fps"] = vi.frameRate;
                    }
                    


                    vi = null;
                    conversion = false;

                    convertedHandle = "";
                    convertedFile = "";
                }
            }

            mainForm.debugger_write(null, e.Data);
        }

        /// <summary>
        /// Refreshes the info panel on selection. Tag "Input" reads the live input store, an
        /// untagged node reads the file store, and other tags leave the panel as it is. Errors are
        /// logged, not rethrown.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode node = this.treeView1.SelectedNode;
                if (node != null)
                {
                    object oTag = node.Tag;
                    if (oTag != null)
                    {
                        if (oTag.ToString() == "Input")
                        {
                            selectNode(true);
                        }
                    }
                    else
                    {
                        selectNode(false);
                    }

                }
            }
            catch(Exception ex)
            {
                mainForm.debugger_write(ex, "Node Selection Changed Treeview.");
            }


        }

        /// <summary>
        /// Adds a multirotation entry with zero count, speed, width and height beside files,
        /// duration, name and handle. An empty name from checkName means the store is null, and
        /// nothing is added. The node goes under the selection when its first FullPath segment is
        /// "Multirotation".
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // MULTIROTATION
            string name = checkName(mainForm.json_multirotation, "New Multirotation");
            if (name == "")
            {
                return;
            }


            TreeNode parent = null;


            TreeNode node = treeView1.SelectedNode;
            if (node == null)
            {
                return;
            }

            string[] path = node.FullPath.Split('\\');

            if (path.Length > 0 && path[0] == "Multirotation")
            {
                parent = node;
            }

            TreeNode addNode = addTreeNode(name, "Multirotation", parent);

            if (addNode == null)
            {
                return;
            }
            if(mainForm.config_Control == null)
            {
                return;
            }
            JObject json = new JObject();
            JArray files = new JArray();

            json.Add("files", files);
            json.Add("duration", mainForm.config_Control.getDefaultTimePictures());
            json.Add("count", 0);
            json.Add("speed", 0);
            json.Add("name", name);
            json.Add("width", 0);
            json.Add("height", 0);
            string handle = createHandle();
            json.Add("handle", handle); // generate handle
            addNode.Name = handle;
            mainForm.json_multirotation.Add(handle, json);
        }

        /// <summary>
        /// Starts a rename unless the node's Name equals one of the five listed strings; the old
        /// text is kept for AfterLabelEdit.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Name != "Project" && treeView1.SelectedNode.Name != "Multirotation" && treeView1.SelectedNode.Name != "Text Composition" && treeView1.SelectedNode.Name != "Liveinput" && treeView1.SelectedNode.Name != "Composition")
            {
                this.treeView1.LabelEdit = true;
                nameBeforEdit = this.treeView1.SelectedNode.Text;
                this.treeView1.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Removes the media files directly inside the selected node, then the node itself, which
        /// stays if any child carries a Tag. The cursor child stays put after a removal because the
        /// collection shifts, and it advances past tagged children. [file, comp, file] loses both
        /// files, comp stays, and so does the folder.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            
            if (treeView1.SelectedNode.Name != "Project" && treeView1.SelectedNode.Name != "Multirotation" && treeView1.SelectedNode.Name != "TextComposition" && treeView1.SelectedNode.Name != "Liveinput" && treeView1.SelectedNode.Name != "Composition")
            {
                TreeNodeCollection items = this.treeView1.SelectedNode.Nodes;

                int last = items.Count;
                int child = 0;
                for (int i = 0; i < last; i++)
                {
                    if (items[child].Tag == null)
                    {
                        removeTreeViewNode(items[child]);
                    }
                    else
                    {
                        child++;
                    }
                }

                if(child == 0)
                {
                    this.treeView1.SelectedNode.Remove();
                }

              
            }
           
        }

        /// <summary>
        /// Hands the selected node to check_content; several Upload items share this handler.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                mainForm.check_content(this.treeView1.SelectedNode);
            }
        }

        /// <summary>
        /// Leaving the tree mid-drag stops auto-scroll and clears the drag flag, as a drop does.
        /// </summary>
        private void treeView1_DragLeave(object sender, EventArgs e)
        {
            if (this.treeview_scroll != null)
            {
                this.treeview_scroll.Enabled = false;
            }

            this.treeView1.setDragDrop(false);
        }

        

        /// <summary>
        /// A mouse-up with nothing selected clears the info panel to "Nothing Selected" and selects
        /// the first root node.
        /// </summary>
        private void treeView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                refreshMediaInfo(null);
                this.treeView1.SelectedNode = this.treeView1.Nodes[0];
            }
        }

        private void resetLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(mainForm == null)
            {
                return;
            }

            mainForm.resetLayout();
        }

        /// <summary>
        /// Adds a sub composition with the same fields as a composition. Its name starts from "New
        /// Composition" but is made unique against json_subCompositions only.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            string name = checkName(mainForm.json_subCompositions, "New Composition");

            TreeNode parent = null;

            if (treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && treeView1.SelectedNode.FullPath.Split('\\')[0] == "SubComposition")
            {
                parent = treeView1.SelectedNode;
            }

            TreeNode node = addTreeNode(name, "SubComposition", parent);

            if (node == null)
            {
                return;
            }

            JObject json = new JObject();
            JArray files = new JArray();

            json.Add("files", files);
            json.Add("duration", mainForm.config_Control.getDefaultTimePictures());
            json.Add("name", name);
            string handle = createHandle();
            json.Add("handle", handle); // generate handle
            node.Name = handle;
            mainForm.json_subCompositions.Add(handle, json);
        }

        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                reloadMedia(this.treeView1.SelectedNode as TreeElement);
            }
        }

        /// <summary>
        /// Reimports a media node from its stored path. Folders and roots recurse into each child,
        /// and other nodes need a store entry with "fullname". The node returned by import_file
        /// replaces the argument and then gets its info panel refreshed, its playlist cells
        /// recoloured and check_content run.
        /// </summary>
        void reloadMedia(TreeElement node)
        {
            if(node == null)
            {
                return;
            }

            if(node.getTreeType() == bmTreeTypes.folder || node.getTreeType() == bmTreeTypes.root)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    reloadMedia(node.Nodes[i] as TreeElement);
                }
                return;
            }

     
            jsonKeyValue jsonKeyValue = mainForm.getJsonKeyFromMainJson(node.Name);
            if (jsonKeyValue == null)
            {
                return;
            }

            JObject Json = jsonKeyValue.json;
            if (Json.ContainsKey("fullname") == false)
            {
                return;
            }

            string fullname = (string)Json["fullname"];

            node = mainForm.import_file(fullname, node, true, false, false);
            if (node == null)
            {
                return;
            }

            refreshMediaInfo(node);
            checkResource(node.Name);
            mainForm.check_content(node);
        }

        /// <summary>
        /// Clears every live input: the json_liveinputs store is emptied first, then the input
        /// root's children. Playlist cells referring to inputs are not changed here.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            mainForm.json_liveinputs.RemoveAll();
            
            TreeNode node = treeView1.Nodes["input"];
            if(node == null)
            {
                return;
            }
            node.Nodes.Clear();
        }

        /// <summary>
        /// Adds a web resource whose fps follows the conversion rule: 50 when systemFps has index
        /// 1, otherwise 60.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            string name = checkName(mainForm.json_webresource, "New Web Resource");

            TreeNode parent = null;

            if (treeView1.SelectedNode.FullPath.Split('\\').Length > 0 && treeView1.SelectedNode.FullPath.Split('\\')[0] == "Web Resource")
            {
                parent = treeView1.SelectedNode;
            }

            TreeNode node = addTreeNode(name, "Web", parent);

            if (node == null)
            {
                return;
            }

            JObject json = new JObject();
            JArray files = new JArray();

            json.Add("files", files);
            json.Add("duration", mainForm.config_Control.getDefaultTimePictures());
            json.Add("fps", (mainForm.config_Control.systemFps.SelectedIndex == 1) ? (50) : (60));
            json.Add("name", name);

            string handle = createHandle();
            json.Add("handle", handle);
            node.Name = handle;

            mainForm.json_webresource.Add(handle, json);
        }

        #region Designer

        /// <summary>
        /// Container for the menus, image list and tooltip created with it in InitializeComponent;
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem addFile;
        private System.Windows.Forms.ToolStripMenuItem rename;
        private System.Windows.Forms.ToolStripMenuItem remove;
        private System.Windows.Forms.ToolStripMenuItem addInPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertInPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceEntrysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.Label content_state;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label content_codec;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label content_duration;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label content_label;
        private System.Windows.Forms.Label label8;
        private BMTextBox content_path;
        private System.Windows.Forms.Label label9;
        private BMPanel panel1;
        /// <summary>
        /// Holds the keys folder.png, media.png and media_broken.png. refreshMediaInfo switches a
        /// node to media_broken.png when its file is missing.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem renameContent;
        /// <summary>
        /// The handlers cast its nodes to TreeElement and rely on its getNodes and setDragDrop
        /// methods.
        /// </summary>
        public BMTreeview treeView1;
        private System.Windows.Forms.Label content_fps;
        private System.Windows.Forms.Label fpsLabel;
        private System.Windows.Forms.Label content_resolution;
        private System.Windows.Forms.Label resolutionLabel;
        private System.Windows.Forms.ToolStripMenuItem addComposition;
        private System.Windows.Forms.ToolStripMenuItem showComposition;
        private System.Windows.Forms.ToolStripMenuItem removeComposition;
        private System.Windows.Forms.ToolStripMenuItem renameComposition;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem findStripMenuItem1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BMPanel bmPanel1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copy;
        private System.Windows.Forms.ToolStripMenuItem convertItem;
        public BMButton btn_add_file;
        public BMButton btn_add_folder;
        public BMButton btn_add_comp;
        public BMButton replace;
        /// <summary>
        /// Context menu for folder nodes; one ItemClicked handler dispatches on item Name.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip treeview_menustrip_folder;
        /// <summary>
        /// Context menu for untagged media file nodes; one ItemClicked handler dispatches on item
        /// Name, with some items also wired to Click.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip treeview_nenustrip_file;
        public System.Windows.Forms.ContextMenuStrip composition_menustrip_folder;
        /// <summary>
        /// Shared menu for composition, text, sub composition, multirotation and web nodes; its
        /// Opening handler toggles the Copy item.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip composition_menustrip_file;
        public System.Windows.Forms.ContextMenuStrip textcomposition_menustrip_folder;
        private System.Windows.Forms.ToolStripMenuItem uploadItem;
        private System.Windows.Forms.ToolStripMenuItem uploadite;
        public System.Windows.Forms.ContextMenuStrip treeview_menustrip_multirotation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem replaceFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceBtn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip treeviewResizeMenue;
        private System.Windows.Forms.ToolStripMenuItem resetLayoutToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip subComposition_menustrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip live_menustrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ContextMenuStrip web_menustrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;

        /// <summary>
        /// Releases the designer container's components before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a three-row table with a 40-pixel toolbar, the tree filling the middle,
        /// and a 159-pixel info panel. The folder and file menus dispatch through one ItemClicked
        /// handler each, while other items use Click handlers, some shared. Both Reload items call
        /// reloadToolStripMenuItem_Click, and btn_add_comp calls addComposition_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectTreeControl));
            this.treeview_menustrip_multirotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeview_menustrip_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFile = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadite = new System.Windows.Forms.ToolStripMenuItem();
            this.rename = new System.Windows.Forms.ToolStripMenuItem();
            this.remove = new System.Windows.Forms.ToolStripMenuItem();
            this.treeview_nenustrip_file = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addInPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertInPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceEntrysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameContent = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.composition_menustrip_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.composition_menustrip_file = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.renameComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.copy = new System.Windows.Forms.ToolStripMenuItem();
            this.removeComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bmPanel1 = new BMPanel();
            this.treeviewResizeMenue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_add_folder = new BMButton();
            this.btn_add_file = new BMButton();
            this.btn_add_comp = new BMButton();
            this.treeView1 = new BMTreeview();
            this.panel1 = new BMPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.replace = new BMButton();
            this.content_fps = new System.Windows.Forms.Label();
            this.fpsLabel = new System.Windows.Forms.Label();
            this.content_resolution = new System.Windows.Forms.Label();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.content_state = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.content_codec = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.content_duration = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.content_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.content_path = new BMTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textcomposition_menustrip_folder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.subComposition_menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.live_menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.web_menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeview_menustrip_multirotation.SuspendLayout();
            this.treeview_menustrip_folder.SuspendLayout();
            this.treeview_nenustrip_file.SuspendLayout();
            this.composition_menustrip_folder.SuspendLayout();
            this.composition_menustrip_file.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.bmPanel1.SuspendLayout();
            this.treeviewResizeMenue.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.textcomposition_menustrip_folder.SuspendLayout();
            this.subComposition_menustrip.SuspendLayout();
            this.live_menustrip.SuspendLayout();
            this.web_menustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeview_menustrip_multirotation
            // 
            this.treeview_menustrip_multirotation.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.treeview_menustrip_multirotation.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.treeview_menustrip_multirotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.treeview_menustrip_multirotation.Name = "contextMenuStrip1";
            this.treeview_menustrip_multirotation.ShowImageMargin = false;
            this.treeview_menustrip_multirotation.Size = new System.Drawing.Size(103, 92);
            this.treeview_menustrip_multirotation.Text = "treeview";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem1.Text = "Add Multi";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem3.Text = "Upload";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem4.Text = "Rename";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem5.Text = "Remove";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "media.png");
            this.imageList1.Images.SetKeyName(2, "media_broken.png");
            // 
            // treeview_menustrip_folder
            // 
            this.treeview_menustrip_folder.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.treeview_menustrip_folder.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.treeview_menustrip_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFile,
            this.reloadToolStripMenuItem1,
            this.replaceBtn,
            this.uploadite,
            this.rename,
            this.remove});
            this.treeview_menustrip_folder.Name = "contextMenuStrip1";
            this.treeview_menustrip_folder.ShowImageMargin = false;
            this.treeview_menustrip_folder.Size = new System.Drawing.Size(93, 136);
            this.treeview_menustrip_folder.Text = "treeview";
            this.treeview_menustrip_folder.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.treeview_menustrip_ItemClicked);
            // 
            // addFile
            // 
            this.addFile.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.addFile.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.addFile.Name = "addFile";
            this.addFile.Size = new System.Drawing.Size(92, 22);
            this.addFile.Text = "Add File";
            // 
            // reloadToolStripMenuItem1
            // 
            this.reloadToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.reloadToolStripMenuItem1.Name = "reloadToolStripMenuItem1";
            this.reloadToolStripMenuItem1.Size = new System.Drawing.Size(92, 22);
            this.reloadToolStripMenuItem1.Text = "Reload";
            this.reloadToolStripMenuItem1.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // replaceBtn
            // 
            this.replaceBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.replaceBtn.Name = "replaceBtn";
            this.replaceBtn.Size = new System.Drawing.Size(92, 22);
            this.replaceBtn.Text = "Replace";
            // 
            // uploadite
            // 
            this.uploadite.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uploadite.Name = "uploadite";
            this.uploadite.Size = new System.Drawing.Size(92, 22);
            this.uploadite.Text = "Upload";
            // 
            // rename
            // 
            this.rename.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.rename.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.rename.Name = "rename";
            this.rename.Size = new System.Drawing.Size(92, 22);
            this.rename.Text = "Rename";
            // 
            // remove
            // 
            this.remove.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.remove.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remove.Name = "remove";
            this.remove.Size = new System.Drawing.Size(92, 22);
            this.remove.Text = "Remove";
            // 
            // treeview_nenustrip_file
            // 
            this.treeview_nenustrip_file.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.treeview_nenustrip_file.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.treeview_nenustrip_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addInPlaylistToolStripMenuItem,
            this.insertInPlaylistToolStripMenuItem,
            this.replaceEntrysToolStripMenuItem,
            this.findStripMenuItem1,
            this.reloadToolStripMenuItem,
            this.replaceFileToolStripMenuItem,
            this.renameContent,
            this.uploadItem,
            this.convertItem,
            this.removeToolStripMenuItem});
            this.treeview_nenustrip_file.Name = "treeview_nenustrip_file";
            this.treeview_nenustrip_file.ShowImageMargin = false;
            this.treeview_nenustrip_file.Size = new System.Drawing.Size(179, 224);
            this.treeview_nenustrip_file.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.treeview_menustrip_file_ItemClicked);
            // 
            // addInPlaylistToolStripMenuItem
            // 
            this.addInPlaylistToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.addInPlaylistToolStripMenuItem.Name = "addInPlaylistToolStripMenuItem";
            this.addInPlaylistToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.addInPlaylistToolStripMenuItem.Text = "Add in Playlist";
            // 
            // insertInPlaylistToolStripMenuItem
            // 
            this.insertInPlaylistToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.insertInPlaylistToolStripMenuItem.Name = "insertInPlaylistToolStripMenuItem";
            this.insertInPlaylistToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.insertInPlaylistToolStripMenuItem.Text = "Insert in Playlist";
            // 
            // replaceEntrysToolStripMenuItem
            // 
            this.replaceEntrysToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.replaceEntrysToolStripMenuItem.Name = "replaceEntrysToolStripMenuItem";
            this.replaceEntrysToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.replaceEntrysToolStripMenuItem.Text = "Replace Entrys in Playlist";
            // 
            // findStripMenuItem1
            // 
            this.findStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.findStripMenuItem1.Name = "findStripMenuItem1";
            this.findStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.findStripMenuItem1.Text = "Find in Explorer";
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.reloadToolStripMenuItem.Text = "Reload";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // replaceFileToolStripMenuItem
            // 
            this.replaceFileToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.replaceFileToolStripMenuItem.Name = "replaceFileToolStripMenuItem";
            this.replaceFileToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.replaceFileToolStripMenuItem.Text = "Replace File";
            this.replaceFileToolStripMenuItem.Click += new System.EventHandler(this.replace_Click);
            // 
            // renameContent
            // 
            this.renameContent.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renameContent.Name = "renameContent";
            this.renameContent.Size = new System.Drawing.Size(178, 22);
            this.renameContent.Text = "Rename";
            // 
            // uploadItem
            // 
            this.uploadItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uploadItem.Name = "uploadItem";
            this.uploadItem.Size = new System.Drawing.Size(178, 22);
            this.uploadItem.Text = "Upload";
            // 
            // convertItem
            // 
            this.convertItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.convertItem.Name = "convertItem";
            this.convertItem.Size = new System.Drawing.Size(178, 22);
            this.convertItem.Text = "Convert";
            this.convertItem.Click += new System.EventHandler(this.convertItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // composition_menustrip_folder
            // 
            this.composition_menustrip_folder.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.composition_menustrip_folder.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.composition_menustrip_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComposition,
            this.uploadToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.removeToolStripMenuItem1});
            this.composition_menustrip_folder.Name = "composition_menustrip_folder";
            this.composition_menustrip_folder.ShowImageMargin = false;
            this.composition_menustrip_folder.Size = new System.Drawing.Size(144, 92);
            // 
            // addComposition
            // 
            this.addComposition.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.addComposition.Name = "addComposition";
            this.addComposition.Size = new System.Drawing.Size(143, 22);
            this.addComposition.Text = "Add Composition";
            this.addComposition.Click += new System.EventHandler(this.addComposition_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.uploadToolStripMenuItem.Text = "Upload";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.removeToolStripMenuItem1.Text = "Remove";
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // composition_menustrip_file
            // 
            this.composition_menustrip_file.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.composition_menustrip_file.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.composition_menustrip_file.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showComposition,
            this.renameComposition,
            this.copy,
            this.removeComposition});
            this.composition_menustrip_file.Name = "composition_menustrip_file";
            this.composition_menustrip_file.ShowImageMargin = false;
            this.composition_menustrip_file.Size = new System.Drawing.Size(93, 92);
            this.composition_menustrip_file.Opening += new System.ComponentModel.CancelEventHandler(this.treeview_menustrip_folder_Opening);
            // 
            // showComposition
            // 
            this.showComposition.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.showComposition.Name = "showComposition";
            this.showComposition.Size = new System.Drawing.Size(92, 22);
            this.showComposition.Text = "Show";
            this.showComposition.Click += new System.EventHandler(this.showComposition_Click);
            // 
            // renameComposition
            // 
            this.renameComposition.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renameComposition.Name = "renameComposition";
            this.renameComposition.Size = new System.Drawing.Size(92, 22);
            this.renameComposition.Text = "Rename";
            this.renameComposition.Click += new System.EventHandler(this.renameComposition_Click);
            // 
            // copy
            // 
            this.copy.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(92, 22);
            this.copy.Text = "Copy";
            this.copy.Click += new System.EventHandler(this.copyTextComposition_Click);
            // 
            // removeComposition
            // 
            this.removeComposition.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.removeComposition.Name = "removeComposition";
            this.removeComposition.Size = new System.Drawing.Size(92, 22);
            this.removeComposition.Text = "Remove";
            this.removeComposition.Click += new System.EventHandler(this.removeComposition_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.bmPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 494);
            this.tableLayoutPanel1.TabIndex = 201;
            // 
            // bmPanel1
            // 
            this.bmPanel1.BorderColor = System.Drawing.Color.Empty;
            this.bmPanel1.BorderWidth = 0F;
            this.bmPanel1.ContextMenuStrip = this.treeviewResizeMenue;
            this.bmPanel1.Controls.Add(this.btn_add_folder);
            this.bmPanel1.Controls.Add(this.btn_add_file);
            this.bmPanel1.Controls.Add(this.btn_add_comp);
            this.bmPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bmPanel1.enableResizeBottom = false;
            this.bmPanel1.enableResizeLeft = false;
            this.bmPanel1.enableResizeRight = false;
            this.bmPanel1.enableResizeTop = false;
            this.bmPanel1.Location = new System.Drawing.Point(0, 0);
            this.bmPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.bmPanel1.Name = "bmPanel1";
            this.bmPanel1.Size = new System.Drawing.Size(259, 40);
            this.bmPanel1.TabIndex = 202;
            // 
            // treeviewResizeMenue
            // 
            this.treeviewResizeMenue.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.treeviewResizeMenue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetLayoutToolStripMenuItem});
            this.treeviewResizeMenue.Name = "treeviewResizeMenue";
            this.treeviewResizeMenue.ShowImageMargin = false;
            this.treeviewResizeMenue.Size = new System.Drawing.Size(117, 26);
            // 
            // resetLayoutToolStripMenuItem
            // 
            this.resetLayoutToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.resetLayoutToolStripMenuItem.Name = "resetLayoutToolStripMenuItem";
            this.resetLayoutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.resetLayoutToolStripMenuItem.Text = "Reset Layout";
            this.resetLayoutToolStripMenuItem.Click += new System.EventHandler(this.resetLayoutToolStripMenuItem_Click);
            // 
            // btn_add_folder
            // 
            this.btn_add_folder.BackColor = System.Drawing.Color.Transparent;
            this.btn_add_folder.BackgroundImage = global::DravoRia.Properties.Resources.media_folder;
            this.btn_add_folder.BackgroundImageClick = global::DravoRia.Properties.Resources.media_folder_click;
            this.btn_add_folder.BackgroundImageHover = global::DravoRia.Properties.Resources.media_folder_hover;
            this.btn_add_folder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_add_folder.BackgroundImageToggle = null;
            this.btn_add_folder.BackgroundImageToggleClick = null;
            this.btn_add_folder.BackgroundImageToggleHover = null;
            this.btn_add_folder.FlatAppearance.BorderSize = 0;
            this.btn_add_folder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_add_folder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_add_folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add_folder.ForeColor = System.Drawing.Color.Silver;
            this.btn_add_folder.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_add_folder.Info = "Add Folder";
            this.btn_add_folder.Location = new System.Drawing.Point(39, 0);
            this.btn_add_folder.Name = "btn_add_folder";
            this.btn_add_folder.Size = new System.Drawing.Size(33, 31);
            this.btn_add_folder.TabIndex = 199;
            this.btn_add_folder.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_add_folder, "add folder");
            this.btn_add_folder.UseVisualStyleBackColor = false;
            this.btn_add_folder.Click += new System.EventHandler(this.btn_add_folder_Click);
            // 
            // btn_add_file
            // 
            this.btn_add_file.BackColor = System.Drawing.Color.Transparent;
            this.btn_add_file.BackgroundImage = global::DravoRia.Properties.Resources.media_file;
            this.btn_add_file.BackgroundImageClick = global::DravoRia.Properties.Resources.media_file_click;
            this.btn_add_file.BackgroundImageHover = global::DravoRia.Properties.Resources.media_file_hover;
            this.btn_add_file.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_add_file.BackgroundImageToggle = null;
            this.btn_add_file.BackgroundImageToggleClick = null;
            this.btn_add_file.BackgroundImageToggleHover = null;
            this.btn_add_file.FlatAppearance.BorderSize = 0;
            this.btn_add_file.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_add_file.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_add_file.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add_file.ForeColor = System.Drawing.Color.Silver;
            this.btn_add_file.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_add_file.Info = "Add File";
            this.btn_add_file.Location = new System.Drawing.Point(0, 0);
            this.btn_add_file.Name = "btn_add_file";
            this.btn_add_file.Size = new System.Drawing.Size(33, 31);
            this.btn_add_file.TabIndex = 198;
            this.btn_add_file.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_add_file, "add content to project");
            this.btn_add_file.UseVisualStyleBackColor = false;
            this.btn_add_file.Click += new System.EventHandler(this.btn_add_file_Click);
            // 
            // btn_add_comp
            // 
            this.btn_add_comp.BackColor = System.Drawing.Color.Transparent;
            this.btn_add_comp.BackgroundImage = global::DravoRia.Properties.Resources.media_composition;
            this.btn_add_comp.BackgroundImageClick = global::DravoRia.Properties.Resources.media_composition_click;
            this.btn_add_comp.BackgroundImageHover = global::DravoRia.Properties.Resources.media_composition_hover;
            this.btn_add_comp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_add_comp.BackgroundImageToggle = null;
            this.btn_add_comp.BackgroundImageToggleClick = null;
            this.btn_add_comp.BackgroundImageToggleHover = null;
            this.btn_add_comp.FlatAppearance.BorderSize = 0;
            this.btn_add_comp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_add_comp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_add_comp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add_comp.ForeColor = System.Drawing.Color.Silver;
            this.btn_add_comp.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_add_comp.Info = "Add Composition";
            this.btn_add_comp.Location = new System.Drawing.Point(78, 0);
            this.btn_add_comp.Name = "btn_add_comp";
            this.btn_add_comp.Size = new System.Drawing.Size(33, 31);
            this.btn_add_comp.TabIndex = 200;
            this.btn_add_comp.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_add_comp, "add composition");
            this.btn_add_comp.UseVisualStyleBackColor = false;
            this.btn_add_comp.Click += new System.EventHandler(this.addComposition_Click);
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.ForeColor = System.Drawing.SystemColors.Window;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 40);
            this.treeView1.Margin = new System.Windows.Forms.Padding(0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(259, 295);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.treeView1.DragLeave += new System.EventHandler(this.treeView1_DragLeave);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            this.treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeview_mousedown);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderColor = System.Drawing.Color.Transparent;
            this.panel1.BorderWidth = 0F;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.replace);
            this.panel1.Controls.Add(this.content_fps);
            this.panel1.Controls.Add(this.fpsLabel);
            this.panel1.Controls.Add(this.content_resolution);
            this.panel1.Controls.Add(this.resolutionLabel);
            this.panel1.Controls.Add(this.content_state);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.content_codec);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.content_duration);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.content_label);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.content_path);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.enableResizeBottom = false;
            this.panel1.enableResizeLeft = false;
            this.panel1.enableResizeRight = false;
            this.panel1.enableResizeTop = false;
            this.panel1.Location = new System.Drawing.Point(0, 335);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.MaximumSize = new System.Drawing.Size(266, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 154);
            this.panel1.TabIndex = 12;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.pictureBox1.Location = new System.Drawing.Point(72, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 95);
            this.pictureBox1.TabIndex = 201;
            this.pictureBox1.TabStop = false;
            // 
            // replace
            // 
            this.replace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.replace.BackColor = System.Drawing.Color.Transparent;
            this.replace.BackgroundImage = global::DravoRia.Properties.Resources.media_replace;
            this.replace.BackgroundImageClick = global::DravoRia.Properties.Resources.media_replace_click;
            this.replace.BackgroundImageHover = global::DravoRia.Properties.Resources.media_replace_hover;
            this.replace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.replace.BackgroundImageToggle = null;
            this.replace.BackgroundImageToggleClick = null;
            this.replace.BackgroundImageToggleHover = null;
            this.replace.FlatAppearance.BorderSize = 0;
            this.replace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.replace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.replace.ForeColor = System.Drawing.Color.Transparent;
            this.replace.HoverTextColor = System.Drawing.Color.Empty;
            this.replace.Info = "Replace Media";
            this.replace.Location = new System.Drawing.Point(212, 63);
            this.replace.Name = "replace";
            this.replace.Size = new System.Drawing.Size(35, 31);
            this.replace.TabIndex = 200;
            this.replace.Toggle = false;
            this.toolTip1.SetToolTip(this.replace, "replace source of this content");
            this.replace.UseVisualStyleBackColor = false;
            this.replace.Click += new System.EventHandler(this.replace_Click);
            // 
            // content_fps
            // 
            this.content_fps.AutoSize = true;
            this.content_fps.BackColor = System.Drawing.Color.Transparent;
            this.content_fps.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_fps.Location = new System.Drawing.Point(76, 72);
            this.content_fps.Name = "content_fps";
            this.content_fps.Size = new System.Drawing.Size(33, 13);
            this.content_fps.TabIndex = 204;
            this.content_fps.Text = "<fps>";
            this.content_fps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpsLabel
            // 
            this.fpsLabel.AutoSize = true;
            this.fpsLabel.BackColor = System.Drawing.Color.Transparent;
            this.fpsLabel.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.fpsLabel.Location = new System.Drawing.Point(44, 72);
            this.fpsLabel.Name = "fpsLabel";
            this.fpsLabel.Size = new System.Drawing.Size(27, 13);
            this.fpsLabel.TabIndex = 203;
            this.fpsLabel.Text = "FPS";
            this.fpsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // content_resolution
            // 
            this.content_resolution.AutoSize = true;
            this.content_resolution.BackColor = System.Drawing.Color.Transparent;
            this.content_resolution.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_resolution.Location = new System.Drawing.Point(76, 59);
            this.content_resolution.Name = "content_resolution";
            this.content_resolution.Size = new System.Drawing.Size(64, 13);
            this.content_resolution.TabIndex = 202;
            this.content_resolution.Text = "<resolution>";
            this.content_resolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resolutionLabel
            // 
            this.resolutionLabel.AutoSize = true;
            this.resolutionLabel.BackColor = System.Drawing.Color.Transparent;
            this.resolutionLabel.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.resolutionLabel.Location = new System.Drawing.Point(42, 59);
            this.resolutionLabel.Name = "resolutionLabel";
            this.resolutionLabel.Size = new System.Drawing.Size(29, 13);
            this.resolutionLabel.TabIndex = 201;
            this.resolutionLabel.Text = "RES";
            this.resolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // content_state
            // 
            this.content_state.AutoSize = true;
            this.content_state.BackColor = System.Drawing.Color.Transparent;
            this.content_state.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_state.Location = new System.Drawing.Point(76, 46);
            this.content_state.Name = "content_state";
            this.content_state.Size = new System.Drawing.Size(42, 13);
            this.content_state.TabIndex = 9;
            this.content_state.Text = "<state>";
            this.content_state.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.label2.Location = new System.Drawing.Point(29, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "STATE";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // content_codec
            // 
            this.content_codec.AutoSize = true;
            this.content_codec.BackColor = System.Drawing.Color.Transparent;
            this.content_codec.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_codec.Location = new System.Drawing.Point(76, 33);
            this.content_codec.Name = "content_codec";
            this.content_codec.Size = new System.Drawing.Size(49, 13);
            this.content_codec.TabIndex = 7;
            this.content_codec.Text = "<codec>";
            this.content_codec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.label4.Location = new System.Drawing.Point(27, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "CODEC";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // content_duration
            // 
            this.content_duration.AutoSize = true;
            this.content_duration.BackColor = System.Drawing.Color.Transparent;
            this.content_duration.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_duration.Location = new System.Drawing.Point(76, 20);
            this.content_duration.Name = "content_duration";
            this.content_duration.Size = new System.Drawing.Size(57, 13);
            this.content_duration.TabIndex = 5;
            this.content_duration.Text = "<duration>";
            this.content_duration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.label6.Location = new System.Drawing.Point(8, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "DURATION";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // content_label
            // 
            this.content_label.AutoSize = true;
            this.content_label.BackColor = System.Drawing.Color.Transparent;
            this.content_label.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_label.Location = new System.Drawing.Point(76, 7);
            this.content_label.Name = "content_label";
            this.content_label.Size = new System.Drawing.Size(55, 13);
            this.content_label.TabIndex = 3;
            this.content_label.Text = "<content>";
            this.content_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.label8.Location = new System.Drawing.Point(5, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "PATH";
            // 
            // content_path
            // 
            this.content_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.content_path.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.content_path.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.content_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.content_path.BorderWidth = 1F;
            this.content_path.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.content_path.Location = new System.Drawing.Point(7, 100);
            this.content_path.Multiline = true;
            this.content_path.Name = "content_path";
            this.content_path.ReadOnly = true;
            this.content_path.Size = new System.Drawing.Size(249, 46);
            this.content_path.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.label9.Location = new System.Drawing.Point(33, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "NAME";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textcomposition_menustrip_folder
            // 
            this.textcomposition_menustrip_folder.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.textcomposition_menustrip_folder.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.textcomposition_menustrip_folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.renameToolStripMenuItem1,
            this.removeToolStripMenuItem2});
            this.textcomposition_menustrip_folder.Name = "composition_menustrip_folder";
            this.textcomposition_menustrip_folder.ShowImageMargin = false;
            this.textcomposition_menustrip_folder.Size = new System.Drawing.Size(168, 70);
            this.textcomposition_menustrip_folder.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem2.Text = "Add Text Composition";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.addTextComposition_Click);
            // 
            // renameToolStripMenuItem1
            // 
            this.renameToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.renameToolStripMenuItem1.Text = "Rename";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // removeToolStripMenuItem2
            // 
            this.removeToolStripMenuItem2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.removeToolStripMenuItem2.Name = "removeToolStripMenuItem2";
            this.removeToolStripMenuItem2.Size = new System.Drawing.Size(167, 22);
            this.removeToolStripMenuItem2.Text = "Remove";
            this.removeToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // subComposition_menustrip
            // 
            this.subComposition_menustrip.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.subComposition_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7});
            this.subComposition_menustrip.Name = "subComposition_menustrip";
            this.subComposition_menustrip.ShowImageMargin = false;
            this.subComposition_menustrip.Size = new System.Drawing.Size(72, 26);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(71, 22);
            this.toolStripMenuItem7.Text = "Add";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // live_menustrip
            // 
            this.live_menustrip.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.live_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6});
            this.live_menustrip.Name = "live_menustrip";
            this.live_menustrip.ShowImageMargin = false;
            this.live_menustrip.Size = new System.Drawing.Size(77, 26);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(76, 22);
            this.toolStripMenuItem6.Text = "Clear";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // web_menustrip
            // 
            this.web_menustrip.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.web_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8});
            this.web_menustrip.Name = "web_menustrip";
            this.web_menustrip.ShowImageMargin = false;
            this.web_menustrip.Size = new System.Drawing.Size(72, 26);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(71, 22);
            this.toolStripMenuItem8.Text = "Add";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // ProjectTreeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProjectTreeControl";
            this.Size = new System.Drawing.Size(259, 494);
            this.treeview_menustrip_multirotation.ResumeLayout(false);
            this.treeview_menustrip_folder.ResumeLayout(false);
            this.treeview_nenustrip_file.ResumeLayout(false);
            this.composition_menustrip_folder.ResumeLayout(false);
            this.composition_menustrip_file.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.bmPanel1.ResumeLayout(false);
            this.treeviewResizeMenue.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.textcomposition_menustrip_folder.ResumeLayout(false);
            this.subComposition_menustrip.ResumeLayout(false);
            this.live_menustrip.ResumeLayout(false);
            this.web_menustrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
