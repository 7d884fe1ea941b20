namespace CCI_Library
{
    /// <summary>
    /// The link to a device, as the send queue (<see cref="PriorityCommUtil{T}"/>) drives it.
    /// </summary>
    public interface ICommUtil
    {
        /// <summary>The message in flight got no answer in time.</summary>
        void FailedResponse();
        /// <summary>Milliseconds between heartbeats.</summary>
        int GetHeartbeatTime();
        /// <summary>Ask the device for every initial value.</summary>
        void GetInitialized();
        /// <summary>Milliseconds to wait for an answer.</summary>
        int GetResponseTime();
        /// <summary>
        /// Start asks for the initial values only while this is false.
        /// </summary>
        bool IsInitialized();
        /// <summary>Try to connect again.</summary>
        void Reconnect();
        /// <summary>
        /// Sent on each heartbeat tick; the answer must reach ReceivedHeartbeat before the next
        /// tick.
        /// </summary>
        void SendHeartbeat();
        /// <summary>Send a message taken off the queue.</summary>
        void SendMessage(object message);
        /// <summary>The device stopped answering.</summary>
        void Strikeout();
        /// <summary>
        /// Diagnostic text only.
        /// </summary>
        void sendTrace(string msg);
    }
}
