using System;
using System.Collections.Generic;

namespace GalroRia.ConfigurationManager
{
    /// <summary>
    /// Process-wide registry of profiles keyed by trimmed path; the private constructor makes
    /// Default the only instance.
    /// </summary>
    public class Configuration : IConfigurationManager
    {
        private Configuration() { }

        private static Configuration _DefaultInstance = new Configuration();
        public static Configuration Default { get => _DefaultInstance; }

        private ConfigType _ConfigType = ConfigType.INI_PROFILE;
        public ConfigType ConfigurationType 
        { 
            get => _ConfigType;
            private set => _ConfigType = value;
        }

        private Dictionary<string, IProfile> _Profiles = new Dictionary<string, IProfile>();
        public Dictionary<string, IProfile> Profiles { get => _Profiles; }

        /// <summary>
        /// set Profile path
        /// </summary>
        public bool SetProfileInfo(ConfigType CfgType, string Name)
        {
            ConfigurationType = CfgType;

            switch (ConfigurationType)
            {
                case ConfigType.INI_PROFILE:
                    IProfile value = null;
                    // Keys are trimmed here, so " a.ini" and "a.ini" share one entry; a null Name
                    // throws before the lookup.
                    if(!Profiles.TryGetValue(Name.Trim(), out value))
                    {
                        // The new profile is registered with its Name set to the trimmed path;
                        // nothing here reads the file.
                        value = new IniFile() { Name = Name.Trim() };
                        Profiles.Add(Name.Trim(), value);
                    }
                    break;
                // XML_PROFILE still changes ConfigurationType but registers nothing, and the
                // method returns true in every case.
                case ConfigType.XML_PROFILE:
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Remove a config file in the collection
        /// </summary>
        public bool RemoveProfile(string Name)
        {
            // Unlike the other lookups this key is not trimmed, so a padded name that was added
            // trimmed will not be removed.
            return Profiles.Remove(Name);
        }

        /// <summary>
        /// Refresh APP Profile
        /// </summary>
        /// <param name="Name">Profile path</param>
        public bool RefreshProfile(string Name)
        {

            IProfile profile = null;
            if (!Profiles.TryGetValue(Name.Trim(), out profile))
                return false;

            return profile.Refresh();
        }
        /// <summary>
        /// Refresh all profils.
        /// </summary>
        public void RefreshAllProflie()
        {
            // Results of each Refresh are ignored; an exception from one profile stops the
            // remaining ones.
            foreach (var profile in Profiles)
            {
                profile.Value.Refresh();
            }
        }

    }
}
