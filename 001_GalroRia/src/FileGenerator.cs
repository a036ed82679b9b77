using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text;
using GalroRia.Data;
using GalroRia;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager;

namespace GalroRia
{
    /// <summary>
    /// CSV File Generator
    /// </summary>
    class CSVGenerator
    {
        /// <summary>
        /// CodePage specified is used to get shift-jis charachter encoding type
        /// </summary>
        public const int CODEPAGE = 932;

        /// <summary>
        /// CSVGenerator constructor
        /// </summary>
        public CSVGenerator()
        {
        }

        /// <summary>
        /// Creates the CSV file
        /// </summary>
        /// <param name="BOMList"></param>
        /// <param name="SysConfigName"></param>
        /// <param name="FilePath"></param>
        /// <param name="Delimeter"></param>
        public void ExportBOMFile(ArrayList BOMList, string SysConfigName, string FilePath, string Delimeter)
        {
            // Comments are always quoted with inner quotes doubled; part number and name are
            // quoted only if they contain the delimiter, without doubling their quotes.
            char quotes = '"';
            //StreamWriter to write the CSV file

            using (StreamWriter sw = new StreamWriter(FilePath, false, Encoding.GetEncoding(CODEPAGE)))
            {
                sw.WriteLine(Delimeter + MultiLanguage.Default.GetMLString("BILL_OF_MATERIALS_FOR_COM_0") + " :- " + Delimeter + SysConfigName);
                sw.WriteLine();
                //Table Column Names
                sw.WriteLine(MultiLanguage.Default.GetMLString("PART_NO_0") + Delimeter +  MultiLanguage.Default.GetMLString("PRODUCT_NAME_1") + Delimeter + MultiLanguage.Default.GetMLString("QUANTITY_0") + Delimeter + MultiLanguage.Default.GetMLString("PRICE_0") + Delimeter + MultiLanguage.Default.GetMLString("TOTAL_0") + Delimeter + MultiLanguage.Default.GetMLString("COMMENT_0"), Delimeter);
                //Adding the List values to the file
                for (int counter = 0; counter < BOMList.Count; counter++)
                {
                    BOM Part = (BOM)BOMList[counter];
                    // Price and total are written as empty fields, so each row has six columns
                    // plus a trailing delimiter.
                    sw.WriteLine((Part.TypeNo.Contains(Delimeter) ? quotes + Part.TypeNo + quotes : Part.TypeNo) + Delimeter + (Part.ProductName.Contains(Delimeter) ? quotes + Part.ProductName + quotes : Part.ProductName) + Delimeter + Part.Quantity + Delimeter + Delimeter + Delimeter + quotes + Part.Comment.Replace("\r", string.Empty).Replace("\"", "\"\"") + quotes + Delimeter);
                }
                // The total label lands in the fourth column, under the price heading.
                sw.WriteLine(Delimeter + Delimeter + Delimeter + MultiLanguage.Default.GetMLString("TOTAL_AMOUNT_0"));
                sw.Close();
            }
        }
    }

    /// <summary>
    /// File Generator main processing class
    /// </summary>
    class FileGenerator
    {
        /// <summary>
        /// HTML Object
        /// </summary>
        private HTMLGenerator BOMHtml;

        /// <summary>
        /// XML Object
        /// </summary>
        private XMLGenerator BOMXml;

        /// <summary>
        /// Txt Object
        /// </summary>
        private TXTGenerator BOMTxt;

        /// <summary>
        /// CSV Object
        /// </summary>
        private CSVGenerator BOMCsv;

        /// <summary>
        /// To get the File type 
        /// </summary>
        private string BOMFileType = string.Empty;

        /// <summary>
        /// Constructor with GalroRia.WCFManager.FileType argument to create respective FileName Objects
        /// Handles HTML,XML,TXT,CSV Object Creation based on Passed parameter
        /// </summary>
        /// <param name="FileType"></param>
        public FileGenerator(WCFManager.FileType FileType)
        {
            // An unmatched type creates no generator, and GetBom or ExportBom then only recreates
            // an empty file.
            if (FileType.Equals(WCFManager.FileType.HTML))
            {
                this.BOMFileType = FileType.ToString();
                this.BOMHtml = new HTMLGenerator();
            }

            if (FileType.Equals(WCFManager.FileType.XML))
            {
                this.BOMFileType = FileType.ToString();
                this.BOMXml = new XMLGenerator();
            }

            if (FileType.Equals(WCFManager.FileType.TXT))
            {
                this.BOMFileType = FileType.ToString();
                this.BOMTxt = new TXTGenerator();
            }

            if (FileType.Equals(WCFManager.FileType.CSV))
            {
                this.BOMFileType = FileType.ToString();
                this.BOMCsv = new CSVGenerator();
            }
        }
        
        /// <summary>
        /// Creates the required files using the Object passed to it
        /// handled Html and Xml to create file
        /// </summary>
        /// <param name="BOMList"></param>
        /// <param name="SysConfigName"></param>
        /// <param name="FilePath"></param>
        public void GetBom(ArrayList BOMList, string SysConfigName, string FilePath)
        {
            if(File.Exists(FilePath))
            {
                // The read-only attribute is cleared first because File.Delete fails on a
                // read-only file.
                File.SetAttributes(FilePath, FileAttributes.Normal);
                File.Delete(FilePath);
            }
               
            // The empty file is created and closed at once so each generator can open the path
            // itself.
            File.Create(FilePath).Close();

            // Only HTML and XML are written here; a TXT or CSV generator called through GetBom
            // leaves an empty file.
            if (BOMFileType == WCFManager.FileType.HTML.ToString())
            {
                this.BOMHtml.GetBOMFile(BOMList, SysConfigName, FilePath);
            }

            if (BOMFileType == WCFManager.FileType.XML.ToString())
            {
                this.BOMXml.GetBOMFile(BOMList, SysConfigName, FilePath);
            }
        }

        /// <summary>
        /// Creates the required files using the Object passed to it
        /// handled Txt and CSV to create file
        /// </summary>
        /// <param name="BOMList"></param>
        /// <param name="SysConfigName"></param>
        /// <param name="FilePath"></param>
        /// <param name="Delimeter"></param>
        public void ExportBom(ArrayList BOMList, string SysConfigName, string FilePath, string Delimeter)
        {
            if (File.Exists(FilePath))
            {
                File.SetAttributes(FilePath, FileAttributes.Normal);
                File.Delete(FilePath);
            } 
            
            File.Create(FilePath).Close();

            // Only TXT and CSV are written here; HTML and XML must go through GetBom.
            if (BOMFileType == WCFManager.FileType.TXT.ToString())
            {
                this.BOMTxt.ExportBOMFile(BOMList, SysConfigName, FilePath, Delimeter);
            }

            if (BOMFileType == WCFManager.FileType.CSV.ToString())
            {
                this.BOMCsv.ExportBOMFile(BOMList, SysConfigName, FilePath, Delimeter);
            }
        }
    }
}
