using CCI_Library;

namespace TelroVo.Comm
{
    /// <summary>
    /// RS232 transport: the SIMPL program carries the text to and from the serial port.
    /// </summary>
    public class RS232TransportComm : IRS232Transport
    {
        private IRS232Listener myRS232Listener = null;
        private ITransportListener myListener = null;

        public RS232TransportComm(IRS232Listener Listener)
        {
            myRS232Listener = Listener;
        }

        public void Configure(ITransportListener Listener, string Username, string Password)
        {
            // Username and Password are not used; the serial link has no login.
            myListener = Listener;
        }

        public void SendMessage(byte[] Msg)
        {
            SendMessage(Msg, Msg.Length);
        }

        /// <summary>
        /// Out to the serial port through the RS232 listener.
        /// </summary>
        public void SendMessage(byte[] Msg, int ByteCount)
        {
            // Latin-1 text, so every byte value passes unchanged through the string signal.
            myRS232Listener.ToDevice(StringUtil.toString(Msg, ByteCount));
        }

        /// <summary>
        /// Text that came in from the serial port.
        /// </summary>
        public void FromDevice(string Msg)
        {
            byte[] data = StringUtil.toByteArray(Msg);
            // Data arriving before Configure is dropped.
            if (myListener != null)
                myListener.DataReceived(data, data.Length);
        }

        public void Dispose()
        {
        }
    }
}
