/*
 * Handler delegate that takes an S4BSessionListResponse object as its only argument.
 */
namespace TelroVo.LornedexPro2_Support
{
    public delegate void S4BSessionListResponseHandler(S4BSessionListResponse resp);
}
