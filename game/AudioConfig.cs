/// <summary>
/// Resource path strings for one voice clip and one sound effect.
/// </summary>
public static class AudioConfig
{
    public const string Voice_02008 = "audio/voice/$/02008";
    public const string SFX_CJ0803 = "audio/sfx/CJ08_03";
}
