using System;
using System.Collections.Generic;
using System.Text;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// A message from the device: its type word and its elements, split on single spaces.
    /// </summary>
    public class ResponseMsg
    {
        public ResponseMessageType Type { get; protected set; }
        public List<string> Elements { get; protected set; }

        public ResponseMsg()
        {
            Type = ResponseMessageType.UNKNOWN;
            // Elements is never null, not even for a prompt-only message.
            Elements = new List<string>();
        }

        /// <summary>
        /// Parse a message; the prompt alone (empty text) is PROMPT_ONLY, an unknown type word UNKNOWN.
        /// </summary>
        public ResponseMsg(string Msg) : this()
        {
            Msg = Msg.Trim();
            if (Msg.Length == 0)
            {
                Type = ResponseMessageType.PROMPT_ONLY;
                return;
            }
            // The split is on single spaces, so two spaces in a row give an empty element that
            // still takes a position.
            Elements = new List<string>(Msg.Split(' '));
            // The name must match exactly, case included. The word PROMPT_ONLY itself is not taken
            // as a type.
            if (Enum.IsDefined(typeof(ResponseMessageType), Elements[0]) && Elements[0] != ResponseMessageType.PROMPT_ONLY.ToString())
                Type = (ResponseMessageType)Enum.Parse(typeof(ResponseMessageType), Elements[0]);
            // The first word is dropped even when unknown: "EP Mic1 3 GAIN 5" leaves [Mic1, 3,
            // GAIN, 5].
            Elements.RemoveAt(0);
        }

        /// <summary>
        /// The elements from Index on, joined back with spaces.
        /// </summary>
        public string JoinFrom(int Index)
        {
            // Elements [a, b, c] give JoinFrom(1) = "b c" and JoinFrom(3) = "".
            return Elements.Count > Index ? string.Join(" ", Elements.GetRange(Index, Elements.Count - Index)) : string.Empty;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Type: {0}, ", Type.ToString());
            builder.AppendFormat("Elements: {0}", string.Join(" ", Elements));
            return builder.ToString();
        }
    }
}
