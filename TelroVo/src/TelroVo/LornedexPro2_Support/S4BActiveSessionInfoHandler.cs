/*
 * Handler delegate that receives an S4BActiveSessionInfo object as its only argument.
 */
namespace TelroVo.LornedexPro2_Support
{
    public delegate void S4BActiveSessionInfoHandler(S4BActiveSessionInfo Info);
}
