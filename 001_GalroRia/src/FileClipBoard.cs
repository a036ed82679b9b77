using System;
using System.Collections.Generic;
using System.Linq;
using GalroRia.ResourceManager;

namespace GalroRia
{
    /// <summary>
    /// Translate Cut /Copy in to the  Copy of File Name.
    /// </summary>
    public class FileClipBoard
    {
        /// <summary>
        /// Counter for Copying the FileName
        /// </summary>
        private int copyCounter;

        /// <summary>
        /// Counter for copying the FileName is Dictionary.
        /// </summary>
        private Dictionary<string, int> fileCounter;

        /// <summary>
        /// Copy of the File Name ex ( Copy of Explorer.exe) .
        /// </summary>
        private string COPY = MultiLanguage.Default.GetMLString("COPY_1");

        /// <summary>
        /// Used to Get the File Name.
        /// </summary>
        private string OF = MultiLanguage.Default.GetMLString("OF_0");

        /// <summary>
        /// Used to get the File.
        /// </summary>
        private string fileName = string.Empty;

        /// <summary>
        /// Private conctructor for the FileClipBoard,for the Singleton Design Pattern.
        /// </summary>
        private FileClipBoard()
        {
            FileCounter = new Dictionary<string, int>();
        }

        /// <summary>
        /// Default Object to create only one instance of the class.
        /// </summary>
        private static FileClipBoard _default = new FileClipBoard();

        /// <summary>
        ///  Returns the Default FileClipBoard object.
        /// </summary>
        public static FileClipBoard Default
        {
            get
            {
                return _default;   
            }
        }

        
        /// <summary>
        /// Gets and Sets the counter for the copy of the FileName .
        /// </summary>
        private Dictionary<string, int> FileCounter
        {
            get { return fileCounter; }
            set { fileCounter = value; }
        }

        /// <summary>
        /// Sets file counter copied
        /// </summary>
        public int Counter
        {
            set { copyCounter = value; }
        }

        /// <summary>
        /// Gets and Sets the Copy and Cut Data form the Folder
        /// </summary>
        public string Data
        {
            get { return GetFileName(); }
            set
            {
                // Before FileName changes, the outgoing name is recorded with count 0 unless it
                // already has an entry; nothing is recorded while the dictionary is empty.
                if (FileCounter.Count != 0)
                {
                    // if Key is not present then returns false and copyCount will have default value 0.
                    if (!FileCounter.TryGetValue(FileName, out copyCounter))
                    {
                        // This also overwrites copyCounter with 0 through TryGetValue's out
                        // parameter.
                        FileCounter[fileName] = 0;
                    }
                }

                FileName = value;
            }
        }

        /// <summary>
        /// Property to get and set the filename for ConfigurationFileBuffer class.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Remove the Selected configuration zip count from the clipboard.
        /// </summary>
        /// <param name="fileName"></param>
        public void Remove(string fileName)
        {
            FileCounter.Remove(fileName);
        }

        /// <summary>
        /// returns the File Name of the Data copied from the Folder.
        /// </summary>
        /// <returns></returns>
        private string GetFileName()
        {
            string strData = string.Empty;
            // A name with no entry leaves copyCounter at 0 because the out parameter is reset.
            FileCounter.TryGetValue(FileName, out copyCounter);
            if (copyCounter == 0)
            {
                copyCounter += 1;
                // The first request gives "Copy of name" and stores 1; the next gives "Copy (1) of
                // name" and stores 2, then "Copy (2) of name", and so on.
                strData = COPY + " " + OF + " " + FileName;
            }
            else
            {
                // The post-increment puts the current count in the text and stores the count plus
                // one.
                strData = COPY + " (" + copyCounter++ + ") " + OF + " " + FileName;
            }

            FileCounter[FileName] = copyCounter;

            return strData;
        }

        /// <summary>
        /// returns true or false if IsClipBoardused or not .
        /// </summary>
        public bool IsClipBoardUsed
        {
            // True when a file name is held.
            get { return FileName != string.Empty; }
        }
    }
}
