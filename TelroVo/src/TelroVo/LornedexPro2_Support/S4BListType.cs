/*
 * Content kind of an S4B list; Unknown is zero, the enum default.
 */
namespace TelroVo.LornedexPro2_Support
{
    public enum S4BListType
    {
        Unknown = 0,
        Groups = 1,
        Contacts = 2,
        InfoOnly = 3
    }
}
