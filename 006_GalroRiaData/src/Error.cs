using System;
using System.Collections;


namespace GalroRia.Data
{
    /// <summary>
    /// Holds the errors.
    /// </summary>
    public class Error :IError
    {
        /// <summary>
        /// variable for seperating error no
        /// </summary>
        string errorNo = String.Empty;
        /// <summary>
        /// variable for the component name
        /// </summary>
        string componentName = String.Empty;
        /// <summary>
        /// variable for seperating error comments
        /// </summary>
        ArrayList errorList = new ArrayList();

        /// <summary>
        /// The default constructor
        /// </summary>
        public Error() 
        {
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="errorno"></param>
        /// <param name="componentname"></param>
        /// <param name="ErrorMesage"></param>
        public Error(string errorno,string componentname,string ErrorMesage)
        {
            this.ErrorNo = errorno;
            this.ComponentName = componentname;

            // The message becomes the first entry of ErrorList; more messages can be added to that
            // list later.
            errorList.Add(ErrorMesage);
        }

        /// <summary>
        /// This property is used to Set/Get the Error No
        /// </summary>
        public string ErrorNo
        {
            get
            {
                return errorNo;
            }
            set
            {
                errorNo = value;
            }
        }

        /// <summary>
        /// This property is used to set/get the component Error name
        /// </summary>
        public string ComponentName
        {
            get
            {
                return componentName;
            }
            set
            {
                componentName = value;
            }
        }
        /// <summary>
        /// This property is used to Sety/Get the Error messages
        /// </summary>
        public System.Collections.ArrayList ErrorList
        {
            get
            {
                return errorList;
            }
            // The setter replaces the list instance, so callers holding the old reference no
            // longer see changes.
            set
            {
                errorList = value;
            }
        }
    }
}
