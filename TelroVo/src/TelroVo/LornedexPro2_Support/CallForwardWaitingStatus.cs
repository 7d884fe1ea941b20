/*
 * Call forward/waiting mode: disabled, unconditional, when busy, or on no reply.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum CallForwardWaitingStatus
    {
        DISABLED = 0,
        UNCONDITIONAL = 1,
        BUSY = 2,
        NO_REPLY = 3

    }
}
