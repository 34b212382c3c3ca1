/*
 * Holds a pair of colour-space names, From and To, both defaulting to empty.
 */
using System.Linq;

namespace RenbeTix.Vpp_Colorspace

{
    public class ColorPrim
    {
        public string From { get; set; }
        public string To { get; set; }

        public ColorPrim(string from = "", string to = "") => (From, To) = (from, to);
    }

}
