namespace TelroVo.Comm
{
    /// <summary>
    /// TCP Transport Listener
    /// </summary>
    public interface ITCPTransportListener : ITransportListener
    {
        /// <summary>
        /// Connect state change
        /// </summary>
        /// <param name="State">connected state</param>
        void ConnectStatusChange(bool State);
        /// <summary>
        /// Errors from the connection.
        /// </summary>
        /// <param name="ErrorMessage">Error message received.</param>
        void Error(string ErrorMessage);
    }
}
