/*
 * Wraps an EP reply so it can be matched against the points a component configured. The
 * constructor takes the already split elements and turns the first three into endpoint, block and
 * parameter, rejoining the rest as the value. Equals then compares that parsed point with a
 * configured one.
 */
using System;
using System.Text;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// EP &lt;endpoint&gt; &lt;block&gt; &lt;parameter&gt; [&lt;value&gt;] from the device.
    /// </summary>
    public class EPResponseMsg : ResponseMsg, IEquatable<EPMsg>
    {
        public EPMsg Message { get; private set; }

        public EPResponseMsg(ResponseMsg Resp)
        {
            Type = Resp.Type;
            Elements = Resp.Elements;
            Message = new EPMsg();
            // With fewer than three elements, the message stays an empty point whose value is
            // null. For example, the elements Phone_Rx NOTIFICATION ERROR no route give the value
            // "no route", while exactly three elements give an empty value.
            if (Elements.Count >= 3)
            {
                Message = new EPMsg(Elements[0], Elements[1], Elements[2]);
                Message.Value = JoinFrom(3);
            }
        }

        /// <summary>
        /// The reply is for the point: same endpoint, block and parameter; a point's INQUIRE block
        /// matches an INQUIRE_RESULT reply.
        /// </summary>
        public bool Equals(EPMsg other)
        {
            // Only the endpoint ignores case; parameter and block compare exactly, and
            // INQUIRE_RESULT matches INQUIRE only in that direction.
            bool Matches = Message.EndPointName.Equals(other.EndPointName, StringComparison.OrdinalIgnoreCase);
            Matches = Matches && Message.ParameterName.Equals(other.ParameterName);
            return Matches && (Message.BlockNumber.Equals(other.BlockNumber)
                || (Message.BlockNumber.Equals("INQUIRE_RESULT") && other.BlockNumber.Equals("INQUIRE")));
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Type: {0}, ", Type.ToString());
            builder.AppendFormat("EndPoint: {0}, ", Message.EndPointName);
            builder.AppendFormat("BlockNumber: {0}, ", Message.BlockNumber);
            builder.AppendFormat("ParameterName: {0}, ", Message.ParameterName);
            builder.AppendFormat("Value: {0}", Message.Value);
            return builder.ToString();
        }
    }
}
