/*
 * Handler delegate that receives an S4BContactListResponse object as its only argument.
 */
namespace TelroVo.LornedexPro2_Support
{
    public delegate void S4BContactListResponseHandler(S4BContactListResponse resp);
}
