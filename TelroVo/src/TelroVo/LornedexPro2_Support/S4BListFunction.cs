/*
 * Action an S4B list is used for; Unknown is zero, the enum default.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum S4BListFunction
    {
        Unknown = 0,
        SelectGroup = 1,
        SelectContact = 2,
        AddToGroup = 3,
        Searching = 4
    }
}
