using System;

namespace GalroRia
{   
    /// <summary>
    /// This Enum is used to select the STATE of the application.
    /// Whenever the state changes the associated UI will be updated.
    /// </summary>
    public enum Application_State
    {
        /// <summary>
        /// Values are explicit; code that stores or compares them as numbers depends on them
        /// staying fixed.
        /// </summary>
        NewSystemConfiguration = 0,

        ClosedSystemConfiguration = 1,

        SystemConfigurationWindowSelected = 2,

        ProgramFileManagerWindowSelected = 3,

        ErrorListWindowSelected = 4,

        ComponentListWindowSelected = 5,

        ComponentSelectedInSystemConfiguration = 6,
    }
}
