namespace DraveTia
{
    /// <summary>
    /// How AudioManager.Play treats a key that is already sounding.
    /// </summary>
    public enum AudioPlayMode
    {
        /// <summary>Not played again while the same key is sounding.</summary>
        Normal,
        /// <summary>Played alongside everything, the same key included.</summary>
        Multiple,
        /// <summary>The same key is stopped and played from the start.</summary>
        Restart
    }
}
