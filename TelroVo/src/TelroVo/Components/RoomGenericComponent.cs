using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// One room option: ROOM &lt;room&gt; &lt;RoomOption&gt; [&lt;p1&gt;] [&lt;p2&gt;] [&lt;value&gt;].
    /// </summary>
    public class RoomGenericComponent : GenericComponent
    {
        /// <summary>
        /// Configures the point and the signal type (0 digital, 1 analog, 2 serial); Option is a <see cref="RoomOption"/>.
        /// </summary>
        public void Configure(ushort CommandProcessorID, ushort SignalType, ushort RoomNumber, ushort Option, string P1, string P2)
        {
            // The room number goes out as decimal text, and Option is sent by its RoomOption name;
            // a number with no matching member is sent as its digits, since Enum.ToString falls
            // back to the number.
            Configure(CommandProcessorID, SignalType, new PointMsg(ResponseMessageType.ROOM, RoomNumber.ToString(), ((RoomOption)Option).ToString(), P1, P2));
        }
    }
}
