// Stand-in for the ConvergePro 2 DSP: what it remembers and how it answers a command.
using System.Collections.Generic;

namespace ConvergePro2
{
    /// <summary>
    /// Answers commands as the wire format says: a set is echoed and remembered, a query is answered
    /// with the value remembered for it (empty if never set), INQUIRE with INQUIRE_RESULT, the bare
    /// heartbeat with the prompt alone.
    /// </summary>
    public class Device
    {
        // Elements that address a value, after the type word; more make a set.
        private static readonly Dictionary<string, int> AddressLength = new Dictionary<string, int>
        {
            { "EP", 3 }, { "STACK", 2 }
        };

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
            int length;
            if (command.Length == 0 || !AddressLength.TryGetValue(parts[0], out length))
                return command;
            bool inquire = parts[0] == "EP" && parts.Length > 2 && parts[2] == "INQUIRE";
            if (!inquire && parts.Length > length + 1)
            {
                Remember(command);
                return command;
            }
            if (inquire)
                parts[2] = "INQUIRE_RESULT";
            string query = string.Join(" ", parts);
            lock (myLock)
                return myLines.FindLast(l => l == query || l.StartsWith(query + " ")) ?? query;
        }
    }
}
