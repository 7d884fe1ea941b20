using TelroVo.LornedexPro2_Support;

namespace TelroVo.CCI_Support
{
    /// <summary>
    /// Implementations judge whether a device ResponseMsg counts as a good response.
    /// </summary>
    public interface IGoodResponse
    {
        /// <summary>
        /// Check for a good response. 
        /// </summary>
        /// <param name="Msg">The device response message.</param>
        /// <returns>
        ///  <b>True</b> if the response is valid, <c>false</c> otherwise.
        /// </returns>
        bool IsGoodResponse(ResponseMsg Msg);
    }
}
