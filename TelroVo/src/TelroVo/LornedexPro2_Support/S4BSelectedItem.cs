/*
 * One picked list entry: its list type, display name and group, with the picked object kept
 * untyped in Tag.
 */
namespace TelroVo.LornedexPro2_Support
{
    public class S4BSelectedItem
    {
        public S4BListType Type { get; set; }
        public string DisplayName { get; set; } = string.Empty;
        public string Group { get; set; } = string.Empty;
        /// <summary>The selected S4BGroup or S4BGroupMember.</summary>
        public object Tag { get; set; }
    }
}
