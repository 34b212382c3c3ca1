/*
 * Holds six decimal curve parameters, written as a through f in the hable hdr2sdr option.
 */
namespace RenbeTix.Vpp_Colorspace
{
    public class Hdr2SdrHable
    {
        public decimal A { get; set; }
        public decimal B { get; set; }
        public decimal C { get; set; }
        public decimal D { get; set; }
        public decimal E { get; set; }
        public decimal F { get; set; }
    }
}
