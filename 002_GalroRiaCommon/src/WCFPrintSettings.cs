/*
 * Holds print options and models a printed layout of up to four pages arranged as a two-by-two
 * grid of 850 by 1100 units, with pages 1 and 2 on top and 3 and 4 below. PageNum selects the
 * current page, the offset properties give its top-left corner in layout coordinates, and
 * GetPageNo finds the page that holds a rectangle or a point.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace GalroRia.Common
{
    public class WCFPrintSettings
    {
        public bool showComponentName = false;
        public bool showTypeNo = false;
        public bool showProgramFileName = false;

        public float zoomScale = float.MinValue;
        //To Know whether the current page is page1 or page 2 or page 3 or page 4
        public int PageNum = 0;

        //To know when one page is printed and to form the background again
        public bool IsPage1Printed = false;
        public bool IsPage2Printed = false;
        public bool IsPage3Printed = false;
        public bool IsPage4Printed = false;

        public int PageOffsetX
        {
            get
            {
                // Example: PageNum 4 gives X 850 and, in PageOffsetY, Y 1100; 0 or any value
                // outside 1 to 4 gives the origin.
                if (PageNum == 1)
                    return 0;
                else if (PageNum == 2)
                    return 850;
                else if (PageNum == 3)
                    return 0;
                else if (PageNum == 4)
                    return 850;
                else
                    return 0;
            }
        }

        public int PageOffsetY
        {
            get
            {
                if (PageNum == 1)
                    return 0;
                else if (PageNum == 2)
                    return 0;
                else if (PageNum == 3)
                    return 1100;
                else if (PageNum == 4)
                    return 1100;
                else
                    return 0;
            }
        }

        //To Get the Page Number to which the rectangle belong
        public int GetPageNo(Rectangle rect)
        {
            Rectangle pageRect1 = new Rectangle(0, 0, 850, 1100);
            Rectangle pageRect2 = new Rectangle(850, 0, 850, 1100);
            Rectangle pageRect3 = new Rectangle(0, 1100, 850, 1100);
            Rectangle pageRect4 = new Rectangle(850, 1100, 850, 1100);
            // Rectangle.Contains needs full containment, so a rectangle at (800, 50, 100, 100)
            // that crosses the vertical split matches no page and falls back to 1, while (900, 50,
            // 100, 100) gives 2.
            if (pageRect1.Contains(rect))
                return 1;
            else if (pageRect2.Contains(rect))
                return 2;
            else if (pageRect3.Contains(rect))
                return 3;
            else if (pageRect4.Contains(rect))
                return 4;
            else
                return 1;
        }


        //OverLoad for the above method, taking a point instead of a rect

        public int GetPageNo(Point RectPoint)
        {
            Rectangle pageRect1 = new Rectangle(0, 0, 850, 1100);
            Rectangle pageRect2 = new Rectangle(850, 0, 850, 1100);
            Rectangle pageRect3 = new Rectangle(0, 1100, 850, 1100);
            Rectangle pageRect4 = new Rectangle(850, 1100, 850, 1100);
            // Contains(Point) excludes the right and bottom edges, so (850, 0) is page 2 and (0,
            // 1100) is page 3; a point outside the grid, including a negative one, returns 0,
            // unlike the rectangle overload.
            if (pageRect1.Contains(RectPoint))
                return 1;
            else if (pageRect2.Contains(RectPoint))
                return 2;
            else if (pageRect3.Contains(RectPoint))
                return 3;
            else if (pageRect4.Contains(RectPoint))
                return 4;
            else
                return 0;
        }

        public void PrintSettings()
        {
        }

        
    }
}
