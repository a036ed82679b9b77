/*
 * Declares an exception whose only constructor sets no message or inner exception.
 */
using System;

namespace GalroRia.Data
{
    public class InvalildConfiguration : Exception 
    {
        ///<summary>
        ///Constructor
        ///</summary>
        public InvalildConfiguration()
            : base ()
	    {
		   
	    }
    }
}
