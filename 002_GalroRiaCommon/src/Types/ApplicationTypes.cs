namespace GalroRia.Common.Types
{
    /// <summary>
    /// None is not first, so default(ApplicationTypes) is WindOINV2.
    /// </summary>
    public enum ApplicationTypes
    {
        WindOINV2,
        WindOINV3,
        WindLDRNet,
        TCE,
        ThirdPartyApplications,
        None,
    }
}
