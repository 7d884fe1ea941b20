/*
 * Checks the arguments, builds a ControlSystem whose printing is serialised by a lock, and starts
 * the processor over telnet or through a serial port bridged to TCP. It then passes each non-blank
 * console line to Execute and prints errors instead of stopping. When input ends, it disconnects
 * the processor.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using CCI_Library;

namespace ControlSystem
{
    /// <summary>
    /// The start: tcp &lt;address&gt; &lt;username&gt; &lt;password&gt;, or rs232 &lt;address&gt; (the serial port
    /// wired to the device's TCP port, as a serial-to-IP gateway would be). Reads typed lines, prints outputs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Only SerialGateway uses this port, for the rs232 mode's TCP connection.
        /// </summary>
        private const int DEVICE_PORT = 23;
        private const ushort COMMAND_PROCESSOR_ID = 1;

        public static int Main(string[] args)
        {
            // tcp needs exactly four arguments and rs232 exactly two; anything else exits with
            // code 2.
            if (!(args.Length == 4 && args[0] == "tcp") && !(args.Length == 2 && args[0] == "rs232"))
            {
                Console.Error.WriteLine("usage: tcp <address> <username> <password> | rs232 <address>");
                return 2;
            }
            // The gateway thread can trigger output on another thread, so printed lines share one
            // lock.
            object printLock = new object();
            ControlSystem system = new ControlSystem(line => { lock (printLock) Console.WriteLine(line); }, COMMAND_PROCESSOR_ID);
            if (args[0] == "tcp")
                system.Start(0, args[1], args[2], args[3]);
            else
            {
                // The bridge connects and sets OnRS232Transmit before Start, replacing the printer
                // Watch installed for that callback.
                SerialGateway(system, args[1]);
                system.Start(1, string.Empty, string.Empty, string.Empty);
            }
            string typed;
            while ((typed = Console.ReadLine()) != null)
            {
                try
                {
                    if (typed.Trim().Length > 0)
                        system.Execute(typed);
                }
                catch (Exception e)
                {
                    // Unwrapping one level shows the exception an invoked method threw itself.
                    Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
            }
            system.Processor.Disconnect();
            return 0;
        }

        /// <summary>
        /// Carries the processor's serial port to and from the device's TCP port.
        /// </summary>
        public static void SerialGateway(ControlSystem System, string Address)
        {
            TcpClient client = new TcpClient();
            // This call blocks, and if the device is unreachable it throws before Start runs.
            client.Connect(Address, DEVICE_PORT);
            NetworkStream stream = client.GetStream();
            System.Processor.OnRS232Transmit = text =>
            {
                byte[] data = StringUtil.toByteArray(text.ToString());
                stream.Write(data, 0, data.Length);
            };
            new Thread(() =>
            {
                byte[] buffer = new byte[1024];
                int count;
                try
                {
                    // Read returns 0 when the device closes the connection. Chunks of up to 1024
                    // bytes are passed on as they arrive, so one response can span several calls.
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        System.Processor.RS232Response(StringUtil.toString(buffer, count));
                }
                catch (Exception)
                {
                }
                Console.WriteLine("serial gateway closed");
            }) { IsBackground = true }.Start();
        }
    }
}
