/*
 * Application kinds numbered 0 to 15 in declaration order; TempProgram aliases
 * ThirdPartyApplications, and NONE and NotDefined alias None.
 */
namespace GalroRia.Common.Types
{
    public enum ApplicationTypes
    {
        WindOINV2,
        WindOINV3,
        WindLDRNet,
        TCE,
        ThirdPartyApplications,
        None,
        WINDLDR, NV2, GALRORIA, NV, LDR, NVS, INTEGREX, HGExe, HGCompExe, PLCExe,
        TempProgram = ThirdPartyApplications, NONE = None, NotDefined = None,
    }
}
