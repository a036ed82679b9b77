using System;
using System.Collections.Generic;
using System.Drawing;
using GalroRia.Common;
using GalroRia.Data.Enums;
using GalroRia.ResourceManager;
using GalroRia.ConfigurationManager;
namespace GalroRia.Data
{
    /// <summary>
    /// Represents the <see cref="DocumentProperties"/>
    /// </summary>
    public class DocumentProperties
    {
        #region private variables

        //This Class Specific

        // Document File Name .
        string fileName = string.Empty;

        // Document BackUp File Name .
        string backUpFileName = string.Empty;

        // Document File Location .
        string fileLocation = string.Empty;

        // Document Size in bytes
        string size = string.Empty;

        // Document Created DateTime 
        string createdDateTime = string.Empty;

        // Document Modified DateTime 
        string modifiedDateTime = string.Empty;

        // Document Accessed DateTime 
        string accessedDateTime = string.Empty;

        // Document Created UserName 
        string userName = string.Empty;

        // Document Created UserName's CompanyName 
        string companyName = string.Empty;

        // Document Comments if any 
        string comments = string.Empty;

        // Is Document RevisionHistory Enabled 
        bool revisionHistoryEnabled = true;

        // Document RevisionHistory's 
        List<RevisionHistory> arrayRevisionList = new List<RevisionHistory>();

        // Document Password 
        string password = string.Empty;

        // is Password Valid 
        PasswordStatus passwordValid = PasswordStatus.InValid;

        // is Document Modified 
        bool isModified = false;
        string versionNo = string.Empty;
        #endregion

        #region Constructor
        public DocumentProperties()
        {
            FileName = "";
            FileLocation = "";
            Size = string.Empty;
            // The creation time is stored as text in the current culture's format, so reading it
            // back as a date depends on that culture.
            CreatedDateTime = System.DateTime.Now.ToString();
            // Modified and accessed times start as localized resource text rather than a date, so
            // these strings cannot be assumed to parse as dates.
            ModifiedDateTime = MultiLanguage.Default.GetMLString("UNKNOWN_0");
            AccessedDateTime = MultiLanguage.Default.GetMLString("UNKNOWN_0");
            // User and company default to the account name and domain of the running process.
            UserName = System.Environment.UserName;
            CompanyName = System.Environment.UserDomainName;
            Comments = "";
            // The version comes from the GalroRia.ini profile and is empty when the key is absent.
            VersionNo = Configuration.Default.Profiles["GalroRia.ini"].GetValue("VERSION_NUMBER", "VERSION", string.Empty);
        }

        #endregion

        #region Destructor
        public void Dispose(bool disposing)
        {

        }

        #endregion

        #region public variables

        /// <summary>
        /// Gets or sets the VersionNo
        /// </summary>
        public String VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }

        /// <summary>
        /// Gets or sets the FileName
        /// </summary>
        public String FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the BackUpFileName
        /// </summary>
        public String BackUpFileName
        {
            get
            {
                return backUpFileName;
            }
            set
            {
                backUpFileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the FileLocation
        /// </summary>
        public String FileLocation
        {
            get
            {
                return fileLocation;
            }
            set
            {
                fileLocation = value;
            }
        }

        /// <summary>
        /// Gets or sets the Size
        /// </summary>
        public String Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        /// <summary>
        /// Gets or sets the CreatedDateTime
        /// </summary>
        public String CreatedDateTime
        {
            get
            {
                return createdDateTime;
            }
            set
            {
                createdDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the ModifiedDateTime
        /// </summary>
        public String ModifiedDateTime
        {
            get
            {
                return modifiedDateTime;
            }
            set { modifiedDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the AccessedDateTime
        /// </summary>
        public String AccessedDateTime
        {
            get
            {
                return accessedDateTime;
            }
            set
            {
                accessedDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        public String UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Gets or sets the CompanyName
        /// </summary>
        public String CompanyName
        {
            get { return companyName; }
            set
            {
                companyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the Comments
        /// </summary>
        public String Comments
        {
            get
            {
                return comments;
            }
            set
            {
                comments = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsRevisionHistoryEnabled
        /// </summary>
        public bool IsRevisionHistoryEnabled
        {
            get
            {
                return revisionHistoryEnabled;
            }
            set
            {
                revisionHistoryEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Gets or sets the RevisionList
        /// </summary>
        public List<RevisionHistory> RevisionList
        {
            get
            {
                return arrayRevisionList;
            }
            set
            {
                // The setter swaps the list reference. A null list makes Add, Clear and the
                // serialization loops throw.
                arrayRevisionList = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsPasswordValid
        /// </summary>
        public PasswordStatus IsPasswordValid
        {
            get
            {
                return passwordValid;
            }
            set
            {
                passwordValid = value;
            }
        }

        /// <summary>
        /// Specifies IsModified
        /// </summary>
        public bool IsModified
        {
            get
            {
                return isModified;
            }
            set
            {
                isModified = value;
            }
        }

        #endregion

        #region public methods

        public void CreateRevisionHistory()
        {

        }

        /// <summary>
        /// Adds the <see cref="DocumentProperties"/> for RevisionHistory
        /// </summary>
        public void AddRevisionHistory(RevisionHistory revisionHistory)
        {
            // No check for null or duplicate entries is made here.
            RevisionList.Add(revisionHistory);
        }

        public void UpdateRevisionHistory()
        {

        }

        /// <summary>
        /// Deletes the <see cref="DocumentProperties"/> for RevisionHistory
        /// </summary>
        public void DeleteRevisionHistory()
        {
            RevisionList.Clear();
        }

        public void GetReference()
        {

        }

        /// <summary>
        /// Serializes the <see cref="DocumentProperties"/> and returns the DataStream
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            try
            {
                // Any failure returns an empty string, the same result a caller gets when nothing
                // could be built.
                return CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Creates the <see cref="XMLNode"/> from the <see cref="DocumentProperties"/>
        /// </summary>
        /// <returns></returns>
        public XMLNode CreateXMLStructure()
        {
            //Get Type Name for this Class
            string borderTypeName = this.GetType().ToString();
            // With no dot in the name, LastIndexOf returns -1 and the whole name is kept.
            // "GalroRia.Data.DocumentProperties" becomes "DocumentProperties". The runtime type is
            // used, so a derived class writes its own name as the root.
            borderTypeName = borderTypeName.Substring(borderTypeName.LastIndexOf(".") + 1);

            //Set XML Root Name
            XMLNode rootNode = new XMLNode();
            // Any exception stops adding elements, but the partly filled root node is still
            // returned. Password and later elements can be absent this way.
            try
            {
                rootNode.Name = borderTypeName;
                rootNode.Key = borderTypeName;

                //Write Each Elements
                rootNode.AddElement("FileName", FileName);
                rootNode.AddElement("FileLocation", FileLocation);
                rootNode.AddElement("VersionNo", VersionNo);
                rootNode.AddElement("Size", Size.ToString());
                rootNode.AddElement("CreatedDateTime", CreatedDateTime);
                rootNode.AddElement("ModifiedDateTime", ModifiedDateTime);
                rootNode.AddElement("AccessedDateTime", AccessedDateTime);
                rootNode.AddElement("UserName", UserName);
                rootNode.AddElement("CompanyName", CompanyName);
                rootNode.AddElement("Comments", Comments);
                rootNode.AddElement("IsRevisionHistoryEnabled", IsRevisionHistoryEnabled.ToString());
                // Password is stored as comma-separated character codes and turned back by deCode
                // when read.
                rootNode.AddElement("Password", enCode(Password));
                // The enum value is passed as is. DeSerialize reads it back through ToString and
                // matches it by name.
                rootNode.AddElement("IsPasswordValid", IsPasswordValid);

                //Add Other List Subnodes
                foreach (RevisionHistory history in RevisionList)
                {
                    rootNode.AddNode(history.CreateXMLStructure());
                }
            }
            catch (Exception)
            {

            }
            return rootNode;
        }
        /// <summary>
        /// DeSerialize the <see cref="XMLNode"/> from the <see cref="DocumentProperties"/>
        /// </summary>
        /// <returns></returns>
        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                // If parsing throws, the exception is swallowed and this instance is left
                // unchanged.
                rootNode.DeSerialize(xmlString);
                DeSerialize(rootNode);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// DeSerialize the <see cref="XMLNode"/> from the <see cref="DocumentProperties"/> and assigns the DataStream
        /// </summary>
        /// <returns></returns>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                string pwdStatus = string.Empty;
                //Write Each Elements
                FileName = rootNode.FindElement("FileName").ElementValue.ToString();
                FileLocation = rootNode.FindElement("FileLocation").ElementValue.ToString();
                VersionNo = rootNode.FindElement("VersionNo").ElementValue.ToString();
                Size = Convert.ToString(rootNode.FindElement("Size").ElementValue);
                CreatedDateTime = Convert.ToString(rootNode.FindElement("CreatedDateTime").ElementValue);
                ModifiedDateTime = Convert.ToString(rootNode.FindElement("ModifiedDateTime").ElementValue);
                AccessedDateTime = Convert.ToString(rootNode.FindElement("AccessedDateTime").ElementValue);
                UserName = rootNode.FindElement("UserName").ElementValue.ToString();
                CompanyName = rootNode.FindElement("CompanyName").ElementValue.ToString();
                Comments = rootNode.FindElement("Comments").ElementValue.ToString();
                // Convert.ToBoolean accepts the "True" or "False" text written by bool.ToString,
                // and a null value gives false.
                IsRevisionHistoryEnabled = Convert.ToBoolean(rootNode.FindElement("IsRevisionHistoryEnabled").ElementValue);
                Password = deCode(rootNode.FindElement("Password").ElementValue.ToString());
                pwdStatus = rootNode.FindElement("IsPasswordValid").ElementValue.ToString();
                // The status is compared to the enum names without regard to case. Text matching
                // none of them leaves IsPasswordValid at its current value.
                if (pwdStatus.ToUpper() == PasswordStatus.Valid.ToString().ToUpper())
                {
                    IsPasswordValid = PasswordStatus.Valid;
                }
                else if (pwdStatus.ToUpper() == PasswordStatus.InValid.ToString().ToUpper())
                {
                    IsPasswordValid = PasswordStatus.InValid;
                }
                else if (pwdStatus.ToUpper() == PasswordStatus.Cancel.ToString().ToUpper())
                {
                    IsPasswordValid = PasswordStatus.Cancel;
                }

                //Get Other Nodes
                foreach (KeyValuePair<string, XMLNode> nodeParent in rootNode.Nodes)
                {
                    RevisionHistory history = new RevisionHistory();
                    XMLNode node = (XMLNode)nodeParent.Value;
                    history.DeSerialize(node);
                    RevisionList.Add(history);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Gets the EnCode for the Password
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public string enCode(string Password)
        {
            // Each char becomes its UTF-16 code value in decimal followed by a comma, so "ab" is
            // written as "97,98,". A character outside the Basic Multilingual Plane is two chars,
            // and ConvertToUtf32 throws on either half taken alone. A null Password throws at
            // ToCharArray.
            char[] buffArray = Password.ToCharArray();
            string strBuff = string.Empty;
            foreach (char ch in buffArray)
            {
                strBuff = strBuff + (char.ConvertToUtf32(ch.ToString(), 0)).ToString() + ",";
            }
            return strBuff;
        }
        /// <summary>
        /// Gets the DeCode for the Encoded Password
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public string deCode(string Password)
        {
            string enCode = string.Empty;
            // Split on the trailing comma yields one empty last piece, which is skipped, so
            // "97,98," gives back "ab". A piece that is not a number throws FormatException.
            foreach (string ch in Password.Split(','))
            {
                if (ch != string.Empty)
                    enCode = enCode + (char.ConvertFromUtf32(Convert.ToInt32(ch.ToString()))).ToString();
            }
            return enCode;
        }
        #endregion
    }
}
