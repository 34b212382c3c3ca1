/*
 * Holds source and target matrix names, defaulting to empty strings; VppColorspace writes them as
 * from:to.
 */
using System.Linq;

namespace RenbeTix.Vpp_Colorspace
{
    public class Matrix
    {
        public string From { get; set; }
        public string To { get; set; }

        public Matrix(string from="", string to="")
        {
            this.From = from;
            this.To = to; 
        }
    }
}
