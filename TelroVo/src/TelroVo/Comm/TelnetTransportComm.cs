/*
 * Opens a TCP connection to port 23 of the configured address on a background task and reads from
 * it until the peer closes or an error occurs. Each chunk read is checked for the user name and
 * password prompts, which are answered automatically, and the rest goes to the listener as bytes.
 * Connection status and errors reach the listener only if it implements ITCPTransportListener.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using CCI_Library;

namespace TelroVo.Comm
{
    /// <summary>
    /// Telnet (TCP port 23) transport. Answers the device's user name and password prompts with the
    /// configured ones and hands everything else to its listener.
    /// </summary>
    public class TelnetTransportComm : ITCPTransport
    {
        #region Constants

        /// <summary>
        /// The port is fixed; only the address can be set, through SetIPAddress.
        /// </summary>
        private const int TELNET_PORT = 23;
        /// <summary>
        /// Largest number of bytes that one read passes to Received.
        /// </summary>
        private const int BUFFERSIZE = 1024;
        private const string USERNAME_PROMPT = "Username:";
        private const string PASSWORD_PROMPT = "Password:";

        #endregion

        #region Fields

        private ITransportListener myListener = null;
        private string myUsername = string.Empty;
        private string myPassword = string.Empty;
        private string myIPAddress = string.Empty;
        private TcpClient myClient = null;

        #endregion

        #region ITCPTransport Members

        public void Configure(ITransportListener Listener, string Username, string Password)
        {
            myListener = Listener;
            myUsername = Username;
            myPassword = Password;
        }

        public void SetIPAddress(string IPAddress)
        {
            myIPAddress = IPAddress;
        }

        public void Connect()
        {
            TcpClient client = new TcpClient();
            // Stored before the task starts, so Run can tell whether it still owns the current
            // connection.
            myClient = client;
            Task.Run(() => Run(client));
        }

        public void Disconnect()
        {
            TcpClient client = myClient;
            // Cleared first, so Run sees a different client and neither reports the resulting
            // error nor sends a second disconnected status.
            myClient = null;
            if (client != null)
            {
                client.Close();
                StatusChange(false);
            }
        }

        public bool IsConnected()
        {
            TcpClient client = myClient;
            return client != null && client.Connected;
        }

        public void SendMessage(byte[] Msg)
        {
            SendMessage(Msg, Msg.Length);
        }

        public void SendMessage(byte[] Msg, int ByteCount)
        {
            try
            {
                TcpClient client = myClient;
                // Writes nothing when not connected, and write failures go to Error instead of
                // being thrown.
                if (client != null && client.Connected)
                    client.GetStream().Write(Msg, 0, ByteCount);
            }
            catch (Exception e)
            {
                Error(e.Message);
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        #endregion

        #region Methods

        private async Task Run(TcpClient client)
        {
            try
            {
                // The address is read here when the task runs, so SetIPAddress has to come before
                // Connect.
                await client.ConnectAsync(myIPAddress, TELNET_PORT);
                StatusChange(true);
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[BUFFERSIZE];
                int count;
                // ReadAsync returns 0 when the peer closes the connection, which ends the loop.
                while ((count = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    Received(StringUtil.toString(buffer, count));
            }
            catch (Exception e)
            {
                // Errors from a client that was replaced or disconnected are dropped.
                if (client == myClient)
                    Error(e.Message);
            }
            if (client == myClient)
            {
                myClient = null;
                client.Close();
                StatusChange(false);
            }
        }

        private void Received(string Text)
        {
            // Username is checked before Password, so a chunk holding both prompts answers them in
            // that order.
            Text = Login(Text, USERNAME_PROMPT, myUsername);
            Text = Login(Text, PASSWORD_PROMPT, myPassword);
            if (Text.Length > 0 && myListener != null)
            {
                byte[] data = StringUtil.toByteArray(Text);
                myListener.DataReceived(data, data.Length);
            }
        }

        /// <summary>
        /// Answers a login prompt in Text and returns what follows it.
        /// </summary>
        private string Login(string Text, string Prompt, string Answer)
        {
            // Matched without regard to case; any text before the prompt is discarded along with
            // the prompt.
            int index = Text.IndexOf(Prompt, StringComparison.OrdinalIgnoreCase);
            if (index < 0)
                return Text;
            SendMessage(StringUtil.toByteArray(Answer + "\r"));
            // Example: for "Password: OK" this sends the password plus a carriage return and
            // returns "OK".
            return Text.Substring(index + Prompt.Length).TrimStart(' ');
        }

        private void StatusChange(bool State)
        {
            if (myListener is ITCPTransportListener)
                ((ITCPTransportListener)myListener).ConnectStatusChange(State);
        }

        private void Error(string Message)
        {
            if (myListener is ITCPTransportListener)
                ((ITCPTransportListener)myListener).Error(Message);
        }

        #endregion
    }
}
