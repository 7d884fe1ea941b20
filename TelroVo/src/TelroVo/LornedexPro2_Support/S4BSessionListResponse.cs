using System.Collections.Generic;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// The list itself holds the sessions, so ActiveItem 2 means this[1], the second one.
    /// </summary>
    public class S4BSessionListResponse : List<S4BSession>
    {
        /// <summary>1-based index of the active session, 0 for none.</summary>
        public ushort ActiveItem { get; set; }
    }
}
