namespace DravoRia
{
    /// <summary>
    /// The converter's output format; its number is the converter tab's combo index and is saved
    /// as "converterFormat".
    /// </summary>
    public enum ConverterFormat
    {
        /// <summary>HAP in a .mov (ffmpeg -format hap).</summary>
        HAP,
        /// <summary>HAP Q in a .mov (ffmpeg -format hap_q).</summary>
        HAPQ,
        /// <summary>QuickTime Animation (qtrle) in a .mov.</summary>
        CUSTOM
    }
}
