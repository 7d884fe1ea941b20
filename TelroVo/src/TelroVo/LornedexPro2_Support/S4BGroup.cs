/*
 * Holds a group's ID and name, and a member list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace TelroVo.LornedexPro2_Support
{
    public class S4BGroup
    {
        public string ID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public List<S4BGroupMember> Members { get; set; } = new List<S4BGroupMember>();
    }
}
