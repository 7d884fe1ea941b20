/*
 * S4B session states from idle through ringing, hold and joins, numbered 0 to 9, with Unknown as
 * zero.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum S4BSessionStatus
    {
        UNKNOWN = 0,
        IDLE = 1,
        CONNECTING = 2,
        RINGING = 3,
        BUSY = 4,
        ACTIVE = 5,
        HOLD = 6,
        INCOMING = 7,
        CONFERENCE_JOIN = 8,
        INVITE_JOIN_AUDIO = 9
    }
}
