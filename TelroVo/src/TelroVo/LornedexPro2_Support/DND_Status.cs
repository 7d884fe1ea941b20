/*
 * DND_Status values: not set, call mute, or call reject, numbered 0 to 2.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum DND_Status
    {
        DND_NOT_SET = 0,
        DND_CALL_MUTE = 1,
        DND_CALL_REJECT = 2
    }
}
