using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// One endpoint parameter: EP &lt;channel&gt; &lt;block&gt; &lt;parameter&gt; [&lt;value&gt;].
    /// </summary>
    public class EPGenericComponent : GenericComponent
    {
        /// <summary>
        /// Configures the point and the signal type (0 digital, 1 analog, 2 serial).
        /// </summary>
        public void Configure(ushort CommandProcessorID, ushort SignalType, string ChannelName, string BlockNumber, string ParameterName)
        {
            // Channel, block and parameter fill the point's three fields; the value is added on
            // each set.
            Configure(CommandProcessorID, SignalType, new PointMsg(ResponseMessageType.EP, ChannelName, BlockNumber, ParameterName));
        }
    }
}
