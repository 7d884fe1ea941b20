/*
 * S4B registration state, including a state for when no proxy is defined.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum S4BRegState
    {
        UNKNOWN = 0,
        REGISTERED = 1,
        NOT_REGISTERED = 2,
        NO_PROXY_DEFINED = 3
    }
}
