/*
 * Holds source and target transfer names, defaulting to empty strings; VppColorspace writes them
 * as from:to.
 */
using System.Linq;

namespace RenbeTix.Vpp_Colorspace
{
    public class Transfer
    {
        public string From { get; set; }
        public string To { get; set; }

        public Transfer(string from = "", string to = "")
        {
            this.From = from;
            this.To = to;
        }
    }
}
