/*
 * Identifier strings for two optional unit types and a plain port.
 */
namespace GalroRia.Common.Types
{
    public static class OptionalUnitTypes
    {
        public const string FC5ASIF2 = "FC5A-SIF2";
        public const string FC5ASIF4 = "FC5A-SIF4";
        public const string PORT = "Port";

    }
}
