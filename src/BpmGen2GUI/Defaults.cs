namespace BpmGen2GUI
{
    /// <summary>
    /// User defaults kept in the settings (Settings.Defaults).
    /// </summary>
    public class Defaults
    {
        public HashAlgorithm Hash;
    }
}
