using System;
using System.Drawing;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// One port of a catalogue unit: its start relative to the unit (PortPosX, PortPosY), the
    /// direction its line is drawn in (UP, DOWN, LEFT or RIGHT) and the line length.
    /// </summary>
    public class PortData
    {
        public Point StartLocation { get; private set; }

        public string Direction { get; private set; }

        public int Length { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                Direction = CatalogueValues.Text(rootNode, "Direction");
                StartLocation = new Point(Convert.ToInt32(CatalogueValues.Text(rootNode, "PortPosX")), Convert.ToInt32(CatalogueValues.Text(rootNode, "PortPosY")));
                Length = Convert.ToInt32(CatalogueValues.Text(rootNode, "Length"));
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
    }
}
