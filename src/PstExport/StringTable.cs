// The program's own string table is not in the repository. Each entry stands as its offset in
// four hex digits, so every hidden string stays a distinct token; nothing is decoded.
namespace PstExport
{
    public static class StringTable
    {
        public static string Get(int offset) => offset.ToString("X4");

        public static string GetString(int offset) => Get(offset);
    }

    // The key of the encrypted strings is not in the repository: the text stays as it is.
    public static class StringCipher
    {
        public static string Decrypt(string text) => text;
    }
}
