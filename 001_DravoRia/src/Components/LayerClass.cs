namespace DravoRia
{
    /// <summary>
    /// What a command sent to the clients addresses; it decides which clients' render group gets
    /// it (Form34.checkLayerGroup).
    /// </summary>
    public enum LayerClass
    {
        /// <summary>A client setting: every client gets it.</summary>
        Config,
        /// <summary>A slot layer (four per slot), or the master with layer -1.</summary>
        Layer,
        /// <summary>An overlay, found by its Tag.</summary>
        Overlay,
        /// <summary>A text layer, found by its Tag.</summary>
        Text
    }
}
