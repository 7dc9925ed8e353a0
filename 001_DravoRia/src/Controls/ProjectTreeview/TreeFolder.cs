namespace DravoRia.Controls.ProjectTreeview
{
    /// <summary>
    /// A folder. Its Tag starts as "folder", the marker that save stores for Project folders and
    /// load reads back; the other sections' callers set their own folder tags.
    /// </summary>
    public class TreeFolder : TreeElement
    {
        public TreeFolder() : base(bmTreeTypes.folder)
        {
            Tag = "folder";
        }

        public TreeFolder(string name) : base(bmTreeTypes.folder, name)
        {
            Tag = "folder";
        }

        public TreeFolder(string key, string text) : base(bmTreeTypes.folder, key, text)
        {
            Tag = "folder";
        }
    }
}
