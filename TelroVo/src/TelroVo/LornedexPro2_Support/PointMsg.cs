using System;
using System.Collections.Generic;
using CCI_Library;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// One control point of a ROOM or MT message: &lt;type&gt; &lt;address...&gt; [&lt;value&gt;].
    /// Starts with no value (null); a reply initializes it, even an empty one.
    /// </summary>
    public class PointMsg : IMessageBuilder, IInitialized
    {
        private ResponseMessageType myType;
        private List<string> myAddress;

        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMsg" /> class; empty address elements are left off.
        /// </summary>
        public PointMsg(ResponseMessageType Type, params string[] Address)
        {
            myType = Type;
            // The array is copied, so later changes to the caller's array do not reach the point.
            myAddress = new List<string>(Address);
            // Null or empty parts are dropped: (type, "1", "", "GAIN") gives the address [1,
            // GAIN]. No double space is sent, and ValueOf compares only real parts.
            myAddress.RemoveAll(String.IsNullOrEmpty);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMsg" /> class as a copy of Msg.
        /// </summary>
        public PointMsg(PointMsg Msg)
        {
            myType = Msg.myType;
            // The copy shares this list; nothing after the first constructor alters it.
            myAddress = Msg.myAddress;
            Value = Msg.Value;
        }

        /// <summary>
        /// Build the query message
        /// </summary>
        public ByteBuffer BuildQueryMsg()
        {
            // The enum name serves as the type word, the same name ResponseMsg parses back.
            return Build(String.Format("{0} {1}", myType, String.Join(" ", myAddress)));
        }

        /// <summary>
        /// Build set message
        /// </summary>
        public ByteBuffer BuildSetMsg()
        {
            return Build(String.Format("{0} {1} {2}", myType, String.Join(" ", myAddress), Value));
        }

        private static ByteBuffer Build(string Cmd)
        {
            ByteBuffer BBuf = new ByteBuffer();
            BBuf.Append(StringUtil.toByteArray(Cmd));
            return BBuf;
        }

        /// <summary>
        /// The value a reply carries for this point, or null if the reply is for another.
        /// </summary>
        public string ValueOf(ResponseMsg Msg)
        {
            // The address must be a prefix of the elements, compared ignoring case, and the types
            // must match.
            if (Msg.Type != myType || Msg.Elements.Count < myAddress.Count)
                return null;
            for (int i = 0; i < myAddress.Count; i++)
            {
                if (!Msg.Elements[i].Equals(myAddress[i], StringComparison.OrdinalIgnoreCase))
                    return null;
            }
            // Elements [1, GAIN, -10, dB] give "-10 dB". Elements [1, GAIN] alone give "", not
            // null.
            return Msg.JoinFrom(myAddress.Count);
        }

        /// <summary>
        /// Reinitialize the props to their default state and clear class status variables.
        /// </summary>
        public void Reinitialize()
        {
            Value = null;
        }

        /// <summary>
        /// A reply has given the point a value.
        /// </summary>
        public bool IsInitialized()
        {
            return Value != null;
        }
    }
}
