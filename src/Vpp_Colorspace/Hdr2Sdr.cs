namespace RenbeTix.Vpp_Colorspace
{
    /// <summary>
    /// Tone-mapping settings for one hdr2sdr conversion. Only the curve named by Method is written
    /// out; the other curve objects are ignored.
    /// </summary>
    public class Hdr2Sdr
    {
        public enum Hdr2SdrMethod
        {
            None,
            Hable,
            Mobius,
            Reinhard,
            Bt2390,
        }
        public Hdr2SdrMethod Method { get; set; }
        public decimal SourcePeak { get; set; }
        public decimal LdrNits { get; set; }
        public Hdr2SdrHable Hable { get; set; }
        public Hdr2SdrMobius Mobius { get; set; }
        public Hdr2SdrReinhard Reinhard { get; set; }

        public Hdr2Sdr()
        {
            // All three curve objects exist from the start, so changing Method never needs a new
            // instance.
            this.Hable = new Hdr2SdrHable();
            this.Mobius = new Hdr2SdrMobius();
            this.Reinhard = new Hdr2SdrReinhard();
        }

        /// <summary>
        /// Returns the whole option with no trailing space. None or an unlisted Method gives an
        /// empty string. Bt2390 takes only the shared source_peak and ldr_nits values.
        /// </summary>
        public string GetCommandArgument()
        {
            switch (this.Method)
            {
                case Hdr2SdrMethod.None:
                    return string.Empty;
                case Hdr2SdrMethod.Hable:
                    // A null Hable leaves each coefficient empty, e.g. a=,b=.
                    return $"--vpp-colorspace hdr2sdr=hable,source_peak={this.SourcePeak.ToString()},ldr_nits={this.LdrNits.ToString()},a={this.Hable?.A.ToString()},b={this.Hable?.B.ToString()},c={this.Hable?.C.ToString()},d={this.Hable?.D.ToString()},e={this.Hable?.E.ToString()},f={this.Hable?.F.ToString()}";
                case Hdr2SdrMethod.Mobius:
                    return $"--vpp-colorspace hdr2sdr=mobius,source_peak={this.SourcePeak.ToString()},ldr_nits={this.LdrNits.ToString()},transition={this.Mobius?.Transition},peak={this.Mobius?.Peak}";
                case Hdr2SdrMethod.Reinhard:
                    return $"--vpp-colorspace hdr2sdr=reinhard,source_peak={this.SourcePeak.ToString()},ldr_nits={this.LdrNits.ToString()},contrast={this.Reinhard?.Contrast},peak={this.Reinhard?.Peak}";
                case Hdr2SdrMethod.Bt2390:
                    return $"--vpp-colorspace hdr2sdr=bt2390,source_peak={this.SourcePeak.ToString()},ldr_nits={this.LdrNits.ToString()}";
                default:
                    break;
            }
            return string.Empty;
        }
    }
}
