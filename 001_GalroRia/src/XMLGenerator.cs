/*
 * Produces a bill of materials file by first writing the entries to an intermediate BOM.Xml in the
 * application's ConfigurationData folder. That XML is then run through the BOM.Xsl style sheet
 * from the same folder, and the result goes to FilePath. The XML file must be fully written and
 * closed before Transform reads it, and the running total is built while the rows are written.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using GalroRia.ResourceManager;
using GalroRia.Data;

namespace GalroRia
{
    class XMLGenerator
    {
        public XMLGenerator()
        {
        }

        public void GetBOMFile(ArrayList BOMList, string SysConfigName, string FilePath)
        {
            double total = 0;
            // The intermediate file sits at a fixed path, so each call overwrites the previous
            // one.
            string myXmlFilePath = string.Format(@"{0}\ConfigurationData\{1}", Application.StartupPath, "BOM.Xml");
            string myXslFilePath = string.Format(@"{0}\ConfigurationData\{1}", Application.StartupPath, "BOM.Xsl");

            // These localized strings are used as XML element names, not as text, so the tags in
            // BOM.Xml change with the current language.
            string MLTitle = MultiLanguage.Default.GetMLString("TITLE_0");
            string MLTypeNo = MultiLanguage.Default.GetMLString("TYPENO_0");
            string MLProductName = MultiLanguage.Default.GetMLString("PRODUCTNAME_0");
            string MLQuantity = MultiLanguage.Default.GetMLString("QUANTITY_1");
            string MLPrice = MultiLanguage.Default.GetMLString("PRICE_1");
            string MLTotal = MultiLanguage.Default.GetMLString("TOTAL_1");
            string MLComment = MultiLanguage.Default.GetMLString("COMMENT_1");
            string MLTotalAmount = MultiLanguage.Default.GetMLString("TOTALAMOUNT_0");

            // Clears attributes such as read-only so the writer can overwrite the file;
            // SetAttributes throws if BOM.Xml does not already exist.
            File.SetAttributes(myXmlFilePath, FileAttributes.Normal);
            // With a null encoding the writer produces UTF-8, matching the encoding declared on
            // the next lines.
            XmlTextWriter myXmlWriter = new XmlTextWriter(myXmlFilePath, null);

            myXmlWriter.Formatting = Formatting.Indented;
            myXmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            // The layout is root containing one header, then one member element per BOM entry,
            // then sum.
            myXmlWriter.WriteStartElement("root");
            myXmlWriter.WriteStartElement("header");
            myXmlWriter.WriteElementString(MLTitle, MultiLanguage.Default.GetMLString("BILL_OF_MATERIALS_FOR_COM_0")
                + " :- " + SysConfigName);
            myXmlWriter.WriteEndElement();

            for (int i = 0; i < BOMList.Count; i++)
            {
                myXmlWriter.WriteStartElement("member");
                myXmlWriter.WriteElementString(MLTypeNo, ((BOM)BOMList[i]).TypeNo);
                myXmlWriter.WriteElementString(MLProductName, ((BOM)BOMList[i]).ProductName);
                myXmlWriter.WriteElementString(MLQuantity, ((BOM)BOMList[i]).Quantity.ToString());
                // A zero Price or Total becomes an empty element rather than "0".
                myXmlWriter.WriteElementString(MLPrice, (((BOM)BOMList[i]).Price != 0) ? ((BOM)BOMList[i]).Price.ToString() : string.Empty);
                myXmlWriter.WriteElementString(MLTotal, (((BOM)BOMList[i]).Total != 0) ? ((BOM)BOMList[i]).Total.ToString() : string.Empty);
                myXmlWriter.WriteElementString(MLComment, ((BOM)BOMList[i]).Comment);
                myXmlWriter.WriteEndElement();
                total += ((BOM)BOMList[i]).Total;
            }
            myXmlWriter.WriteStartElement("sum");
            // Unlike the row values, the sum is written even when it is zero.
            myXmlWriter.WriteElementString(MLTotalAmount, total.ToString());
            myXmlWriter.WriteEndElement();
            myXmlWriter.WriteEndElement();
            // Flushing and closing before Transform ensures the XPathDocument reads a complete
            // file that is not held open by this writer.
            myXmlWriter.Flush();
            myXmlWriter.Close();
            //Call the transform method
            Transform(myXmlFilePath, myXslFilePath, FilePath);
        }

        /// <summary>
        /// Any failure is written to the console and passed on to the caller, so no unfinished
        /// file is taken for the BOM.
        /// </summary>
        private void Transform(string sXmlPath,  string sXslPath, string FilePath)
        {
            try
            {
                // The intermediate XML is loaded into a read-only XPathDocument for the transform.
                XPathDocument myXPathDoc = new XPathDocument(sXmlPath);

                // Load the style sheet
                XslCompiledTransform myXslTrans = new XslCompiledTransform();
                // A missing or invalid style sheet throws here, before the output file is touched.
                myXslTrans.Load(sXslPath);
                // Clears attributes only when FilePath already exists, so a new file can be created.
                if (File.Exists(FilePath))
                    File.SetAttributes(FilePath, FileAttributes.Normal);
                XmlTextWriter myWriter = new XmlTextWriter(FilePath, null);
                // The null argument list means the style sheet receives no XSLT parameters.
                myXslTrans.Transform(myXPathDoc, null, myWriter);
                // Closing the writer flushes the transformed output to FilePath.
                myWriter.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: {0}", e.ToString());
                throw;
            }
        }
    }
}
