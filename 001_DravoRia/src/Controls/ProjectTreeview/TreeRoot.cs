namespace DravoRia.Controls.ProjectTreeview
{
    /// <summary>
    /// The top node of a section (Project, Composition, input, ...). Its Tag starts as "folder",
    /// as the loaded Project root's does, so the tree treats it as a folder and never as an entry.
    /// </summary>
    public class TreeRoot : TreeElement
    {
        public TreeRoot() : base(bmTreeTypes.root)
        {
            Tag = "folder";
        }

        public TreeRoot(string key, string text) : base(bmTreeTypes.root, key, text)
        {
            Tag = "folder";
        }
    }
}
