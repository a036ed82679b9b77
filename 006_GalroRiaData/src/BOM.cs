/*
 * A plain value type for one item row; Total is stored, not computed from Quantity and Price.
 */
using GalroRia.Common;

namespace GalroRia.Data
{
    public struct BOM
    {
        public string TypeNo;
        public string ProductName;
        public int Quantity;
        public double Price;
        public double Total;
        public string Comment;

    }
}
