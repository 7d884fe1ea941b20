/*
 * Delegate type for handlers that receive a CallerID object when invoked.
 */
using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    public delegate void CallerIDCallback(CallerID ID);
}
