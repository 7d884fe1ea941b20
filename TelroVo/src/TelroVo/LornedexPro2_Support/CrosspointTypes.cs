/*
 * Crosspoint kinds; no member has the value 2, and Unknown is set apart at 0xff.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum CrosspointTypes
    {
        None = 0
        , Crosspoint = 1
        , Gated = 3
        , NonGated = 4
        , PreAEC = 5
        , Unknown = 0xff
    }
}
