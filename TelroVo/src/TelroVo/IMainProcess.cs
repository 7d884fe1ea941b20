using TelroVo.LornedexPro2_Support;

namespace TelroVo
{
    /// <summary>
    /// ProcessResponse gets the original request alongside the response, so a reply can be matched
    /// to what was asked.
    /// </summary>
    public interface IMainProcess : TelroVo.CCI_Support.IGoodResponse
    {
        /// <summary>
        /// Process the response message.  This includes errors messages, basically anything except those
        /// that are to be connected to a listener object subscription
        /// </summary>
        /// <param name="requestMsg">Original requests message</param>
        /// <param name="response">Sent response</param>
        void ProcessResponse(CCI_Library.ByteBuffer requestMsg, ResponseMsg response);
    }
}
