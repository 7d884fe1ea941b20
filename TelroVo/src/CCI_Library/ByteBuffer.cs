using System;
using System.Collections.Generic;

namespace CCI_Library
{
    /// <summary>
    /// Growable buffer of bytes, one byte a character.
    /// </summary>
    public class ByteBuffer
    {
        /// <summary>
        /// Bytes are kept raw; text views go through StringUtil, so each byte maps to exactly one
        /// character and back.
        /// </summary>
        private List<byte> myBytes = new List<byte>();

        /// <summary>Appends a byte.</summary>
        public void Append(byte Data)
        {
            myBytes.Add(Data);
        }

        /// <summary>Appends an array of bytes.</summary>
        public void Append(byte[] Data)
        {
            myBytes.AddRange(Data);
        }

        /// <summary>Appends the first ByteCount bytes of Data.</summary>
        public void Append(byte[] Data, int ByteCount)
        {
            // Only the first ByteCount bytes are copied, so a reused read buffer can be passed
            // with its fill count; a ByteCount past Data's length throws.
            for (int i = 0; i < ByteCount; i++)
                myBytes.Add(Data[i]);
        }

        /// <summary>Removes every byte.</summary>
        public void Clear()
        {
            myBytes.Clear();
        }

        /// <summary>Removes Count bytes from Index on.</summary>
        public void Delete(int Index, int Count)
        {
            myBytes.RemoveRange(Index, Count);
        }

        /// <summary>Index of the first occurrence of Text, or -1.</summary>
        public int IndexOf(string Text)
        {
            // The result is also a byte index, since ToString gives one character per byte;
            // ordinal so the match is byte-exact.
            return ToString().IndexOf(Text, StringComparison.Ordinal);
        }

        /// <summary>A new buffer with Count bytes from Index on.</summary>
        public ByteBuffer SubByteBuffer(int Index, int Count)
        {
            ByteBuffer sub = new ByteBuffer();
            sub.myBytes.AddRange(myBytes.GetRange(Index, Count));
            return sub;
        }

        /// <summary>True if the last byte is Data.</summary>
        public bool EndsWith(byte Data)
        {
            // An empty buffer returns false rather than failing on the index.
            return myBytes.Count > 0 && myBytes[myBytes.Count - 1] == Data;
        }

        public int Length()
        {
            return myBytes.Count;
        }

        public byte[] ToArray()
        {
            return myBytes.ToArray();
        }

        public override string ToString()
        {
            return StringUtil.toString(myBytes.ToArray(), myBytes.Count);
        }
    }
}
