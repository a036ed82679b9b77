/*
 * Reads one accessory's placement from an XML node: the type number from the node's key, two "x,y"
 * positions, a docking flag and a dock name. A position that cannot be parsed falls back to (0,0)
 * and logs an error. Any other failure is swallowed and leaves the remaining fields as they were.
 * Writing is not supported: CreateXMLStructure yields null, so Serialize returns an empty string.
 * The string overload parses text into a root node and then hands it to the node overload.
 */
using System;
using GalroRia.Common;
using System.Drawing;

namespace GalroRia.ConfigurationManagement
{
    public class AccessoryProperties : IXMLSerialize
    {

        Point componentPosition;
        Point accessoryPosition;
        bool docking;
        string dock;
        string typeNo;
         public Point ComponentPosition
         {
             get { return componentPosition; }
             set { componentPosition = value; }
         }

         public Point AccessoryPosition
         {
             get { return accessoryPosition; }
             set { accessoryPosition = value; }
         }

         public bool Docking
         {
             get { return docking; }
             set { docking = value; }
         }
         public string Dock
         {
             get { return dock; }
             set { dock = value; }
         }

         public string TypeNo
         {
             get { return typeNo; }
             set { typeNo = value; }
         }

         #region IXMLSerialize Members

         /// <summary>
         /// TypeNo comes from the node's key, not from a child element, and it is set first. Any
         /// later failure keeps it. Each position has its own inner catch. A failure in Docking or
         /// Dock reaches the empty outer catch, so both keep their earlier values.
         /// </summary>
         public void DeSerialize(XMLNode xmlNode)
         {
             string[] strArray;
             try
             {
                 TypeNo = xmlNode.Key;
                 string str = Convert.ToString(xmlNode.FindElement("ComponentPos").ElementValue);
                 // A value of "12,34" splits into ["12","34"] and becomes Point(12,34). A single
                 // part or non-numeric text throws inside the inner try, which sets (0,0).
                 strArray = str.Split(new char[] { ',' });
                 try
                 {
                     // Only the first two parts are used, so "5,6,7" gives (5,6).
                     this.ComponentPosition = new Point(Convert.ToInt32(strArray[0]), Convert.ToInt32(strArray[1]));
                 }
                 catch (Exception ex)
                 {
                     this.ComponentPosition = new Point(0, 0);
                     Logger.Default.Log(Common.WCFLogLevel.ERROR, "Default value set to ComponentPos");
                 }
                 try
                 {
                     string str1 = Convert.ToString(xmlNode.FindElement("AccessoryPos").ElementValue);
                     strArray = str1.Split(new char[] { ',' });
                     this.AccessoryPosition = new Point(Convert.ToInt32(strArray[0]), Convert.ToInt32(strArray[1]));
                 }
                 catch (Exception ex)
                 {
                     this.AccessoryPosition = new Point(0, 0);
                     Logger.Default.Log(Common.WCFLogLevel.ERROR, "Default value set to AccessoryPos");
                 }
                 // Convert.ToBoolean accepts "True" or "false" in any case. Other text throws into
                 // the outer catch, so Dock is then not read.
                 this.Docking = Convert.ToBoolean(xmlNode.FindElement("Docking").ElementValue.ToString());
                 this.Dock = Convert.ToString(xmlNode.FindElement("Dock").ElementValue.ToString());
             }
             catch (Exception ex)
             {

             }
         }

         public XMLNode CreateXMLStructure()
         {
             return null;
         }

         /// <summary>
         /// CreateXMLStructure returns null, so calling Serialize on it throws and the catch
         /// returns string.Empty.
         /// </summary>
         public string Serialize()
         {
             try
             {
                 return CreateXMLStructure().Serialize();
             }
             catch (Exception ex) { return string.Empty; }
         }

         /// <summary>
         /// A parse failure is swallowed, so the properties keep the values they had before the
         /// call.
         /// </summary>
         public void DeSerialize(string xmlString)
         {
             try
             {
                 XMLNode rootNode = new XMLNode();
                 rootNode.DeSerialize(xmlString);
                 DeSerialize(rootNode);
             }
             catch (Exception ex) { }
         }

         #endregion
     }
}
