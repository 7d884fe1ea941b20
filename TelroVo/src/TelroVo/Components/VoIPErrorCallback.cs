using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// Delegate for VoIPErrors
    /// </summary>
    /// <param name="errors">VoIPError object</param>
    public delegate void VoIPErrorCallback(VoIPError errors);
}
