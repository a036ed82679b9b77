/*
 * Display flags: new instances show name and grid, and hide type and program file name.
 */
using GalroRia.ConfigurationManagement;


namespace GalroRia.ConfigurationManagement
{
    public class  DisplaySettings
    {
        public bool ShowName = true;
        public bool ShowType = false;
        public bool ShowProgramFileName = false;
        public bool ShowGrid = true;
    }
}
