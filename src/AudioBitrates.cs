/*
 * Holds the selectable audio bitrate lists for each codec as ascending integer sequences, exposed
 * as object arrays.
 */
namespace RenbeTix
{
    public static class AudioBitrates
    {
        /// <summary>
        /// Each get-only property is initialized once, so every read returns the same array. The
        /// elements are boxed ints and must be cast back with (int). Aac has 13 entries, from 32 to
        /// 256.
        /// </summary>
        public static object[] Aac { get; } = 
        {
            32,
            40,
            48,
            56,
            64,
            80,
            96,
            112,
            128,
            160,
            192,
            224,
            256
        };

        /// <summary>
        /// Repeats the Aac values and extends them up to 640, for 19 entries.
        /// </summary>
        public static object[] Ac3 { get; } = 
        {
            32,
            40,
            48,
            56,
            64,
            80,
            96,
            112,
            128,
            160,
            192,
            224,
            256,
            320,
            384,
            448,
            512,
            576,
            640
        };

        /// <summary>
        /// Starts higher than the others, at 96, and runs to 6144 across 22 entries.
        /// </summary>
        public static object[] Eac3 { get; } = 
        {
            96,
            112,
            128,
            160,
            192,
            224,
            256,
            320,
            384,
            448,
            512,
            576,
            640,
            768,
            960,
            1152,
            1344,
            1536,
            2304,
            3072,
            4608,
            6144
        };

        /// <summary>
        /// The Aac list plus 320, for 14 entries.
        /// </summary>
        public static object[] Mp3 { get; } = 
        {
            32,
            40,
            48,
            56,
            64,
            80,
            96,
            112,
            128,
            160,
            192,
            224,
            256,
            320,
        };

        /// <summary>
        /// Adds 12 and 24 below the common starting value of 32 and runs to 512, for 19 entries.
        /// </summary>
        public static object[] Opus { get; } = 
        {
            12,
            24,
            32,
            40,
            48,
            56,
            64,
            80,
            96,
            112,
            128,
            160,
            192,
            224,
            256,
            320,
            384,
            448,
            512
        };
    }
}
