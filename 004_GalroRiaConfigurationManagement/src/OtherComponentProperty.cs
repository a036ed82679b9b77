namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// Entry of the catalogue's Others group, chosen when a unit's type number is OTHERS. It is
    /// written like a unit of the Units group and read by the same reader.
    /// </summary>
    public class OtherComponentProperty : Property
    {
        public string Code { get; private set; }

        public void DeSerialize(GalroRia.Common.XMLNode rootNode)
        {
            ComponentProperty unit = new ComponentProperty();
            unit.DeSerialize(rootNode);
            TypeNo = unit.TypeNo;
            Code = unit.Code;
            ProductName = unit.ProductName;
            Price = unit.Price;
            Comment = unit.Comment;
            Image = unit.Image;
            UpDown = unit.UpDown;
            UnitProperties = unit.UnitProperties;
            NoOfPorts = unit.NoOfPorts;
            Ports = unit.Ports;
            NoOfConnectors = unit.NoOfConnectors;
            Connectors = unit.Connectors;
        }
    }
}
