/*
 * One session: its ID, status, a bool conference flag, and the contact's URL and display name.
 */
namespace TelroVo.LornedexPro2_Support
{
    public class S4BSession
    {
        public string ID { get; set; } = string.Empty;
        public S4BSessionStatus Status { get; set; }
        public bool Conference { get; set; }
        public string ContactUrl { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
    }
}
