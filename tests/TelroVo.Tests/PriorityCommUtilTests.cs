/*
 * Drives PriorityCommUtil through Link, an ICommUtil that logs each call by name under a lock and
 * whose response and heartbeat times set how long the queue waits. The tests check that priority 0
 * goes before priority 1 with one message in flight until GoodResponse. They also check that
 * unanswered messages each get FailedResponse followed by a strikeout, and that an unanswered
 * heartbeat also ends in a strikeout.
 */
using System.Collections.Generic;
using System.Threading;
using CCI_Library;
using Xunit;

namespace TelroVo.Tests
{
    public class PriorityCommUtilTests
    {
        private class Link : ICommUtil
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Ten-second defaults keep timeouts and heartbeats from firing during the ordering
            /// test.
            /// </summary>
            public int ResponseTime = 10000;
            public int HeartbeatTime = 10000;
            public bool Initialized;

            private void Call(string Name) { lock (Calls) Calls.Add(Name); }
            public int Count(string Name) { lock (Calls) return Calls.FindAll(c => c == Name).Count; }

            public void FailedResponse() { Call("FailedResponse"); }
            public int GetHeartbeatTime() { return HeartbeatTime; }
            public void GetInitialized() { Call("GetInitialized"); }
            public int GetResponseTime() { return ResponseTime; }
            public bool IsInitialized() { return Initialized; }
            public void Reconnect() { Call("Reconnect"); }
            public void SendHeartbeat() { Call("SendHeartbeat"); }
            public void SendMessage(object message) { Call((string)message); }
            public void Strikeout() { Call("Strikeout"); }
            public void sendTrace(string msg) { }
        }

        /// <summary>
        /// Polls every 10 ms for up to 300 tries, about three seconds, until Name has been logged
        /// Count times, and reports whether that count was reached.
        /// </summary>
        private static bool Wait(Link Link, string Name, int Count)
        {
            for (int i = 0; i < 300 && Link.Count(Name) < Count; i++)
                Thread.Sleep(10);
            return Link.Count(Name) >= Count;
        }

        [Fact]
        public void CommandsGoBeforePollsOneInFlight()
        {
            Link link = new Link();
            PriorityCommUtil<string> queue = new PriorityCommUtil<string>(link);
            // AutoInitialize is set and the link reports not initialized; the expected calls show
            // GetInitialized before the first send.
            queue.AutoInitialize = true;
            queue.Enqueue("poll", 1);
            queue.Enqueue("command", 0);
            queue.Start();
            // "command" at priority 0 leaves ahead of "poll" at priority 1 though enqueued second,
            // and only it leaves until an answer arrives.
            Assert.Equal(new[] { "GetInitialized", "command" }, link.Calls);
            queue.Enqueue("command2", 0);
            // "command2" waits behind the message in flight, so two messages are queued.
            Assert.Equal(2, queue.QueueSize());
            // Each GoodResponse releases the next message: first command2 by priority, then poll.
            queue.GoodResponse();
            queue.GoodResponse();
            Assert.Equal(new[] { "GetInitialized", "command", "command2", "poll" }, link.Calls);
            queue.Stop();
            // After Stop, a newly enqueued message is not sent.
            queue.Enqueue("after stop", 0);
            Assert.Equal(4, link.Calls.Count);
        }

        [Fact]
        public void UnansweredMessagesFailThenStrikeOut()
        {
            Link link = new Link { ResponseTime = 20, Initialized = true };
            PriorityCommUtil<string> queue = new PriorityCommUtil<string>(link);
            queue.Start();
            queue.Enqueue("a", 1);
            queue.Enqueue("b", 1);
            queue.Enqueue("c", 1);
            Assert.True(Wait(link, "Strikeout", 1));
            // With a 20 ms response time, each message times out and gets FailedResponse before
            // the next one is sent, and Strikeout follows the third failure.
            Assert.Equal(new[] { "a", "FailedResponse", "b", "FailedResponse", "c", "FailedResponse", "Strikeout" }, link.Calls);
        }

        [Fact]
        public void UnansweredHeartbeatStrikesOut()
        {
            Link link = new Link { HeartbeatTime = 30, Initialized = true };
            PriorityCommUtil<string> queue = new PriorityCommUtil<string>(link);
            queue.Start();
            // With a 30 ms heartbeat time a heartbeat goes out, and ReceivedHeartbeat answers it.
            // The second heartbeat is left unanswered and leads to Strikeout, with no third
            // heartbeat sent.
            Assert.True(Wait(link, "SendHeartbeat", 1));
            queue.ReceivedHeartbeat();
            Assert.True(Wait(link, "SendHeartbeat", 2));
            Assert.True(Wait(link, "Strikeout", 1));
            Assert.Equal(2, link.Count("SendHeartbeat"));
            queue.Stop();
        }
    }
}
