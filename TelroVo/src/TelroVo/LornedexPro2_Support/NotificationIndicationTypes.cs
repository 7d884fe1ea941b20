/*
 * Kinds of notification indicator, from hold through warning/error, numbered 0 to 7 without gaps.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum NotificationIndicationTypes
    {
        HOLD = 0,
        MUTE = 1,
        PARTY_LINE = 2,
        RINGBACK = 3,
        RINGING = 4,
        CALL_WAITING_CALLEE = 5,
        BUSY = 6,
        WARNING_ERR = 7
    }
}
