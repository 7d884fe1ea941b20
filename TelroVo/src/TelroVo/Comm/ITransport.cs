using System;

namespace TelroVo.Comm
{
    /// <summary>
    /// Transport to a device, configured with its listener and credentials. One SendMessage
    /// overload sends the whole array. The other also takes a byte count, for buffers whose data is
    /// shorter than the array.
    /// </summary>
    public interface ITransport : IDisposable
    {

        /// <summary>
        /// Configure Transport with a listener class that retrieves data from the transport.
        /// If the listener = null then transport waits until a listener class is registered.
        /// </summary>
        /// <param name="Listener">
        /// A <see cref="ITransportListener"/>Listener to get data from the transport
        /// </param>
        /// <param name="Username">
        /// A <see cref="System.String"/>The username.
        /// </param>
        /// <param name="Password">
        /// A <see cref="System.String"/>The password.
        /// </param>
        void Configure(Comm.ITransportListener Listener, string Username, string Password);
        /// <summary>
        /// Send message to the device
        /// </summary>
        /// <param name="Msg">A <see cref="System.Byte"/> byte array to be sent to device</param>
        void SendMessage(byte[] Msg);

        /// <summary>
        /// Sends the message to device.
        /// </summary>
        /// <param name="Msg">A <see cref="System.Byte"/> byte array to be sent to device.</param>
        /// <param name="ByteCount">Amount of bytes in the byte array to be sent to the device.</param>
        void SendMessage(byte[] Msg, int ByteCount);
    }
}
