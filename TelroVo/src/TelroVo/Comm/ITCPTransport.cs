using System;

namespace TelroVo.Comm
{
    /// <summary>
    /// TCP Transport interface
    /// </summary>
    public interface ITCPTransport : ITransport, IDisposable
    {
        /// <summary>
        /// Sets the URL address/IP nodal address.
        /// </summary>
        /// <param name="IPAddress">The URL address/IP nodal address.</param>
        void SetIPAddress(string IPAddress);
        /// <summary>
        /// Make the connection.
        /// </summary>
        void Connect();
        /// <summary>
        /// Disconnect from the TCP/TELNET port.
        /// </summary>
        void Disconnect();
        /// <summary>
        /// Determines whether the device is currently connected.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the device is connected, <c>false</c> otherwise.
        /// </returns>
        bool IsConnected();
    }
}
