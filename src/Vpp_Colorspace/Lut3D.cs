/*
 * Pairs a 3D LUT file path with its interpolation method name; both default to empty strings.
 */
namespace RenbeTix.Vpp_Colorspace
{
    public class Lut3D
    {
        public string Method { get; set; }
        public string FilePath { get; set; }

        public Lut3D(string method="", string filePath = "")
        {
            this.Method = method;
            this.FilePath = filePath;
        }
    }
}
