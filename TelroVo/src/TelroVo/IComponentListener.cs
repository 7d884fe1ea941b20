namespace TelroVo
{
    /// <summary>
    /// Sink for component requests to the device. Each Enqueue takes the sending
    /// IMainProcessListener, which exposes ProcessResponse and IsGoodResponse. The two-argument
    /// form carries no priority flag.
    /// </summary>
    public interface IComponentListener
    {
        /// <summary>Property value</summary>
        ushort ComponentListenerID { get; }

        /// <summary>
        /// Enqueue a message to the device
        /// </summary>
        /// <param name="sender">A reference to the component object sending the message.</param>
        /// <param name="request">Byte buffer to send</param>
        void Enqueue(IMainProcessListener sender, CCI_Library.ByteBuffer request);
        /// <summary>Overload to support priority.</summary>
        void Enqueue(IMainProcessListener sender, CCI_Library.ByteBuffer request, bool Priority);

        /// <summary>
        /// This is a debug feature to overcome the lack to SIMPL+ to easily debug.  Rather, to quiet any warnings, call this function
        /// with a dummy string parameter.
        /// </summary>
        /// <param name="msg">Message</param>
        void Debug(string msg);
    }
}
