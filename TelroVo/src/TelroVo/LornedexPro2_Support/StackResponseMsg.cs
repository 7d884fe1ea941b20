/*
 * Turns a response whose elements are a block number, a parameter name and value words into a
 * StackMsg. Both parsing constructors fill Elements first, then ParseElements splits them; the
 * parameterless constructor leaves an empty StackMsg. Equals compares only block number and
 * parameter name, so a response can be paired with a message whose value differs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TelroVo.LornedexPro2_Support
{
    public class StackResponseMsg : ResponseMsg, IEquatable<StackMsg>
    {
        public StackMsg Message { get; private set; }
        public StackResponseMsg() : base()
        {
            Message = new StackMsg();
        }
        public StackResponseMsg(string Msg) : base(Msg)
        {
            try
            {
                Message = new StackMsg();
                ParseElements();
            }
            catch { }
        }
        public StackResponseMsg(ResponseMsg Resp)
        {
            try
            {
                Type = Resp.Type;
                Message = new StackMsg();
                // Elements gets its own list rather than sharing Resp's.
                Elements = new List<string>(Resp.Elements);
                ParseElements();
            }
            catch { }
        }
        void ParseElements()
        {
            if (Elements != null)
            {
                // With fewer than two elements, Message keeps whatever a new StackMsg holds.
                if (Elements.Count >= 2)
                {
                    List<string> Parts = new List<string>(this.Elements);
                    Message.BlockNumber = Parts[0];
                    Parts.RemoveAt(0);
                    Message.ParameterName = Parts[0];
                    Parts.RemoveAt(0);
                    Message.Value = string.Empty;
                    // The remaining parts are rejoined with single spaces: elements "3", "Gain",
                    // "-10", "dB" give block "3", parameter "Gain" and value "-10 dB".
                    for (int i = 0; i < Parts.Count; i++)
                    {
                        Message.Value += Parts[i];
                        if (i < Parts.Count - 1) Message.Value += " ";
                    }
                }
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Type: {0}, ", Type.ToString());
            builder.AppendFormat("BlockNumber: {0}, ", Message.BlockNumber);
            builder.AppendFormat("ParameterName: {0}, ", Message.ParameterName);
            builder.AppendFormat("Value: {0}", Message.Value);
            return builder.ToString();
        }

        public bool Equals(StackMsg other)
        {
            bool Matches = Message.BlockNumber.Equals(other.BlockNumber);
            Matches = Matches && Message.ParameterName.Equals(other.ParameterName);
            return Matches;
        }
    }
}
