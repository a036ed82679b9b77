/*
 * Represents a text label placed on a drawing, holding its text, font, color and script plus the
 * position and size inherited from Component. CreateXMLStructure and DeSerialize(XMLNode) write
 * and read the same set of named elements, and DeSerialize(string) parses text into a node first.
 * Clone goes through the copy constructor. Validate checks three things about the name: it is
 * non-empty, it has no character invalid in file names and no ';' or ',', and no different
 * component in DocumentManager already uses it.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;

namespace GalroRia.Data
{
    /// <summary>
    /// This component object is used to represent a text box component on the Graphic Widnow. 
    /// </summary>
    [Serializable]
    public class TextComponent : Component, ISerialize, IDisposable
    {
        #region Data Member
        private string componentType = string.Empty;
        private string typeNo = string.Empty;
        private Property componentProperty = new ComponentProperty();
        private Error ComponentError = new Error();
        private string font=string.Empty;
        private string text = string.Empty;
        private string color = string.Empty;
        /// <summary>
        /// Script is a single byte. SetDefaultProperty and DeSerialize fill it through byte.Parse,
        /// so the stored text must be a number from 0 to 255.
        /// </summary>
        private byte script=0;
        #endregion

        #region Constructor
        public TextComponent()
        {
            // Keeps the leading dot, giving ".TextComponent"; CreateXMLStructure removes the dot
            // when writing.
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }
        public TextComponent(TextComponent obj)
            : base(obj)
        {
            componentType = obj.componentType;
            // The Property object is shared by reference, so the copy and the original see each
            // other's property changes. The string fields are immutable, so sharing them is
            // harmless.
            componentProperty = obj.componentProperty;
            ImageName = obj.ImageName;

            Text = obj.Text;
            Font = obj.Font;
            Color = obj.Color;
            Script = obj.Script;
        }

        public TextComponent(string name)    
        {
            Name = name;
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }
        #endregion

        #region Functions

        public void Dispose()
        {

        }

        public byte Script
        {
            get { return script; }
            set { script = value; }
        }

        public string Font
        {
            get { return font; }
            set { font = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// This property is used to represent the component Type
        /// </summary>
        public string ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        /// <summary>
        /// This property is used to represent the Component Type No
        /// </summary>
        public string TypeNo
        {
            get { return typeNo; }
            set { typeNo = value; }
        }

        /// <summary>
        /// Property Details Class
        /// </summary>
        public Property Property
        {
            get { return componentProperty; }
            set { componentProperty = value; }
        }

        public void SetDefaultProperty()
        {
            // Reads the default font, color and script from the profile named by a MultiLanguage
            // lookup. Script goes through byte.Parse, which throws if the stored value is empty,
            // non-numeric or above 255, and that exception is not caught here.
            String strFileName = MultiLanguage.Default.GetMLString("GALRORIA_INI_0");

            Font = GalroRia.ConfigurationManager.Configuration.Default.Profiles[strFileName].GetValue("TEXTCOMPONENT", "DEFAULT_FONT", "");
            Color = GalroRia.ConfigurationManager.Configuration.Default.Profiles[strFileName].GetValue("TEXTCOMPONENT", "DEFAULT_FONT_COLOR", "");
            Script = byte.Parse(GalroRia.ConfigurationManager.Configuration.Default.Profiles[strFileName].GetValue("TEXTCOMPONENT", "DEFAULT_FONT_SCRIPT", ""));
        }
        #endregion

        #region ISerialize Members

        public String Serialize()
        {
            try
            {
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        #endregion

        #region ISerializable Members

        public override object Clone()
        {
            TextComponent newObj = new TextComponent(this);
            return newObj;
        }

        #endregion

        #region IXMLSerialize Members

        public override XMLNode CreateXMLStructure()
        {
            // The node name comes from the base class, giving "Component", and the key is the
            // component's own name.
            String className = this.GetType().BaseType.ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode node = new XMLNode();
            try
            {

                node.Name = className;
                node.Key = Name;

                node.AddElement("Name", Name, "Name");
                node.AddElement("ObjectType", ObjectType.ToString().Substring(ObjectType.ToString().LastIndexOf(".") + 1), "ObjectType");
                node.AddElement("StartXCoordinate", StartXCoordinate.ToString(), "StartXCoordinate");
                node.AddElement("StartYCoordinate", StartYCoordinate.ToString(), "StartYCoordinate");
                node.AddElement("Height", Height.ToString(), "Height");
                node.AddElement("Width", Width.ToString(), "Width");
                node.AddElement("ComponentType", ComponentType, "ComponentType");
                node.AddElement("ImageName", this.ImageName, "ImageName");
                // IsModified is written, but DeSerialize does not read it back, so a loaded
                // component keeps its current flag.
                node.AddElement("IsModified", IsModified.ToString(), "IsModified");
                node.AddElement("Font", Font, "Font");
                // Line breaks are replaced by a marker character to keep the text in one element;
                // DeSerialize turns the marker back into "\n".
                node.AddElement("Text", Text.Replace("\n", "ﾑ"), "Text");
                node.AddElement("Color", Color, "Color");
                // Script is written as its number and read back with byte.Parse.
                node.AddElement("Script", Script, "Script");

            }
            catch (Exception)
            {
            }

            return node;
        }


        public override void DeSerialize(String xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                // If parsing throws, the exception is swallowed before the node overload runs, so
                // nothing changes.
                rootNode.DeSerialize(xmlString);

                DeSerialize(rootNode);
            }
            catch (Exception)
            { }
        }

        public override void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // Elements are read in order, and any failure is swallowed, such as a missing Font
                // element or a Script of "300" that byte.Parse rejects. Earlier fields stay
                // updated and later ones stay unchanged.
                Name = Convert.ToString(rootNode.FindElement("Name").ElementValue);
                // After loading, ObjectType holds the name without the leading dot that the
                // constructors store.
                ObjectType = rootNode.FindElement("ObjectType").ElementValue.ToString();
                StartXCoordinate = Convert.ToInt32(rootNode.FindElement("StartXCoordinate").ElementValue);
                StartYCoordinate = Convert.ToInt32(rootNode.FindElement("StartYCoordinate").ElementValue);
                Height = Convert.ToInt32(rootNode.FindElement("Height").ElementValue);
                Width = Convert.ToInt32(rootNode.FindElement("Width").ElementValue);

                ImageName = rootNode.FindElement("ImageName").ElementValue.ToString();
                ComponentType = rootNode.FindElement("ComponentType").ElementValue.ToString();
                Font = rootNode.FindElement("Font").ElementValue.ToString();
                Text = rootNode.FindElement("Text").ElementValue.ToString().Replace("ﾑ", "\n");
                Color = rootNode.FindElement("Color").ElementValue.ToString();
                Script = byte.Parse(rootNode.FindElement("Script").ElementValue.ToString());
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region IComponent Members

        public override IError Validate()
        {
            // Clears the stored error list, then returns only the result of the name check; a null
            // result means the component is valid.
            ComponentError.ErrorList.Clear();

            IError lpResult = ValidateComponentName();

            return lpResult;
        }

        #endregion

        #region Object Overrides

        public override bool Equals(object obj)
        {
            // obj must be a Component. Two components count as equal when their names and both
            // start and end coordinates match, even if their text differs.
            Component cableComponent = (Component)obj;

            return (cableComponent.Name == this.Name &&
                cableComponent.StartXCoordinate == this.StartXCoordinate &&
                cableComponent.StartYCoordinate == this.StartYCoordinate &&
                cableComponent.EndXCoordinate == this.EndXCoordinate &&
                cableComponent.EndYCoordinate == this.EndYCoordinate);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns true when the name is invalid, meaning it contains a character from
        /// Path.GetInvalidFileNameChars, a ';' or a ','. For example, "a;b" gives true.
        /// </summary>
        private bool ValidateName(String name)
        {
            String str = ProgramFileName;
            List<char> invalidChar = new List<char>(Path.GetInvalidFileNameChars());
            invalidChar.Add(Convert.ToChar(";"));
            invalidChar.Add(Convert.ToChar(","));
            return (name.IndexOfAny(invalidChar.ToArray()) == -1 ? false : true);
        }
        private IError ValidateComponentName()
        {

            // The bad-character case and the empty-name case share error code "2" and the same
            // message key.
            if (ValidateName(this.Name) || string.IsNullOrEmpty(Name))
            {
                return new Error("2", Name, MultiLanguage.Default.GetMLString("COMPONENT_NAME_IS_MORE_TH_0"));
            }
            try
            {
                // If a component found under this name is not Equal to this one, the name is
                // taken. If the lookup throws, the name is treated as free and null is returned.
                IComponent comp = DocumentManager.GetInstance().GetComponent(Name);
                if (!comp.Equals(this))
                    return new Error("2", Name, MultiLanguage.Default.GetMLString("COMPONENT_NAME_ALREADY_0"));
            }
            catch (Exception)
            {
            }
            return null;
        }

        #endregion
    }

}
