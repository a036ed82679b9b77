using System.Drawing;
using GalroRia.Common.Types;
using GalroRia.Drawing.DrawObjects;
using GalroRia.Drawing.Interfaces;
using GalroRia.Drawing.UI;

namespace GalroRia.Drawing.Factory
{
    /// <summary>
    /// Creates the drawing for a kind of component: a data class name, a draw type of a cable,
    /// "OPTIONALUNIT", "ACCESSORY", or the name of a standard component type.
    /// </summary>
    public static class DrawFactory
    {
        /// <summary>
        /// Network of the next network cable created.
        /// </summary>
        public static string NetworkName { get; set; }

        /// <summary>
        /// The draw type of a cable of the given network: "CABLECOMPONENT", "MULTICABLECOMPONENT"
        /// or "NETWORK".
        /// </summary>
        public static string GetDrawType(string networkType)
        {
            switch (ComponentTypes.GetCableType(networkType))
            {
                case ComponentTypes.MULTICABLECOMPONENT:
                    return "MULTICABLECOMPONENT";
                case ComponentTypes.NETWORKCABLECOMPONENT:
                    return "NETWORK";
                default:
                    return "CABLECOMPONENT";
            }
        }

        /// <summary>
        /// Anything not named otherwise is a standard component. noOfComponents is the number of
        /// slaves of a multi-cable.
        /// </summary>
        public static IDrawComponent GetDrawComponent(string drawType, Point location, int noOfComponents, bool networkFlag, DrawingPanel site)
        {
            switch (drawType.ToUpper())
            {
                case ComponentTypes.PICTURE:
                    return new DrawPictureComponent(site, location);
                case ComponentTypes.TEXTCOMPONENT:
                    return new DrawTextComponent(site, location);
                case "CABLECOMPONENT":
                    return new DrawStraightCable(location, site);
                case "MULTICABLECOMPONENT":
                    return new DrawMultiCable(location, noOfComponents, site);
                case "NETWORK":
                    return new DrawNetworkCable(location, noOfComponents, NetworkName, site);
                case ComponentTypes.OPTIONALUNIT:
                    return new DrawOptionalUnit(location, site);
                case ComponentTypes.ACCESSORY:
                    return new DrawAccessory(location, site);
                default:
                    return new ComponentTracker(site, location);
            }
        }
    }
}
