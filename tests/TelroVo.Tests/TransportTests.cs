/*
 * Plays the device side of a telnet login on loopback port 23 against TelnetTransportComm. It
 * sends username and password prompts, reads each answer up to a carriage return, then sends a
 * prompt that the transport passes on. Listener records connect states and appends received text
 * under one lock.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CCI_Library;
using TelroVo.Comm;
using Xunit;

namespace TelroVo.Tests
{
    public class TransportTests
    {
        private class Listener : ITCPTransportListener
        {
            public readonly List<bool> States = new List<bool>();
            public string Data = string.Empty;

            public void ConnectStatusChange(bool State) { lock (States) States.Add(State); }
            public void Error(string ErrorMessage) { }
            public void DataReceived(byte[] Data, int ByteCount) { lock (States) this.Data += StringUtil.toString(Data, ByteCount); }
        }

        /// <summary>
        /// Reads bytes until a carriage return. A 0 byte or the end of the stream (-1) also ends
        /// the command, since only values above 0 continue the loop.
        /// </summary>
        private static string ReadCommand(NetworkStream Stream)
        {
            StringBuilder command = new StringBuilder();
            int c;
            while ((c = Stream.ReadByte()) > 0 && c != '\r')
                command.Append((char)c);
            return command.ToString();
        }

        [Fact]
        public void TelnetAnswersLoginPromptsAndForwardsTheRest()
        {
            // The transport is given only an address, and the test expects it to connect here on
            // port 23.
            TcpListener server = new TcpListener(IPAddress.Loopback, 23);
            server.Start();
            try
            {
                Listener listener = new Listener();
                TelnetTransportComm telnet = new TelnetTransportComm();
                telnet.Configure(listener, "admin", "secret");
                telnet.SetIPAddress("127.0.0.1");
                telnet.Connect();
                using (TcpClient client = server.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // Each prompt is answered with the configured credential. The exchange is not
                    // forwarded, since Data must hold only the final "\r\n=> ".
                    stream.Write(Encoding.Latin1.GetBytes("Username: "));
                    Assert.Equal("admin", ReadCommand(stream));
                    stream.Write(Encoding.Latin1.GetBytes("Password: "));
                    Assert.Equal("secret", ReadCommand(stream));
                    stream.Write(Encoding.Latin1.GetBytes("\r\n=> "));
                    // Waits up to two seconds for the five prompt characters.
                    for (int i = 0; i < 200 && listener.Data.Length < 5; i++)
                        Thread.Sleep(10);
                    Assert.Equal("\r\n=> ", listener.Data);
                    Assert.True(telnet.IsConnected());
                }
                // Disposing the client closes the socket, and the listener must have seen true on
                // connect and then false.
                for (int i = 0; i < 200 && listener.States.Count < 2; i++)
                    Thread.Sleep(10);
                Assert.Equal(new[] { true, false }, listener.States);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
