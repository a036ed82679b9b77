using System;

namespace GalroRia.Data
{
    /// <summary>
    /// An in-application copy buffer. It is separate from the Windows clipboard.
    /// </summary>
    public class Clipboard
    {
        #region data variable

        /// <summary>
        /// data contains the saved object.
        /// </summary>
        private object data = null;

        /// <summary>
        /// Copycounter indicates next tiem display on drag
        /// </summary>
        private int copyCounter = 0;
        public int CopyCounter
        {
            get { return copyCounter; }
            set { copyCounter = value; }
        }
        /// <summary>
        /// isCopy contains the identification the wether data is saved or not.
        /// default type of isCopy is false.
        /// </summary>
        private bool isCopy = false;
        public bool IsCopy
        {
            // The counter is reset only when the old value is true, so changing from copy mode
            // back to normal mode clears it.
            set 
			{
                //if isCopy is set to true counter will be 0. 
                if (isCopy) copyCounter = 0;
                isCopy = value;
            }
            get { return isCopy; }
        }
        #endregion

        public object Data
        {
            set { data = value; }
            get { return data; }
        }

        #region method getData 
        /// <summary>
        /// in this method gets the data.
        /// </summary>
        /// <returns></returns>
        public object GetData()
        {
            // In copy mode each read increments CopyCounter, so repeated pastes of one copy can be
            // told apart.
            try
            {
                // increase the counter.
                if (isCopy) copyCounter++;
                return data;
            }
            catch (Exception ex)
            {
                GalroRia.Common.Logger.Default.Log(ex);
                return null;

            }
        }
        #endregion

        #region method clear
        /// <summary>
        /// this method clears the clipboard.
        /// </summary>
        public void Clear()
        {
            data = null;
            copyCounter = 0;
            // Set after copyCounter is zeroed, and the setter zeroes it again when IsCopy was
            // true.
            IsCopy = false;
        }
        #endregion
    }
}
