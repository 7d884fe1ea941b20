// Stand-in for the ConvergePro 2 DSP: what it remembers and how it answers a command.
using System.Collections.Generic;

namespace ConvergePro2
{
    /// <summary>
    /// Answers commands as the wire format says: a command that begins a remembered line is a query and
    /// gets the last such line; any other is a set, echoed and remembered. INQUIRE is always a query,
    /// answered as INQUIRE_RESULT (with no value if never set); the bare heartbeat gets the prompt alone.
    /// </summary>
    public class Device
    {
        private readonly List<string> myLines = new List<string>();
        private readonly object myLock = new object();

        /// <summary>Remember the value a line carries.</summary>
        public void Remember(string line)
        {
            lock (myLock)
                myLines.Add(line);
        }

        public string Answer(string command)
        {
            string[] parts = command.Split(' ');
            bool inquire = parts.Length > 3 && parts[0] == "EP" && parts[2] == "INQUIRE";
            if (inquire)
                parts[2] = "INQUIRE_RESULT";
            string query = string.Join(" ", parts);
            string remembered;
            lock (myLock)
                remembered = myLines.FindLast(l => l.StartsWith(query + " "));
            if (remembered != null)
                return remembered;
            if (!inquire && command.Length > 0)
                Remember(command);
            return query;
        }
    }
}
