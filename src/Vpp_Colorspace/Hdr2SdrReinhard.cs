/*
 * Holds the contrast and peak values for the reinhard hdr2sdr option.
 */
namespace RenbeTix.Vpp_Colorspace
{
    public class Hdr2SdrReinhard
    {
        public decimal Contrast { get; set; }
        public decimal Peak { get; set; }
    }
}
