using TelroVo;

namespace CCI_Library
{
    /// <summary>
    /// A message on the send queue and the process that sent it.
    /// </summary>
    public class MessageBundle
    {
        /// <summary>
        /// Kept with the message so it is known which process queued it.
        /// </summary>
        public IMainProcess sender;
        public ByteBuffer message;

        public MessageBundle(IMainProcess sender, ByteBuffer message)
        {
            this.sender = sender;
            this.message = message;
        }
    }
}
