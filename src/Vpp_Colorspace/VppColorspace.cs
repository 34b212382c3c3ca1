/*
 * Collects settings for several --vpp-colorspace sub-options but emits only the one named by
 * ActiveArgument, and each non-empty result ends with a space. The constructor fills Matrix,
 * ColorPrim, Transfer, Range and Lut3D with empty-string pairs but leaves Hdr2Sdr null. So the
 * Hdr2Sdr case returns an empty string until a caller assigns one.
 */
using System;

namespace RenbeTix.Vpp_Colorspace
{
    public class VppColorspace
    {
        public enum ActiveArguments
        {
            None,
            Matrix,
            ColorPrim,
            Transfer,
            Range,
            Lut3D,
            Hdr2Sdr
        }

        /// <summary>
        /// Defaults to None, which matches no case and falls through to the empty result.
        /// </summary>
        public ActiveArguments ActiveArgument { get; set; }
        public Matrix Matrix { get; set; }
        public ColorPrim ColorPrim { get; set; }
        public Transfer Transfer { get; set; }
        public Range Range { get; set; }
        public Lut3D Lut3D { get; set; }
        public Hdr2Sdr Hdr2Sdr { get; set; }

        public VppColorspace()
        {
            this.Matrix = new Matrix("", "");
            this.ColorPrim = new ColorPrim("","");
            this.Transfer = new Transfer("","");
            this.Range = new Range("", "");
            this.Lut3D = new Lut3D("", "");
        }

        public string GetCommandArgument()
        {
            switch (this.ActiveArgument)
            {
                case ActiveArguments.Matrix:
                    // Only null is rejected: with the constructor's empty strings the result is
                    // "--vpp-colorspace matrix=: ". The ?. also covers a null Matrix, and the same
                    // check guards each later case.
                    if (this.Matrix?.From != null && this.Matrix.To != null)
                    {
                        return $"--vpp-colorspace matrix={this.Matrix.From}:{this.Matrix.To} ";
                    }
                    break;
                case ActiveArguments.ColorPrim:
                    if (this.ColorPrim?.From != null && this.ColorPrim.To != null)
                    {
                        return "--vpp-colorspace colorprim=" + this.ColorPrim.From + ":" + this.ColorPrim.To + " ";
                    }
                    break;
                case ActiveArguments.Transfer:
                    if (this.Transfer?.From != null && this.Transfer.To != null)
                    {
                        return "--vpp-colorspace transfer=" + this.Transfer.From + ":" + this.Transfer.To + " ";
                    }
                    break;
                case ActiveArguments.Range:
                    if (this.Range?.From != null && this.Range.To != null)
                    {
                        return "--vpp-colorspace range=" + this.Range.From + ":" + this.Range.To + " ";
                    }
                    break;
                case ActiveArguments.Lut3D:
                    if (this.Lut3D?.Method != null && this.Lut3D.FilePath != null)
                    {
                        // The path is wrapped in double quotes so that a path with spaces stays a
                        // single value, and the method name is lowercased, so "ABC" is written as
                        // lut3d_interp=abc.
                        return "--vpp-colorspace lut3d=\"" + this.Lut3D.FilePath + "\",lut3d_interp=" + this.Lut3D.Method.ToLower() + " ";
                    }
                    break;
                case ActiveArguments.Hdr2Sdr:
                    if (this.Hdr2Sdr != null)
                    {
                        // An Hdr2Sdr whose Method is None gives an empty string here, so the
                        // result is a single space.
                        return this.Hdr2Sdr.GetCommandArgument() + " ";
                    }
                    break;

            }
            return string.Empty;
        }
    }
}
