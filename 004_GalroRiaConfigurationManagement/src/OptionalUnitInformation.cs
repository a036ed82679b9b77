using System;
using System.Drawing;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// An optional unit a catalogue unit accepts: how many may be fitted (MaxUnit) and where it
    /// is drawn, with positions written "x,y" like AccessoryProperties.
    /// </summary>
    public class OptionalUnitInformation
    {
        public int MaxUnit { get; private set; }

        public Point ComponentPosition { get; private set; }

        public Point OptionalUnitPosition { get; private set; }

        public bool Docking { get; private set; }

        public string Dock { get; private set; }

        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                Dock = CatalogueValues.Text(rootNode, "Dock");
                MaxUnit = Convert.ToInt32(CatalogueValues.Text(rootNode, "MaxUnit"));
                Docking = Convert.ToBoolean(CatalogueValues.Text(rootNode, "Docking"));
                ComponentPosition = CatalogueValues.Position(rootNode, "ComponentPos");
                OptionalUnitPosition = CatalogueValues.Position(rootNode, "OptionalUnitPos");
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
            }
        }
    }
}
