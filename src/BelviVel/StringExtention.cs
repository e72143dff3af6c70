using System.IO;
using System.Linq;

namespace BelviVel
{
    public static class StringExtention
    {
        /// <summary>The text without the characters that a file name may not hold; empty for no text.</summary>
        public static string clean(this string text) =>
            new string((text ?? "").Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
    }
}
