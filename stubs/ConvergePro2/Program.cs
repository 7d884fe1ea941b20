// Stand-in for the ConvergePro 2 DSP: a telnet server on 127.0.0.1, TCP port 23. It prints every command
// it receives, answers it (Device), and sends every line typed into it to the connected processor as an
// unsolicited message. Started with a user name and password it asks for them, else it asks nothing.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ConvergePro2
{
    public class Program
    {
        private const string TERMINATOR = "\r\n=> ";

        private readonly Device myDevice = new Device();
        private readonly string myUsername;
        private readonly string myPassword;
        private readonly TcpListener myListener = new TcpListener(IPAddress.Loopback, 23);
        private NetworkStream myClient;

        /// <summary>Every command received.</summary>
        public Action<string> OnCommand { get; set; }

        public Program(string username, string password)
        {
            myUsername = username;
            myPassword = password;
        }

        public static void Main(string[] args)
        {
            Program device = new Program(args.Length > 1 ? args[0] : null, args.Length > 1 ? args[1] : null);
            device.OnCommand = command => Console.WriteLine("<< " + command);
            device.Start();
            Console.WriteLine("ConvergePro2 stand-in on 127.0.0.1:23");
            string line;
            while ((line = Console.ReadLine()) != null)
                device.Notify(line);
            device.Stop();
        }

        public void Start()
        {
            myListener.Start();
            Task.Run(Accept);
        }

        public void Stop()
        {
            myListener.Stop();
            if (myClient != null)
                myClient.Close();
        }

        /// <summary>Send an unsolicited message to the connected processor and remember it.</summary>
        public void Notify(string line)
        {
            myDevice.Remember(line);
            Send(myClient, line + TERMINATOR);
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await myListener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    if (myUsername != null)
                    {
                        Send(stream, "Username: ");
                        string username = await ReadLine(stream);
                        Send(stream, "Password: ");
                        string password = await ReadLine(stream);
                        if (username != myUsername || password != myPassword)
                        {
                            Send(stream, "Login failed\r\n");
                            return;
                        }
                    }
                    myClient = stream;
                    Send(stream, TERMINATOR);
                    string command;
                    while ((command = await ReadLine(stream)) != null)
                    {
                        if (OnCommand != null)
                            OnCommand(command);
                        Send(stream, myDevice.Answer(command) + TERMINATOR);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static async Task<string> ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            byte[] one = new byte[1];
            while (await stream.ReadAsync(one, 0, 1) == 1)
            {
                if (one[0] == '\r')
                    return line.ToString();
                if (one[0] != '\n')
                    line.Append((char)one[0]);
            }
            return null;
        }

        private static void Send(NetworkStream stream, string text)
        {
            try
            {
                if (stream != null)
                    stream.Write(Encoding.Latin1.GetBytes(text));
            }
            catch (Exception)
            {
            }
        }
    }
}
