/*
 * Holds source and target range names, defaulting to empty strings; VppColorspace writes them as
 * from:to.
 */
using System;
using System.Linq;

namespace RenbeTix.Vpp_Colorspace
{
    public class Range
    {
        public string From { get; set; }
        public string To { get; set; }

        public Range(string from="", string to="")
        {

            this.From = from;
            this.To = to; 
        }
    }
}
