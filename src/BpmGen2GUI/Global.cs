/*
 * Exposes the default generated settings instance through one static property.
 */
namespace BpmGen2GUI
{
    public class Global
    {
        internal static BpmGen2GUI.Properties.Settings ApplicationSettings
        {
            get
            {
                return BpmGen2GUI.Properties.Settings.Default;
            }
        }
    }
}
