/*
 * Room settings with fixed codes that are not contiguous; Unknown is 0xff, outside the listed
 * range.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum RoomOption
    {
        Mode = 1,
        WallState = 2,
        Select = 7,
        PresetState = 9,
        IndividualDividerState = 11,
        DividerPolarity = 12,
        DividerState = 13,
        Unknown = 0xff
    }
}
