using CCI_Library;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Interface to build protocol messages
    /// </summary>
    public interface IMessageBuilder
    {
        /// <summary>
        /// Build the query message
        /// </summary>
        /// <returns>
        /// Query message or null if not supported
        /// </returns>
        ByteBuffer BuildQueryMsg();

        /// <summary>
        /// Build set message
        /// </summary>
        /// <returns>
        /// Set message or null if not supported
        /// </returns>
        ByteBuffer BuildSetMsg();
    }
}
