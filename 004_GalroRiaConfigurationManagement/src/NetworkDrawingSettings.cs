/*
 * Holds the pen width used to draw a network, 1.0 by default, and reads it from an element named
 * PenWidth. Only reading is supported: Serialize returns an empty string and CreateXMLStructure
 * returns null.
 */
using System;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    public class NetworkDrawingSettings : IXMLSerialize
    {
        private const string PENWIDTH = "PenWidth";
        private float penWidth = 1.0f;
        public NetworkDrawingSettings()
        {
        }

        /// <summary>
        /// Copies the width from another instance; passing null throws.
        /// </summary>
        public NetworkDrawingSettings(NetworkDrawingSettings obj)
        {
            penWidth = obj.penWidth;
        }

        public float PenWidth {
            get { return penWidth; }
            set { penWidth = value; }
        }

        public string Serialize()
        {
            return string.Empty;
        }

        public GalroRia.Common.XMLNode CreateXMLStructure()
        {
            return null;
        }

        public void DeSerialize(string xmlString)
        {
            try
            {
                GalroRia.Common.XMLNode xmlNode = new GalroRia.Common.XMLNode();
                xmlNode.DeSerialize(xmlString);
                DeSerialize(xmlNode);
            }
            catch (Exception)
            {
            }
        }

        public void DeSerialize(GalroRia.Common.XMLNode rootNode)
        {
            try
            {
                // A missing element or a value that does not convert leaves penWidth at its
                // previous value, because the exception is swallowed.
                penWidth = Convert.ToSingle(rootNode.FindElement(PENWIDTH).ElementValue);
            }
            catch (Exception)
            {
            }
        }
    }
}
