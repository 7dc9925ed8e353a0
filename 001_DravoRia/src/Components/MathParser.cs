namespace DravoRia
{
    /// <summary>
    /// Made by the MIDI-to-OSC mapping (midiFunc), which evaluates its expressions with
    /// DataTable.Compute; nothing is asked of this class.
    /// </summary>
    public class MathParser
    {
    }
}
