namespace DravoRia.Controls.ProjectTreeview
{
    /// <summary>
    /// A leaf: a media file (Tag null) unless given the type of another section's entry.
    /// </summary>
    public class TreeFile : TreeElement
    {
        public TreeFile() : base(bmTreeTypes.file)
        {
        }

        public TreeFile(string name) : base(bmTreeTypes.file, name)
        {
        }

        public TreeFile(string key, string text) : base(bmTreeTypes.file, key, text)
        {
        }

        public TreeFile(bmTreeTypes type) : base(type)
        {
        }

        /// <summary>
        /// Sets the type from the tag that the entry's section gives it ("Text", "Composition",
        /// ...); any other tag leaves the type as it is.
        /// </summary>
        public void setType(string tag)
        {
            switch (tag)
            {
                case "Composition":
                    treeType = bmTreeTypes.composition;
                    break;
                case "Text":
                    treeType = bmTreeTypes.textcomposition;
                    break;
                case "SubComposition":
                    treeType = bmTreeTypes.subComposition;
                    break;
                case "Multirotation":
                    treeType = bmTreeTypes.multirotation;
                    break;
                case "Web":
                    treeType = bmTreeTypes.web;
                    break;
            }
        }
    }
}
