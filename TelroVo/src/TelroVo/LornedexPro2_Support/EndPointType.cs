/*
 * Endpoint kinds with explicit codes that are not contiguous; 2, 11, 12, 16 to 19 and 26 have no
 * member, so casting one of those codes gives an unnamed value.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum EndPointType
    {
        MIC = 1,
        TELCO_RX = 3,
        TELCO_TX = 4,
        VOIP_RX = 5,
        VOIP_TX = 6,
        OUTPUT = 7,
        SPEAKER = 8,
        PROC = 9,
        FADER = 10,
        BFM = 13,
        USB_RX = 14,
        USB_TX = 15,
        UA = 20,
        GPIO = 21,
        SGEN = 22,
        SRMIC = 23,
        DANTE_RX = 24,
        DANTE_TX = 25,
        SFBUA = 27

    }
}
