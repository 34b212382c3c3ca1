/*
 * Turns HDR-to-SDR tone-mapping settings into one --vpp-colorspace hdr2sdr option string. Method
 * picks the curve. SourcePeak and LdrNits are shared by every curve, while Hable, Mobius and
 * Reinhard each hold the extra values for their own curve. The constructor creates all three
 * holders, and GetCommandArgument reads only the one matching Method, so switching Method keeps
 * the values set on the other holders.
 */
using System.Globalization;

namespace RenbeTix.Vpp_Colorspace
{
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
        /// <summary>
        /// Left unset this is None, the first member, so GetCommandArgument returns an empty
        /// string.
        /// </summary>
        public Hdr2SdrMethod Method { get; set; }
        public decimal SourcePeak { get; set; }
        public decimal LdrNits { get; set; }
        /// <summary>
        /// Setting a holder to null does not throw: the ?. makes each of its values null, which
        /// interpolation writes as nothing, giving for example a=,b=.
        /// </summary>
        public Hdr2SdrHable Hable { get; set; }
        public Hdr2SdrMobius Mobius { get; set; }
        public Hdr2SdrReinhard Reinhard { get; set; }

        public Hdr2Sdr()
        {
            this.Hable = new Hdr2SdrHable();
            this.Mobius = new Hdr2SdrMobius();
            this.Reinhard = new Hdr2SdrReinhard();
        }

        /// <summary>
        /// Returns the whole option with no trailing space. None or an unlisted Method gives an
        /// empty string. Bt2390 takes only the shared source_peak and ldr_nits values. Decimals are
        /// written in the invariant culture, since a decimal comma would split the option's values.
        /// </summary>
        public string GetCommandArgument()
        {
            switch (this.Method)
            {
                case Hdr2SdrMethod.None:
                    return string.Empty;
                case Hdr2SdrMethod.Hable:
                    // Decimal text keeps its scale: with SourcePeak 1000.0 and LdrNits 100 this
                    // begins hdr2sdr=hable,source_peak=1000.0,ldr_nits=100.
                    return $"--vpp-colorspace hdr2sdr=hable,source_peak={this.SourcePeak.ToString(CultureInfo.InvariantCulture)},ldr_nits={this.LdrNits.ToString(CultureInfo.InvariantCulture)},a={this.Hable?.A.ToString(CultureInfo.InvariantCulture)},b={this.Hable?.B.ToString(CultureInfo.InvariantCulture)},c={this.Hable?.C.ToString(CultureInfo.InvariantCulture)},d={this.Hable?.D.ToString(CultureInfo.InvariantCulture)},e={this.Hable?.E.ToString(CultureInfo.InvariantCulture)},f={this.Hable?.F.ToString(CultureInfo.InvariantCulture)}";
                case Hdr2SdrMethod.Mobius:
                    return $"--vpp-colorspace hdr2sdr=mobius,source_peak={this.SourcePeak.ToString(CultureInfo.InvariantCulture)},ldr_nits={this.LdrNits.ToString(CultureInfo.InvariantCulture)},transition={this.Mobius?.Transition.ToString(CultureInfo.InvariantCulture)},peak={this.Mobius?.Peak.ToString(CultureInfo.InvariantCulture)}";
                case Hdr2SdrMethod.Reinhard:
                    return $"--vpp-colorspace hdr2sdr=reinhard,source_peak={this.SourcePeak.ToString(CultureInfo.InvariantCulture)},ldr_nits={this.LdrNits.ToString(CultureInfo.InvariantCulture)},contrast={this.Reinhard?.Contrast.ToString(CultureInfo.InvariantCulture)},peak={this.Reinhard?.Peak.ToString(CultureInfo.InvariantCulture)}";
                case Hdr2SdrMethod.Bt2390:
                    return $"--vpp-colorspace hdr2sdr=bt2390,source_peak={this.SourcePeak.ToString(CultureInfo.InvariantCulture)},ldr_nits={this.LdrNits.ToString(CultureInfo.InvariantCulture)}";
                default:
                    break;
            }
            // Reached only for a Method value outside the five named members, such as an integer
            // cast to the enum.
            return string.Empty;
        }
    }
}
