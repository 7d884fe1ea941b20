using System.Collections.Generic;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// The lines of the contact list to show.
    /// </summary>
    public class S4BContactListResponse : List<string>
    {
        /// <summary>
        /// The list itself holds the lines. HelpText starts empty; Type and Function start at their
        /// enums' zero values.
        /// </summary>
        public S4BListType Type { get; set; }
        public S4BListFunction Function { get; set; }
        public string HelpText { get; set; } = string.Empty;
    }
}
