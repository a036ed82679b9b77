/*
 * Search categories numbered from 1, with an upper-case plural alias for each.
 */
namespace GalroRia.Common.Types {
    public enum SearchTypeNo {
        Accessory = 1,
        OptionalUnit = 2,
        ACCESSORIES = Accessory, OPTIONALUNITS = OptionalUnit
    }
}
