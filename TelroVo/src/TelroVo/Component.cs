using CCI_Library;
using TelroVo.LornedexPro2_Support;

namespace TelroVo
{
    /// <summary>
    /// Base of every component that a command processor serves: registered with <see cref="ComponentUtil"/>
    /// under its command processor id, it is handed every reply and notification.
    /// </summary>
    public abstract class Component : IMainProcessListener
    {
        /// <summary>Id given by <see cref="ComponentUtil.Register"/>.</summary>
        public int ID { get; set; }

        /// <summary>Id of the command processor that serves this component.</summary>
        public ushort CommandProcessorID { get; set; }

        /// <summary>
        /// Gives the object that queues this component's requests.
        /// </summary>
        public abstract void RegisterComponentListener(IComponentListener requester);
        /// <summary>
        /// Called for every unsolicited message; the component picks out its own points.
        /// </summary>
        public abstract void ProcessSubscription(ResponseMsg msg);
        public abstract void Poll();
        public abstract void Reinitialize();
        public abstract void Refresh();
        public abstract void Dispose();
        public abstract void GetInitialized();
        public abstract bool IsInitialized();
        public abstract void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response);
        /// <summary>
        /// True if Msg carries a value for one of this component's points.
        /// </summary>
        public abstract bool IsGoodResponse(ResponseMsg Msg);
    }
}
