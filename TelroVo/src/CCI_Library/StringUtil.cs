using System.Text;

namespace CCI_Library
{
    /// <summary>
    /// Conversions between strings and bytes, one byte a character.
    /// </summary>
    public static class StringUtil
    {
        public static byte[] toByteArray(string Text)
        {
            // Latin-1 gives one byte per character, each byte equal to the character code 0-255.
            return Encoding.Latin1.GetBytes(Text);
        }

        public static string toString(byte[] Data, int ByteCount)
        {
            // Only the first ByteCount bytes are decoded.
            return Encoding.Latin1.GetString(Data, 0, ByteCount);
        }
    }
}
