namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Marks a class with a Status and Parser
    /// </summary>
    internal interface IStatusParser
    {
        /// <summary>
        /// Child components override and should clear all status variables.
        /// </summary>
        void ClearStatus();
        /// <summary>
        /// Update the component status from the status message.
        /// </summary>
        /// <param name="statusMsg">Status/subscription message.</param>
        /// <returns>
        ///   <c>true</c> if component status updated; otherwise, <c>false</c>.
        /// </returns>
        bool UpdateStatus(EPMsg statusMsg);
    }
}
