/*
 * Carries one registration state, of type S4BRegState.
 */
namespace TelroVo.LornedexPro2_Support
{
    public class S4BRegistrationStatus
    {
        public S4BRegState State { get; set; }
    }
}
