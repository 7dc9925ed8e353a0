namespace DravoRia
{
    /// <summary>
    /// Which of the project's JSON stores a playlist entry's key belongs to.
    /// </summary>
    public enum JsonKeyType
    {
        file,
        composition,
        subComp,
        text,
        multi,
        web,
        live,
        gotoPlaylist
    }
}
