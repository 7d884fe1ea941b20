using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ConvergePro2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelroVo.Tests
{
    /// <summary>
    /// The start's control system on the RS232 path, its serial port answered by the device stand-in's rules.
    /// </summary>
    public class Rig
    {
        /// <summary>
        /// Each rig takes the next ID from 100, shared across the test run.
        /// </summary>
        private static ushort ourNextID = 100;

        /// <summary>Answers that make the Skype component initialized: registered, one group of one contact, no session.</summary>
        public static readonly string[] SkypeLines =
        {
            "EP SFB INQUIRE_RESULT REG_STATUS REGISTERED",
            "EP SFB INQUIRE_RESULT GROUPS 1|1|1|Friends",
            "EP SFB INQUIRE_RESULT GROUP_MEMBERS 1 1|1|sip:ann@example.com|Ann Lee",
            "EP SFB INQUIRE_RESULT CURRENT_SESSIONS 0",
            "EP SFB INQUIRE_RESULT ACTIVE_SESSION_ID -1",
        };

        /// <summary>The VoIP endpoint's start-up answers: lines idle, no DND, no call forward.</summary>
        public static readonly string[] VoIPLines =
        {
            "EP VoIP1_Rx INQUIRE_RESULT ACTIVE_PARTIES IDLE;IDLE;IDLE;IDLE;IDLE;",
            "EP VoIP1_Rx INQUIRE_RESULT DND_STATUS DND_NOT_SET",
            "EP VoIP1_Rx INQUIRE_RESULT CFW_STATUS INACTIVE",
        };

        public readonly Device Device = new Device();
        public readonly List<string> Sent = new List<string>();
        public readonly List<string> Printed = new List<string>();
        public readonly ControlSystem.ControlSystem System;

        /// <summary>Over telnet to the device stand-in on 127.0.0.1.</summary>
        public Rig(string Username, string Password)
        {
            System = new ControlSystem.ControlSystem(line => { lock (Printed) Printed.Add(line); }, ourNextID++);
            System.Start(0, "127.0.0.1", Username, Password);
        }

        public Rig()
        {
            System = new ControlSystem.ControlSystem(line => { lock (Printed) Printed.Add(line); }, ourNextID++);
            // Start-up answers are remembered before Start so the first inquiries already get
            // replies.
            foreach (string line in SkypeLines.Concat(VoIPLines))
                Device.Remember(line);
            System.Processor.OnRS232Transmit = text =>
            {
                // One transmit can carry several commands split on carriage return; each gets its
                // own answer and prompt.
                foreach (string command in text.ToString().Split('\r', StringSplitOptions.RemoveEmptyEntries))
                {
                    lock (Sent)
                        Sent.Add(command);
                    // Each command is answered inside the transmit, so the one-in-flight queue
                    // moves on straight away.
                    System.Processor.RS232Response(Device.Answer(command) + "\r\n=> ");
                }
            };
            // 1 with empty host and login selects the RS232 path wired above; the telnet rig
            // passes 0.
            System.Start(1, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>An unsolicited message from the device.</summary>
        public void Notify(string Line)
        {
            // Remembered first, so later inquiries answer with the notified state too.
            Device.Remember(Line);
            System.Processor.RS232Response(Line + "\r\n=> ");
        }

        /// <summary>Type lines into the start and return the commands that left.</summary>
        public List<string> Type(params string[] Lines)
        {
            // Cleared on every call, so the result holds only commands caused by these lines.
            lock (Sent)
                Sent.Clear();
            foreach (string line in Lines)
                System.Execute(line);
            lock (Sent)
                return new List<string>(Sent);
        }

        /// <summary>The last value printed for an output or callback, null if none.</summary>
        public string Last(string Name)
        {
            lock (Printed)
            {
                // Matching "Name = " keeps a prefix like ONHOOK from matching ONHOOK_FB; the 3
                // skips " = ".
                string line = Printed.FindLast(l => l.StartsWith(Name + " = "));
                return line == null ? null : line.Substring(Name.Length + 3);
            }
        }

        /// <summary>Wait up to ten seconds for the output to print a value holding the text.</summary>
        public bool WaitForText(string Name, string Text)
        {
            return Until(() => Last(Name) != null && Last(Name).Contains(Text));
        }

        /// <summary>Wait up to ten seconds for the output to print the value.</summary>
        public bool WaitFor(string Name, string Value)
        {
            return Until(() => Last(Name) == Value);
        }

        private static bool Until(Func<bool> Done)
        {
            // 1000 rounds of 10 ms is about ten seconds; Done is checked once more after the loop.
            for (int i = 0; i < 1000 && !Done(); i++)
                Thread.Sleep(10);
            return Done();
        }
    }
}
