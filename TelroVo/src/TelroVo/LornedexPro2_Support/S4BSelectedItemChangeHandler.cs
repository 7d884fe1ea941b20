/*
 * Handler delegate that takes an S4BSelectedItem object as its only argument.
 */
namespace TelroVo.LornedexPro2_Support
{
    public delegate void S4BSelectedItemChangeHandler(S4BSelectedItem item);
}
