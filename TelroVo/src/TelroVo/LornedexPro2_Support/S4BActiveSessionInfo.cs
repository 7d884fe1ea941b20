/*
 * Holds one active session's meeting ID, URL, numeric status with its text, and a ushort
 * conference flag.
 */
namespace TelroVo.LornedexPro2_Support
{
    public class S4BActiveSessionInfo
    {
        public string MeetingID { get; set; } = string.Empty;
        public string Url { get; set; } = string.Empty;
        public ushort Status { get; set; }
        public string StatusText { get; set; } = string.Empty;
        public ushort Is_Conference { get; set; }
    }
}
