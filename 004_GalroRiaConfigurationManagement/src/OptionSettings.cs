/*
 * Holds a single default path string, empty until a caller sets it.
 */
namespace GalroRia.ConfigurationManagement
{
    public class OptionSettings
    {
        private string defaultPath = string.Empty;
       public string DefaultPath
        {
            get { return defaultPath; }
            set { defaultPath = value; }
        }
    }
}
