using TelroVo.LornedexPro2_Support;

namespace TelroVo
{
    /// <summary>
    /// Contract for a component driven by the main process. It registers with an
    /// IComponentListener, handles subscription messages, and answers Poll, Refresh and
    /// GetInitialized. IGoodResponse also comes in through IMainProcess, so naming it twice changes
    /// nothing. Dispose here is a plain method, not IDisposable.
    /// </summary>
    public interface IMainProcessListener : TelroVo.IMainProcess, TelroVo.CCI_Support.IGoodResponse
    {
        /// <summary>
        /// Register the component listener object for future event notification
        /// </summary>
        /// <param name="requester">A reference to the component listener object that is registering.</param>
        void RegisterComponentListener(TelroVo.IComponentListener requester);

        /// <summary>
        /// Process the subscription
        /// </summary>
        /// <param name="msg">Message with the subscription notification</param>
        void ProcessSubscription(TelroVo.LornedexPro2_Support.ResponseMsg msg);

        /// <summary>
        /// Request a poll from the device.
        /// </summary>
        void Poll();

        /// <summary>
        /// Reinitialize the object prior to any polling operations.
        /// </summary>
        void Reinitialize();

        /// <summary>
        /// Request a refresh of the data from the device for all fields.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Function is use for dispose features.
        /// </summary>
        void Dispose();

        /// <summary>
        /// This function retrieves the non-subscription data from the device. 
        /// </summary>
        void GetInitialized();

        /// <summary>
        /// Object's IsInitialized state.
        /// </summary>
        /// <returns>
        ///   <b>True</b> if initialized or <b>False</b> if not initialized.
        /// </returns>
        bool IsInitialized();
    }
}
