// Stand-in for the Crestron control processor's SIMPL# runtime (Crestron.SimplSharp):
// only the members that the project's files and the start call.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>Mutex, re-entrant on one thread.</summary>
    public class CMutex
    {
        private readonly object myLock = new object();

        public bool WaitForMutex()
        {
            Monitor.Enter(myLock);
            return true;
        }

        public void ReleaseMutex()
        {
            if (Monitor.IsEntered(myLock))
                Monitor.Exit(myLock);
        }

        public void Close() { }
    }

    /// <summary>
    /// Has no Enter, TryEnter or Leave, unlike the Crestron class, so code that locks with it will
    /// not build against this stub.
    /// </summary>
    public class CCriticalSection
    {
    }

    /// <summary>Auto-reset event.</summary>
    public class CEvent
    {
        private readonly AutoResetEvent myEvent = new AutoResetEvent(false);

        public bool Set() { return myEvent.Set(); }

        public bool Reset() { return myEvent.Reset(); }

        public bool Wait(int timeOutInMs) { return myEvent.WaitOne(timeOutInMs); }

        public void Close() { myEvent.Close(); }
    }

    public delegate void CTimerCallbackFunction(object userSpecific);

    /// <summary>One-shot timer; the callback runs on a pool thread, and what it throws is logged as the runtime does.</summary>
    public class CTimer : IDisposable
    {
        private Timer myTimer;

        public CTimer(CTimerCallbackFunction callbackFunction, long dueTime)
        {
            myTimer = new Timer(state =>
            {
                try
                {
                    callbackFunction(null);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("CTimer: " + e);
                }
            }, null, dueTime, Timeout.Infinite);
        }

        public void Stop()
        {
            myTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            myTimer.Dispose();
        }
    }

    /// <summary>String handed between SIMPL# and SIMPL+.</summary>
    public class SimplSharpString
    {
        private readonly string myValue;

        public SimplSharpString(string value) { myValue = value ?? string.Empty; }

        public static implicit operator SimplSharpString(string value) { return new SimplSharpString(value); }

        public override string ToString() { return myValue; }
    }
}

namespace Crestron.SimplSharp.Net
{
    public static class HttpUtility
    {
        public static string HtmlEncode(string s) { return System.Net.WebUtility.HtmlEncode(s); }
    }
}
