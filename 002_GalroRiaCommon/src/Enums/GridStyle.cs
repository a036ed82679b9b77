/*
 * Grid styles numbered from 1; Dot and Dotted alias Grid, and CheckGrid aliases Line.
 */
namespace GalroRia.Common.Enums {
    public enum GridStyle {
        Grid = 1,
        Line,
        Dot = Grid, Dotted = Grid, CheckGrid = Line
    }
}
