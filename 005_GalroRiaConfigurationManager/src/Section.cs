/*
 * Holds one named group of string key/value entries, with its entry count read live from the
 * dictionary, and declares the profile formats as an enum with aliases.
 */
using System;
using System.Collections.Generic;

namespace GalroRia.ConfigurationManager
{
    public class Section:IDisposable
    {
        /// <summary>
        /// Outside callers must use the named constructor.
        /// </summary>
        private Section() {}

        public Section(string sName)
        {
            Name = sName;
        }


        /// <summary>
        /// Section name
        /// </summary>
        private string _Section = string.Empty;
        public string Name 
        { 
            get => _Section; 
            set => _Section = value; 
        }

        /// <summary>
        /// Section key-value item collection
        /// </summary>
        private Dictionary<string, string> _KeyValueItem = new Dictionary<string, string>();
        public Dictionary<string, string> KeyValueItem 
        { 
            get => _KeyValueItem;
            // Replacing the dictionary also changes what count reports.
            set => _KeyValueItem = value;
        }


        /// <summary>
        /// the count of key-value item
        /// </summary>
        public int count 
        {
            get
            {
                return KeyValueItem.Count;
            }
        }

        public void Dispose()
        {
            // Only empties the entries; the section keeps its name and stays usable.
            KeyValueItem.Clear();
        }
    }

    public enum ConfigType
    {
        INI_PROFILE,
        XML_PROFILE,
        /// <summary>
        /// These aliases equal INI_PROFILE, so a switch treats them as that case.
        /// </summary>
        INI = INI_PROFILE, IniFileType = INI_PROFILE, Profile = INI_PROFILE
    }
}
