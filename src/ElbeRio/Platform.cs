namespace ElbeRio
{
    /// <summary>
    /// The shared files name no platform; callers store theirs by value.
    /// </summary>
    public enum Platform
    {
    }
}
