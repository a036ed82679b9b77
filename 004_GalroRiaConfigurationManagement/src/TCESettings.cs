/*
 * Holds two column-hiding flags behind plain get/set properties, with no validation or change
 * notification.
 */
using GalroRia.ConfigurationManagement;


namespace GalroRia.ConfigurationManagement {  
    public class TCESettings
    {
        
        /// <summary>
        /// Both backing fields start false, so a new instance hides neither column.
        /// </summary>
        private bool hideTagNameColumn=false;       
        public bool HideTagNameColumn
        {
            get { return hideTagNameColumn; }
            set { hideTagNameColumn = value; }
        }
        
        private bool hideComnnetColumn=false;        
        public bool HideComnnetColumn
        {
            get { return hideComnnetColumn; }
            set { hideComnnetColumn = value; }
        }
    }
}
