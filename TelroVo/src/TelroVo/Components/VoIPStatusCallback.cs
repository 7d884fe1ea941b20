using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// Delegate for VoIPStatus
    /// </summary>
    /// <param name="msg">VoIPStatus object</param>
    public delegate void VoIPStatusCallback(VoIPStatus msg);
}
