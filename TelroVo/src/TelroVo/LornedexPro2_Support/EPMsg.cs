using System;
using CCI_Library;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// One control point of an endpoint: EP &lt;endpoint&gt; &lt;block&gt; &lt;parameter&gt; [&lt;value&gt;].
    /// Starts with no value (null); a reply initializes it, even an empty one.
    /// </summary>
    public class EPMsg : IMessageBuilder, IInitialized
    {
        public string EndPointName { get; set; }
        public string BlockNumber { get; set; }
        public string ParameterName { get; set; }
        /// <summary>
        /// Value stays null until set, so the first two constructors build a point that is not yet
        /// initialized.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EPMsg" /> class.
        /// </summary>
        public EPMsg()
        {
            EndPointName = String.Empty;
            BlockNumber = String.Empty;
            ParameterName = String.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EPMsg" /> class.
        /// </summary>
        public EPMsg(string EndPointName, string BlockNumber, string ParameterName)
        {
            this.EndPointName = EndPointName;
            this.BlockNumber = BlockNumber;
            this.ParameterName = ParameterName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EPMsg" /> class as a copy of Msg.
        /// </summary>
        public EPMsg(EPMsg Msg) : this(Msg.EndPointName, Msg.BlockNumber, Msg.ParameterName)
        {
            // Value is copied as well, so a copy of an answered point is already initialized.
            Value = Msg.Value;
        }

        /// <summary>
        /// Build the query message
        /// </summary>
        public ByteBuffer BuildQueryMsg()
        {
            return Build(String.Format("EP {0} {1} {2}", EndPointName, BlockNumber, ParameterName));
        }

        /// <summary>
        /// Build set message; an empty value is left off.
        /// </summary>
        public ByteBuffer BuildSetMsg()
        {
            // A null or empty value turns the set into the query form, with nothing after the
            // parameter name.
            if (String.IsNullOrEmpty(Value))
                return BuildQueryMsg();
            return Build(String.Format("EP {0} {1} {2} {3}", EndPointName, BlockNumber, ParameterName, Value));
        }

        private static ByteBuffer Build(string Cmd)
        {
            ByteBuffer BBuf = new ByteBuffer();
            BBuf.Append(StringUtil.toByteArray(Cmd));
            return BBuf;
        }

        /// <summary>
        /// Reinitialize the props to their default state and clear class status variables.
        /// </summary>
        public void Reinitialize()
        {
            // Back to null, so IsInitialized stays false until a reply gives a value again.
            Value = null;
        }

        /// <summary>
        /// A reply has given the point a value.
        /// </summary>
        public bool IsInitialized()
        {
            // An empty string counts, so a reply with no value still initializes the point.
            return Value != null;
        }

        public override string ToString()
        {
            // A null value prints as nothing, leaving a trailing space after the parameter.
            return String.Format("EP {0} {1} {2} {3}", EndPointName, BlockNumber, ParameterName, Value);
        }
    }
}
