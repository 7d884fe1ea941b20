/*
 * Serializes traffic to one device. Callers enqueue messages into one of two priority queues, and
 * SendNext hands them to the ICommUtil one at a time, arming a response timer for each. A message
 * leaves flight in one of two ways: through GoodResponse, which clears the failure count, or
 * through ResponseTimeout, which counts a failure and calls Strikeout after three in a row. Both
 * then try the next message. A heartbeat timer and an optional reconnect timer run beside the
 * queue. One mutex guards the shared state, and SendMessage, FailedResponse, Strikeout,
 * SendHeartbeat and Reconnect are called after it is released.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace CCI_Library
{
    /// <summary>
    /// Send queue with priorities: queue 0 is sent before queue 1. One message is in flight at a time;
    /// the next leaves once the answer came (<see cref="GoodResponse"/>) or the response time ran out.
    /// Keeps the link alive with a heartbeat and reconnects on request.
    /// </summary>
    /// <typeparam name="T">Message type handed to <see cref="ICommUtil.SendMessage"/>.</typeparam>
    public class PriorityCommUtil<T> where T : class
    {
        #region Constants

        /// <summary>
        /// Number of priority levels, so the valid queue indexes for Enqueue are 0 and 1.
        /// </summary>
        private const int QUEUE_COUNT = 2;
        /// <summary>
        /// Number of consecutive timeouts that triggers Strikeout; a good response sets the count
        /// back to zero.
        /// </summary>
        private const int MAX_FAILURES = 3;
        /// <summary>
        /// Milliseconds between Reconnect calls while the reconnect timer runs.
        /// </summary>
        private const int RECONNECT_TIME = 5000;

        #endregion

        #region Fields

        private ICommUtil myCommUtil;
        private List<Queue<T>> myQueues = new List<Queue<T>>();
        /// <summary>
        /// The message waiting for an answer; while it is not null, SendNext sends nothing.
        /// </summary>
        private T myInFlight = null;
        /// <summary>
        /// Sequence number of the latest sent message. Its response timer captures this number so
        /// that a late timeout for an earlier message is ignored.
        /// </summary>
        private int myInFlightCount = 0;
        private int myFailures = 0;
        private bool myRunning = false;
        /// <summary>
        /// Set when a heartbeat is sent and cleared by ReceivedHeartbeat. If it is still set at the
        /// next heartbeat tick, the last heartbeat went unanswered.
        /// </summary>
        private bool myHeartbeatPending = false;
        private CTimer myResponseTimer = null;
        private CTimer myHeartbeatTimer = null;
        private CTimer myReconnectTimer = null;
        private CMutex myLock = new CMutex();

        #endregion

        /// <summary>
        /// Ask the device for its initial values when started.
        /// </summary>
        public bool AutoInitialize { get; set; }

        public PriorityCommUtil(ICommUtil CommUtil)
        {
            myCommUtil = CommUtil;
            for (int i = 0; i < QUEUE_COUNT; i++)
                myQueues.Add(new Queue<T>());
        }

        #region Methods

        /// <summary>
        /// Start sending: heartbeat on, initial values asked for when AutoInitialize is set.
        /// </summary>
        public void Start()
        {
            myLock.WaitForMutex();
            try
            {
                myRunning = true;
                myHeartbeatPending = false;
                // Only one heartbeat timer exists at a time; calling Start again while it runs
                // keeps the current one.
                if (myHeartbeatTimer == null)
                    myHeartbeatTimer = new CTimer(HeartbeatEvent, myCommUtil.GetHeartbeatTime());
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            // Asks only when the device is not already initialized, so a restart does not repeat
            // the requests.
            if (AutoInitialize && !myCommUtil.IsInitialized())
                myCommUtil.GetInitialized();
            // Messages enqueued while not running stay queued; this sends the first of them.
            SendNext();
        }

        /// <summary>
        /// Stop sending, clear the queues and stop reconnecting.
        /// </summary>
        public void Stop()
        {
            myLock.WaitForMutex();
            try
            {
                myRunning = false;
                myInFlight = null;
                foreach (Queue<T> queue in myQueues)
                    queue.Clear();
                // Timers are disposed and set to null, so a later Start builds a fresh heartbeat
                // timer.
                StopTimer(ref myResponseTimer);
                StopTimer(ref myHeartbeatTimer);
                StopTimer(ref myReconnectTimer);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        public void Enqueue(T Msg, int Queue)
        {
            myLock.WaitForMutex();
            try
            {
                // An index other than 0 or 1 throws from the list indexer before anything is
                // queued.
                myQueues[Queue].Enqueue(Msg);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            SendNext();
        }

        /// <summary>
        /// The message in flight was answered.
        /// </summary>
        public void GoodResponse()
        {
            myLock.WaitForMutex();
            try
            {
                myInFlight = null;
                myFailures = 0;
                StopTimer(ref myResponseTimer);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            SendNext();
        }

        public void ReceivedHeartbeat()
        {
            myHeartbeatPending = false;
        }

        public bool IsReady()
        {
            return myRunning;
        }

        public int QueueSize()
        {
            int size = 0;
            foreach (Queue<T> queue in myQueues)
                size += queue.Count;
            return size;
        }

        /// <summary>
        /// Call Reconnect until <see cref="StopReconnectionTimer"/>.
        /// </summary>
        public void StartReconnectionTimer()
        {
            myLock.WaitForMutex();
            try
            {
                if (myReconnectTimer == null)
                    myReconnectTimer = new CTimer(ReconnectEvent, RECONNECT_TIME);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        public void StopReconnectionTimer()
        {
            myLock.WaitForMutex();
            try
            {
                StopTimer(ref myReconnectTimer);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        private void SendNext()
        {
            T next = null;
            myLock.WaitForMutex();
            try
            {
                // Only one message is in flight at a time; a new one waits until GoodResponse or
                // ResponseTimeout clears myInFlight.
                if (!myRunning || myInFlight != null)
                    return;
                // Queues are scanned in list order, so queue 1 is only read once queue 0 is empty.
                foreach (Queue<T> queue in myQueues)
                {
                    if (queue.Count > 0)
                    {
                        next = queue.Dequeue();
                        break;
                    }
                }
                if (next == null)
                    return;
                myInFlight = next;
                // The counter is incremented under the lock and copied into a local, so the lambda
                // keeps this message's number.
                int count = ++myInFlightCount;
                myResponseTimer = new CTimer(o => ResponseTimeout(count), myCommUtil.GetResponseTime());
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            myCommUtil.SendMessage(next);
        }

        private void ResponseTimeout(int Count)
        {
            bool strikeout;
            myLock.WaitForMutex();
            try
            {
                // Example: the fifth message sent carries count 5. If it is answered and the sixth
                // goes out, a late timeout carrying 5 no longer matches and returns here.
                if (myInFlight == null || Count != myInFlightCount)
                    return;
                myInFlight = null;
                StopTimer(ref myResponseTimer);
                // Set only on the third timeout in a row, with no good response in between.
                strikeout = ++myFailures >= MAX_FAILURES;
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            myCommUtil.FailedResponse();
            // After a strikeout the failure count starts over and nothing is sent from here; the
            // queue resumes on the next Enqueue or GoodResponse.
            if (strikeout)
            {
                myFailures = 0;
                myCommUtil.Strikeout();
            }
            else
                SendNext();
        }

        private void HeartbeatEvent(object sender)
        {
            myLock.WaitForMutex();
            try
            {
                // Each heartbeat CTimer is built with a due time only, so the next tick comes from
                // creating a new timer.
                StopTimer(ref myHeartbeatTimer);
                if (!myRunning)
                    return;
                // While the previous heartbeat is still unanswered no new timer is made, so
                // heartbeats stop until Start creates one again.
                if (!myHeartbeatPending)
                    myHeartbeatTimer = new CTimer(HeartbeatEvent, myCommUtil.GetHeartbeatTime());
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            if (myHeartbeatPending)
            {
                myCommUtil.sendTrace("Heartbeat unanswered");
                myCommUtil.Strikeout();
                return;
            }
            myHeartbeatPending = true;
            myCommUtil.SendHeartbeat();
        }

        private void ReconnectEvent(object sender)
        {
            myLock.WaitForMutex();
            try
            {
                // A null timer means StopReconnectionTimer ran while this tick was waiting, so
                // Reconnect is not called.
                if (myReconnectTimer == null)
                    return;
                StopTimer(ref myReconnectTimer);
                // Re-armed before Reconnect is called, so attempts repeat every RECONNECT_TIME ms
                // until stopped.
                myReconnectTimer = new CTimer(ReconnectEvent, RECONNECT_TIME);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
            myCommUtil.Reconnect();
        }

        /// <summary>
        /// Disposing the timer and setting it to null through ref lets the callers' null checks
        /// tell a stopped timer from a running one.
        /// </summary>
        private static void StopTimer(ref CTimer Timer)
        {
            if (Timer != null)
            {
                Timer.Dispose();
                Timer = null;
            }
        }

        #endregion
    }
}
