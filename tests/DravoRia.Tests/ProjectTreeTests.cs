using DravoRia.Controls._00Generic;
using DravoRia.Controls.ProjectTreeview;
using Xunit;

namespace DravoRia.Tests
{
    // Moving nodes by drag and drop, the context menus, save and load rest on the tree types'
    // kinds, tags, roots and ancestry. A tree with a handle is built on the main form's UI thread.
    [Collection("Main form")]
    public class ProjectTreeTests
    {
        readonly MainForm main;

        public ProjectTreeTests(MainForm main)
        {
            this.main = main;
        }

        [Fact]
        public void DropTakesTheSelectionAndKeepsItInItsSectionAndOutOfItsOwnBranch()
        {
            main.ui_(dropTakesTheSelection);
        }

        void dropTakesTheSelection()
        {
            // Built as ProjectTreeControl.init and the project load build it.
            BMTreeview tree = new BMTreeview();
            TreeRoot project = new TreeRoot("Project", "Project");
            TreeRoot composition = new TreeRoot("Composition", "Composition");
            tree.Nodes.Add(project);
            tree.Nodes.Add(composition);
            TreeFolder folder = new TreeFolder("h1", "Clips");
            TreeFolder sub = new TreeFolder("h2", "Intro");
            TreeFile clip = new TreeFile("h3", "clip.mp4");
            TreeFile comp = new TreeFile(bmTreeTypes.composition);
            project.Nodes.Add(folder);
            folder.Nodes.Add(sub);
            sub.Nodes.Add(clip);
            composition.Nodes.Add(comp);

            // The selection events come once the tree has a handle, as it has on the form.
            tree.CreateControl();
            tree.SelectedNode = folder;
            TreeElement dragged = tree.getNodes()[0];
            Assert.Same(folder, dragged);
            Assert.Same(tree, dragged.getTreeView());

            // A folder can't go below itself, nor into another section.
            Assert.True(dragged.ContainsNode(clip));
            Assert.NotSame(dragged.getRootNode(), comp.getRootNode());
            Assert.Same(project, dragged.getRootNode());
            Assert.Null(new TreeFile().getTreeView());
            tree.Dispose();
        }

        [Fact]
        public void ContainsNodeIsTrueOnlyForNodesBelow()
        {
            TreeRoot project = new TreeRoot("Project", "Project");
            TreeFolder folder = new TreeFolder("new Folder");
            TreeFolder other = new TreeFolder("other");
            TreeFile clip = new TreeFile("clip.mp4");
            project.Nodes.Add(folder);
            project.Nodes.Add(other);
            folder.Nodes.Add(clip);

            Assert.True(project.ContainsNode(clip));
            Assert.True(folder.ContainsNode(clip));
            Assert.False(folder.ContainsNode(folder));
            Assert.False(clip.ContainsNode(folder));
            Assert.False(other.ContainsNode(clip));
            Assert.False(folder.ContainsNode(project));
        }

        [Fact]
        public void RootOfARootIsItselfAndItHasNoParent()
        {
            TreeRoot project = new TreeRoot("Project", "Project");
            TreeFolder folder = new TreeFolder("new Folder");
            TreeFile clip = new TreeFile("clip.mp4");
            project.Nodes.Add(folder);
            folder.Nodes.Add(clip);

            Assert.Same(project, project.getRootNode());
            Assert.Same(project, clip.getRootNode());
            Assert.Same(folder, clip.getParent());
            Assert.Same(project, folder.getParent());
            Assert.Null(project.getParent());
        }

        [Fact]
        public void RootsAndFoldersCarryTheFolderTagThatSaveStoresAndFilesNone()
        {
            // Save stores each node's Tag; load makes a folder of any Project node whose tag is not
            // empty, and the context menus take a tagged node for a folder.
            TreeRoot root = new TreeRoot("input", "Liveinput");
            TreeFolder folder = new TreeFolder("h1", "Clips");
            TreeFile file = new TreeFile("h2", "clip.mp4");

            Assert.Equal(bmTreeTypes.root, root.getTreeType());
            Assert.Equal("input", root.Name);
            Assert.Equal("Liveinput", root.Text);
            Assert.Equal("folder", root.Tag);
            Assert.Equal("folder", new TreeRoot().Tag);

            Assert.Equal(bmTreeTypes.folder, folder.getTreeType());
            Assert.Equal("h1", folder.Name);
            Assert.Equal("Clips", folder.Text);
            Assert.Equal("folder", folder.Tag);
            Assert.Equal("folder", new TreeFolder("new Folder").Tag);
            Assert.Equal("folder", new TreeFolder().Tag);

            Assert.Equal(bmTreeTypes.file, file.getTreeType());
            Assert.Equal("h2", file.Name);
            Assert.Equal("clip.mp4", file.Text);
            Assert.Null(file.Tag);
            Assert.Equal(bmTreeTypes.multirotation, new TreeFile(bmTreeTypes.multirotation).getTreeType());
        }

        [Theory]
        [InlineData("Composition", bmTreeTypes.composition)]
        [InlineData("Text", bmTreeTypes.textcomposition)]
        [InlineData("SubComposition", bmTreeTypes.subComposition)]
        [InlineData("Multirotation", bmTreeTypes.multirotation)]
        [InlineData("Web", bmTreeTypes.web)]
        [InlineData("Other", bmTreeTypes.file)]
        public void SetTypeTakesTheTypeFromTheSectionTag(string tag, bmTreeTypes type)
        {
            TreeFile item = new TreeFile("New Composition");
            item.setType(tag);

            Assert.Equal(type, item.getTreeType());
            Assert.Equal("New Composition", item.Text);
        }
    }
}
