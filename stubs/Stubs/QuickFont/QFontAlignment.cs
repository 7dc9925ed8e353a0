// Stands in for the QuickFont library (OpenGL text): only the alignment enum that Form34.initFont lists.
namespace QuickFont
{
    public enum QFontAlignment
    {
        Left,
        Centre,
        Right
    }
}
