namespace DravoRia.Controls.ProjectTreeview
{
    /// <summary>
    /// What a project tree node holds: a section root, a folder, a media file, or one of the
    /// entries of the other sections.
    /// </summary>
    public enum bmTreeTypes
    {
        root,
        folder,
        file,
        composition,
        textcomposition,
        subComposition,
        multirotation,
        web,
        input
    }
}
