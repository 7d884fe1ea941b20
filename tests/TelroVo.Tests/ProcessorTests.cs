/*
 * Runs the processor against ConvergePro2.Program as the device, given the Skype start-up answers.
 * It checks the telnet path through Rig: login, loss and return of the socket, manual Disconnect
 * and Connect, and refusal of a wrong password. It also checks the RS232 path: strikeout recovery
 * and the set of queries Poll sends.
 */
using System.Threading;
using Xunit;

namespace TelroVo.Tests
{
    public class ProcessorTests
    {
        /// <summary>
        /// The device is started first, and then each SkypeLines answer is passed to Notify.
        /// </summary>
        private static ConvergePro2.Program StartDevice()
        {
            ConvergePro2.Program device = new ConvergePro2.Program("admin", "secret");
            device.Start();
            foreach (string line in Rig.SkypeLines)
                device.Notify(line);
            return device;
        }

        [Fact]
        public void TcpLoginInitializesReconnectsAndRefusesWrongPassword()
        {
            ConvergePro2.Program device = StartDevice();
            try
            {
                Rig rig = new Rig("admin", "secret");
                Assert.True(rig.WaitFor("processor ClientSocketStatus", "1"));
                Assert.True(rig.WaitFor("processor OnCommunicatingChange", "1"));
                Assert.True(rig.WaitFor("processor OnInitializeChange", "1"));
                Assert.True(rig.WaitFor("dialer IS_INITIALIZED", "1"));

                // Stopping the device drops the socket, and communicating goes to 0. The restarted
                // device is reached again and initializes without a Connect.
                device.Stop();
                Assert.True(rig.WaitFor("processor ClientSocketStatus", "0"));
                Assert.Equal("0", rig.Last("processor OnCommunicatingChange"));
                device = StartDevice();
                Assert.True(rig.WaitFor("processor ClientSocketStatus", "1"));
                Assert.True(rig.WaitFor("processor OnInitializeChange", "1"));

                // Disconnect closes the socket on request, and Connect opens it again.
                rig.System.Execute("processor Disconnect");
                Assert.True(rig.WaitFor("processor ClientSocketStatus", "0"));

                rig.System.Execute("processor Connect");
                Assert.True(rig.WaitFor("processor ClientSocketStatus", "1"));
                // The device is stopped and Disconnect is issued while it is down. After the
                // device restarts, the status stays 0 through 22 seconds, so the explicit
                // Disconnect holds.
                device.Stop();
                Thread.Sleep(6000);
                rig.System.Execute("processor Disconnect");
                device = StartDevice();
                Thread.Sleep(22000);
                Assert.Equal("0", rig.Last("processor ClientSocketStatus"));

                // With the wrong password the login never completes, so communicating is never
                // printed and Last gives null.
                Rig wrong = new Rig("admin", "wrong");
                Thread.Sleep(1500);
                Assert.Null(wrong.Last("processor OnCommunicatingChange"));
                wrong.System.Processor.Disconnect();
            }
            finally
            {
                device.Stop();
            }
        }

        [Fact]
        public void Rs232CommandsLeaveThroughTransmitAndRepliesInitialize()
        {
            Rig rig = new Rig();
            // Rig() answers each command it transmits, so the processor is communicating and
            // initialized once construction ends, and the HOOK and REG_STATUS inquiries have gone
            // out.
            Assert.Equal("1", rig.Last("processor OnCommunicatingChange"));
            Assert.Equal("1", rig.Last("processor OnInitializeChange"));
            Assert.Contains("EP 1_Rx INQUIRE HOOK", rig.Sent);
            Assert.Contains("EP SFB INQUIRE REG_STATUS", rig.Sent);

            // A strikeout drops communicating to 0 and it returns to 1; over the next 16 seconds
            // no second 0 is printed.
            rig.Type("processor Strikeout");
            Assert.True(rig.WaitFor("processor OnCommunicatingChange", "0"));
            Assert.True(rig.WaitFor("processor OnCommunicatingChange", "1"));
            Thread.Sleep(16000);
            Assert.Single(rig.Printed, "processor OnCommunicatingChange = 0");

            // With transmit silenced, a strikeout draws no answers. Restoring transmit and issuing
            // Disconnect then Connect sends REG_STATUS again, and the processor initializes.
            StringCallback answering = rig.System.Processor.OnRS232Transmit;
            rig.System.Processor.OnRS232Transmit = text => { };
            rig.Type("processor Strikeout");
            Thread.Sleep(6000);
            rig.System.Processor.OnRS232Transmit = answering;
            Assert.Contains("EP SFB INQUIRE REG_STATUS", rig.Type("processor Disconnect", "processor Connect"));
            Assert.Equal("1", rig.Last("processor OnInitializeChange"));
        }

        [Fact]
        public void PollQueriesEveryComponent()
        {
            Rig rig = new Rig();
            // Poll sends settings and inquiries for each component, including the line's local
            // number and caller ID and the Skype groups.
            var sent = rig.Type("processor Poll");
            Assert.Contains("EP 1_Rx SETTINGS LOCAL_NUMBER", sent);
            Assert.Contains("EP 1_Rx INQUIRE CALLER_ID", sent);
            Assert.Contains("EP SFB INQUIRE GROUPS", sent);
        }
    }
}
