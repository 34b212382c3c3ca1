/*
 * Holds the transition and peak values for the mobius hdr2sdr option.
 */
namespace RenbeTix.Vpp_Colorspace
{
    public class Hdr2SdrMobius
    {
        public decimal Transition { get; set; }
        public decimal Peak { get; set; } 
    }
}
