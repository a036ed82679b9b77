/*
 * Writes a bill of materials as a standalone HTML page at FilePath. The page has a centered title,
 * a six-column table with a header row, one row per BOM entry and a closing grand-total row. All
 * labels come from MultiLanguage.Default, and the BOM values are written into the cells as given.
 */
using System.Collections;
using System.IO;
using GalroRia.ResourceManager;
using GalroRia.Data;
namespace GalroRia
{
    class HTMLGenerator
    {
        public HTMLGenerator()
        {
        
        }
        public void GetBOMFile(ArrayList BOMList, string SysConfigName, string FilePath)
        {
            // File.CreateText creates the file, or overwrites an existing one, and writes UTF-8
            // text; the using block closes it even if a write throws.
            using (StreamWriter stream = File.CreateText(FilePath))
            {
                stream.WriteLine("<html>");
                stream.WriteLine("<head><title></title></head>");
                stream.WriteLine("<body bgcolor=FFFFFF>");
                // The title is the localized label, then " :- ", then SysConfigName.
                stream.WriteLine("<center><font size=4pt face='arial'> " +
                MultiLanguage.Default.GetMLString("BILL_OF_MATERIALS_FOR_COM_0")
                + " :- " + SysConfigName + "</font></center>");
                stream.WriteLine("<br>");
                stream.WriteLine("<hr>");
                stream.WriteLine("<br>");
                stream.WriteLine("<table border=1 width=1000 align = center>");
                stream.WriteLine("<tr>");
                // Each header cell is split across two WriteLine calls; the line break after "3pt"
                // is the only whitespace separating the size and face attributes, so joining the
                // two strings without a space would merge them.
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("TYPE_NO_3") + "</font></th>");
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("PRODUCT_NAME_1") + "</font></th>");
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("QUANTITY_0") + "</font></th>");
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("PRICE_0") + "</font></th>");
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("TOTAL_0") + "</font></th>");
                stream.WriteLine("<th bgcolor=#3300CC><font size=3pt");
                stream.WriteLine("face='arial' color=#FFFFFF>" + MultiLanguage.Default.GetMLString("COMMENT_0") + "</font></th>");
                stream.WriteLine("</tr>");

                double total = 0;
                // Every element must be a BOM, since each is cast directly; any other object
                // throws InvalidCastException partway through writing.
                for (int i = 0; i < BOMList.Count; i++)
                {
                    stream.WriteLine("<tr>");
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((BOM)BOMList[i]).TypeNo + "</font></td>");
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((BOM)BOMList[i]).ProductName + "</font></td>");
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((BOM)BOMList[i]).Quantity + "</font></td>");
                    // A Price of exactly 0 is shown as a blank cell rather than "0"; the Total
                    // column on the next line follows the same rule.
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((((BOM)BOMList[i]).Price == 0) ? string.Empty : ((BOM)BOMList[i]).Price + "</font></td>"));
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((((BOM)BOMList[i]).Total == 0) ? string.Empty : ((BOM)BOMList[i]).Total + "</font></td>"));
                    stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((BOM)BOMList[i]).Comment + "</font></td>");
                    stream.WriteLine("</tr>");
                    // The running sum adds every row's Total, zeros included; rows with Totals of
                    // 12.5 and 7.5 give 20.
                    total += ((BOM)BOMList[i]).Total;
                }
                stream.WriteLine("<tr>");
                // The label spans the first four columns, so the sum lines up under the Total
                // header.
                stream.WriteLine("<td align='right' colspan = 4><font size=2pt face='arial'>" + MultiLanguage.Default.GetMLString("TOTAL_AMOUNT_0") + " :</font></td>");
                // Comparing the string form with "0" leaves the grand total blank when the rows
                // sum to exactly zero, including when BOMList is empty.
                stream.WriteLine("<td align='center'><font size=2pt face='arial'>" + ((total.ToString() == "0") ? string.Empty : total + "</font></td>"));
                stream.WriteLine("<td align='center'><font size=2pt face='arial'></font></td>");
                stream.WriteLine("</tr>");
                stream.WriteLine("</table>");
                stream.WriteLine("</body>");
                stream.WriteLine("</html>");
            }
        }
    }
}
