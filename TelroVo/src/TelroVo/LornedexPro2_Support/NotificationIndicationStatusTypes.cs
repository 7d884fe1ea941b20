/*
 * Indicator display state: off, on, or blink, numbered 0 to 2.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum NotificationIndicationStatusTypes
    {
        OFF = 0,
        ON = 1,
        BLINK = 2
    }
}
