/*
 * Three-state value for call forward/waiting: inactive, in process, or active.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum CallForwardWaitingStates
    {
        INACTIVE = 0,
        INPROCESS = 1,
        ACTIVE = 2

    }
}
