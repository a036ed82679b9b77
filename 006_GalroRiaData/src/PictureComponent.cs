using System;
using System.Collections.Generic;
using GalroRia.Common;
using GalroRia.ConfigurationManagement;
using GalroRia.ResourceManager;
using System.IO;

namespace GalroRia.Data {
	/// <summary>
	/// This class represents one picture component in the document
	/// </summary>
	[Serializable]
	public class PictureComponent : Component, ISerialize, IDisposable {
        private string componentType = string.Empty;
		private string typeNo = string.Empty;
		/// <summary>
		/// A new instance starts with a ComponentProperty; the copy constructor shares the same
		/// reference instead of copying it.
		/// </summary>
		private Property componentProperty = new ComponentProperty();
        private Error ComponentError = new Error();		

		/// <summary>
		/// To construct PictureComponent
		/// </summary>
		public PictureComponent() {
			// LastIndexOf without +1 keeps the leading dot, so ObjectType starts with "." here;
			// CreateXMLStructure strips it again before writing.
			ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="obj">PictureComponent object</param>
		public PictureComponent(PictureComponent obj): base(obj) {
            this.componentType = obj.componentType;
            this.typeNo = obj.typeNo;
            this.programFileName = obj.programFileName;
            // The property object is shared between original and copy, so edits through one are
            // seen by the other.
            this.componentProperty = obj.componentProperty;
            this.ImageName = obj.ImageName;
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the component</param>
        public PictureComponent(string name) {
            Name = name;
            ObjectType = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf("."));
        }

        public void Dispose() {
        }


		#region Component Members

        /// <summary>
        /// The mujin component type of the component, if it has not mujin configuration
        /// file the component type will be natural
        /// </summary>
        public string ComponentType {
            get { return this.componentType; }
            set { this.componentType = value; }
        }

		/// <summary>
		/// The type no (74X. 65X etc) according to which the configuration file will be selected
		/// </summary>
		public string TypeNo {
			get { return this.typeNo; }
			set { this.typeNo = value; }
		}

        /// <summary>
        /// Gets or sets the Component Property details
        /// </summary>
        public Property Property {
            get { return this.componentProperty; }
            set { this.componentProperty = value; }
        }

        /// <summary>
        /// Sets the default values to the properties defined in the component
        /// </summary>
        public void SetDefaultProperty() {
        }
	
		#endregion

        #region ISerialize Members

        /// <summary>
        /// Converts the Picture Component Object to XML string
        /// </summary>
        /// <returns>XML string representing the object without line breaks</returns>
        public new string Serialize() {
            try {
                return CreateXMLStructure().Serialize();
            } catch (Exception) {
            }
            return string.Empty;
        }
        #endregion

		/// <summary>
		/// Clone 
		/// </summary>
		/// <returns></returns>
		public override object Clone() {
			PictureComponent clonedObj = new PictureComponent(this);
			return clonedObj;
		}

        /// <summary>
        /// Create the XML structure from the object
        /// </summary>
        /// <returns>Root node containing the structure</returns>
        public override XMLNode CreateXMLStructure() {
            
            // The base type's short name is used, so picture components are written under the same
            // node name as their base Component.
            string strNodeName = this.GetType().BaseType.ToString();            
            strNodeName = strNodeName.Substring(strNodeName.LastIndexOf(".") + 1);
            
            XMLNode rootNode = new XMLNode();
            try {
                rootNode.Name = strNodeName;
                rootNode.Key = this.Name;
              
                rootNode.AddElement("Name", this.Name, "Name");
                // Only the text after the last dot is written, so a value stored with or without a
                // namespace prefix or leading dot ends up the same.
                rootNode.AddElement("ObjectType", this.ObjectType.ToString().Substring(ObjectType.ToString().LastIndexOf(".") + 1), "ObjectType");
                rootNode.AddElement("StartXCoordinate", this.StartXCoordinate.ToString(), "StartXCoordinate");
                rootNode.AddElement("StartYCoordinate", this.StartYCoordinate.ToString(), "StartYCoordinate");
                rootNode.AddElement("Height", this.Height.ToString(), "Height");
                rootNode.AddElement("Width", this.Width.ToString(), "Width");
                rootNode.AddElement("ComponentType", this.ComponentType, "ComponentType");
                rootNode.AddElement("ImageName", this.ImageName, "ImageName");            
                // IsModified is written but DeSerialize does not read it back, so a reloaded
                // component keeps its current flag.
                rootNode.AddElement("IsModified", this.IsModified.ToString(),"IsModified");
            } catch (Exception) {
            }
            return rootNode;
        }

        /// <summary>
        /// Deserialize the object from the XML string
        /// </summary>
        /// <param name="xmlString">XML string</param>
        public override void DeSerialize(string xmlString) {
            try {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Deserialize the object from the XML node
        /// </summary>
        /// <param name="rootNode">Xml node object</param>
        public override void DeSerialize(XMLNode rootNode) {
            try {
                this.Name = Convert.ToString(rootNode.FindElement("Name").ElementValue);
                // A missing element throws and the catch stops reading, so every field after it
                // keeps its previous value.
                this.ObjectType = rootNode.FindElement("ObjectType").ElementValue.ToString();
                this.StartXCoordinate = Convert.ToInt32(rootNode.FindElement("StartXCoordinate").ElementValue);
                this.StartYCoordinate = Convert.ToInt32(rootNode.FindElement("StartYCoordinate").ElementValue);
                this.Height = Convert.ToInt32(rootNode.FindElement("Height").ElementValue);
                this.Width = Convert.ToInt32(rootNode.FindElement("Width").ElementValue);
                this.ImageName = rootNode.FindElement("ImageName").ElementValue.ToString();                
                this.ComponentType = rootNode.FindElement("ComponentType").ElementValue.ToString();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Validation of Picture Component
        /// </summary>
        public override IError Validate() {
            // Clearing the list keeps errors from an earlier validation from being reported again.
            this.ComponentError.ErrorList.Clear();
            IError error = ValidateComponentName();          
            return error;
        }

        /// <summary>
        /// Compares the name and coordinates with those of another component
        /// </summary>
        /// <param name="obj">This object is of type Component</param>
        /// <returns>True if name and coordinates match</returns>
        public override bool Equals(object obj) {
            // The cast throws for null or for anything that is not a Component, so Equals must
            // only be given components.
            Component flipflop = (Component)obj;
            return (flipflop.Name == this.Name && flipflop.StartXCoordinate == this.StartXCoordinate
                    && flipflop.StartYCoordinate == this.StartYCoordinate && flipflop.EndXCoordinate == this.EndXCoordinate && flipflop.EndYCoordinate == this.EndYCoordinate);
        }

        /// <summary>
        /// Checks if the name of the component contains invalid characters
        /// </summary>
        private bool ValidateName(string name) {
            string extension = this.ProgramFileName;

            // Names become file names elsewhere, so every character the file system rejects, plus
            // ';' and ',', is refused.
            List<char> invalidFileName = new List<char>(Path.GetInvalidFileNameChars());
            invalidFileName.Add(';');
            invalidFileName.Add(',');

            // Returns true when the name is invalid, which is the reverse of what the method name
            // suggests.
            return (name.IndexOfAny(invalidFileName.ToArray()) != -1);
        }

        /// <summary>
        /// Validates if the nameof the component contain invalid characters
        /// also checks if the name is not allotted to any other component in the document
        /// </summary>
        /// <returns>Error object with the error message if there was errors in the operation</returns>
        private IError ValidateComponentName() {
            // ValidateName runs before the null check, so a null Name throws at IndexOfAny before
            // the empty test is reached.
            if ((ValidateName(this.Name)) || (string.IsNullOrEmpty(Name))) {
                return (new Error("2", this.Name, MultiLanguage.Default.GetMLString("COMPONENT_NAME_IS_MORE_TH_0")));
            } else {
                try {
                    // A different component with the same name at other coordinates means a
                    // duplicate; lookup failures, including no component found, are swallowed and
                    // treated as valid.
                    IComponent checkObject = DocumentManager.GetInstance().GetComponent(this.Name);
                    if (!checkObject.Equals(this)) {
                        return (new Error("2", this.Name, MultiLanguage.Default.GetMLString("COMPONENT_NAME_ALREADY_0")));
                    }
                } catch (Exception) {
                }
            }
            return null;
        }
	}
}
