namespace BloomProNS
{
    /// <summary>
    /// The quality setting of BloomHelperParams.
    /// </summary>
    public enum EffectsQuality
    {
        Fastest,
        Normal,
        High
    }
}
