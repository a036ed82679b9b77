using System.Collections.Generic;

namespace GalroRia.ConfigurationManager
{
    /// <summary>
    /// The profile registry as the dialogs see it; Configuration.Default implements it.
    /// </summary>
    public interface IConfigurationManager
    {
        Dictionary<string, IProfile> Profiles { get; }
    }
}
