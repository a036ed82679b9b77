/*
 * Exports a bill of materials as delimited UTF-16 text. The output has a title line, a blank line,
 * a tab-separated localized header, one delimited record per BOM entry and a closing total-label
 * line. Fields that contain the delimiter are wrapped in double quotes.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using GalroRia.ResourceManager;
using GalroRia.Data;

namespace GalroRia
{
    class TXTGenerator
    {
        public TXTGenerator()
        {
        }

        public void ExportBOMFile(ArrayList BOMList
            , string SysConfigName, string FilePath, string Delimeter)
        {
            // Used to quote a field containing the delimiter; with "," a product name Bolt, M4 is
            // written as "Bolt, M4".
            char ch = '"';
            // Appending is false, so an existing file is replaced; Encoding.Unicode writes UTF-16
            // little-endian with a byte order mark.
            using (StreamWriter stream = new StreamWriter(FilePath, false, Encoding.Unicode))
            {
                stream.WriteLine(MultiLanguage.Default.GetMLString("BILL_OF_MATERIALS_FOR_COM_0")
                    + " :- " + SysConfigName);
                stream.WriteLine();
                // The header is always tab-separated, whatever Delimeter is passed.
                stream.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}",
                MultiLanguage.Default.GetMLString("PART_NO_0")
                , MultiLanguage.Default.GetMLString("PRODUCT_NAME_1")
                , MultiLanguage.Default.GetMLString("QUANTITY_0")
                , MultiLanguage.Default.GetMLString("PRICE_0")
                   , MultiLanguage.Default.GetMLString("TOTAL_0")
                , MultiLanguage.Default.GetMLString("COMMENT_0")));

                for (int i = 0; i < BOMList.Count; i++)
                {
                    BOM bom = (BOM)BOMList[i];
                    // Records carry Quantity, then empty Price and Total fields, then Comment with
                    // a trailing delimiter. Line breaks are removed from the comment so each
                    // record stays on one line; the quoting check runs on the comment before they
                    // are removed.
                    stream.WriteLine(
                (bom.TypeNo.Contains(Delimeter) ? ch + bom.TypeNo + ch
                    : bom.TypeNo) + Delimeter +
                (bom.ProductName.Contains(Delimeter) ? ch + bom.ProductName + ch
                    : bom.ProductName) + Delimeter +
                    bom.Quantity + Delimeter +
                    Delimeter +
                    Delimeter +
                    (bom.Comment.Contains(Delimeter) ? ch + bom.Comment.Replace("\r\n", string.Empty) + ch
                    : bom.Comment.Replace("\r\n", string.Empty)) + Delimeter);
                }
                // The last line holds three tabs, the localized total label, a tab and the
                // delimiter; no amount is written.
                stream.WriteLine(string.Format("\t\t\t{0}\t{1}",
                 MultiLanguage.Default.GetMLString("TOTAL_AMOUNT_0"), Delimeter));
                stream.Close();
            }
        }
    }
}
