namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// Application settings read from GalroRia.ini by ConfigurationManager.LoadAppConfigData and
    /// written back by UpdateAppConfigData.
    /// </summary>
    public class WCFProp
    {
        public GridSettings GridSetting { get; set; }

        public OptionSettings OptionsSetting { get; set; }

        public DisplaySettings DisplaySetting { get; set; }

        /// <summary>
        /// Created here because LoadTCEStttings writes into it without creating it.
        /// </summary>
        public TCESettings TCEComponentSettings { get; set; } = new TCESettings();

        public float ZoomScale { get; set; }
    }
}
