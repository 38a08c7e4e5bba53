/*
 * Hashes a string to 32 bits by XORing in each UTF-16 char, then multiplying the hash by a fixed
 * prime.
 */
namespace Slicer.Engine.LibArcus
{
    public static class StringExtensions
    {
        public static uint ArcusHash(this string value)
        {
            const uint offset = 2166136261;
            const uint prime = 16777619;

            // An empty string returns this offset unchanged.
            uint hash = offset;

            foreach (var c in value)
            {
                hash = hash ^ c;
                hash = hash * prime;
            }

            return hash;
        }
    }
}
