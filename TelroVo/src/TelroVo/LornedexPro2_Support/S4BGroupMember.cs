/*
 * One group member: a name and the number used to dial it.
 */
namespace TelroVo.LornedexPro2_Support
{
    public class S4BGroupMember
    {
        public string Name { get; set; } = string.Empty;
        public string DialNumber { get; set; } = string.Empty;
    }
}
