/*
 * Sends macro-run requests to the device and reports whether the component counts as initialized.
 * RegisterComponentListener must supply the listener before RunMacro can queue anything, and each
 * request is a fresh MCCF set message queued with the priority flag set. Initialization state
 * comes only from the myMacro point, which Reinitialize resets and Refresh reports through
 * OnInitializeChange.
 */
using CCI_Library;
using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// Runs macros: MCCF &lt;macro&gt;.
    /// </summary>
    public class MacroComponent : Component
    {
        private IComponentListener listener;

        private MCCFMsg myMacro = new MCCFMsg();

        //
        // Summary:
        //     Bool (as int) change Event
        public IntegerCallback OnInitializeChange { get; set; }

        /// <summary>
        /// Configures the command processor.
        /// </summary>
        public void Configure(ushort CommandProcessorID)
        {
            this.CommandProcessorID = CommandProcessorID;
            ComponentUtil.Register(this);
        }

        /// <summary>
        /// Run the macro.
        /// </summary>
        public void RunMacro(string MacroName)
        {
            // A missing listener or an empty or null name drops the request silently, so nothing
            // is queued or reported.
            if (listener != null && !string.IsNullOrEmpty(MacroName))
            {
                MCCFMsg msg = new MCCFMsg();
                msg.MacroName = MacroName;
                listener.Enqueue(this, msg.BuildSetMsg(), true);
            }
        }

        #region interfaces (public override)

        public override void RegisterComponentListener(IComponentListener requester)
        {
            listener = requester;
        }

        public override void ProcessSubscription(ResponseMsg msg) { }

        public override void Poll() { }

        public override void Reinitialize()
        {
            myMacro.Reinitialize();
        }

        public override void Refresh()
        {
            if (OnInitializeChange != null) { OnInitializeChange(IsInitialized().ToCrestronBool()); }
        }

        public override void Dispose() { }

        public override void GetInitialized() { }

        public override bool IsInitialized()
        {
            return myMacro.IsInitialized();
        }

        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response) { }

        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            // Every MCCF reply is accepted here whatever its content, and ProcessResponse and
            // ProcessSubscription then leave it unhandled.
            return Msg.Type == ResponseMessageType.MCCF;
        }

        #endregion
    }
}
