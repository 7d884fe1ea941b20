using System;
using System.Globalization;
using CCI_Library;
using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// One device parameter, set and fed back as a digital (signal type 0), analog (1) or serial (2) signal.
    /// </summary>
    public abstract class GenericComponent : Component
    {
        #region Constants

        /// <summary>
        /// Any signal type other than 0 or 1 is treated as serial.
        /// </summary>
        private const ushort DIGITAL = 0;
        private const ushort ANALOG = 1;

        #endregion

        private IComponentListener listener;

        #region public properties

        //
        // Summary:
        //     Bool (as int) change Event
        public IntegerCallback OnInitializeChange { get; set; }

        //
        // Summary:
        //     Digital value (signal type 0)
        public IntegerCallback OnDigitalChange { get; set; }

        //
        // Summary:
        //     Analog value (signal type 1)
        public SignedIntegerCallback OnAnalogChangeSigned { get; set; }

        //
        // Summary:
        //     Serial value (signal type 2)
        public StringCallback OnSerialChange { get; set; }

        #endregion

        #region private fields

        private ushort mySignalType;
        /// <summary>
        /// Replaced by Configure.
        /// </summary>
        private PointMsg myPoint = new PointMsg(ResponseMessageType.UNKNOWN);

        #endregion

        #region interfaces (public)

        /// <summary>
        /// SetDigital: 1 on, 0 off
        /// </summary>
        public void SetDigital(ushort State)
        {
            // Any nonzero State sends "1".
            Set(State == 0 ? "0" : "1");
        }

        /// <summary>
        /// ToggleDigital: the opposite of the device's last reply
        /// </summary>
        public void ToggleDigital()
        {
            // Goes by the value the device last reported, not the last one set.
            SetDigital(myPoint.Value == "1" ? (ushort)0 : (ushort)1);
        }

        /// <summary>
        /// SetAnalog
        /// </summary>
        public void SetAnalog(short Value)
        {
            Set(Value.ToString());
        }

        /// <summary>
        /// SetSerial
        /// </summary>
        public void SetSerial(string Value)
        {
            Set(Value);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Configures the component on its point.
        /// </summary>
        protected void Configure(ushort CommandProcessorID, ushort SignalType, PointMsg Point)
        {
            this.CommandProcessorID = CommandProcessorID;
            mySignalType = SignalType;
            myPoint = Point;
            ComponentUtil.Register(this);
        }

        private void Set(string Value)
        {
            // Until the point is initialized, sets are dropped, not queued.
            if (IsInitialized())
            {
                // The new value goes on a copy; myPoint keeps the device's reply until the device
                // reports the change.
                PointMsg msg = new PointMsg(myPoint);
                msg.Value = Value;
                // Sets go on the priority queue, while queries from Poll and GetInitialized go on
                // the normal one.
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        private void Enqueue(ByteBuffer request, bool Priority)
        {
            // Nothing is sent before a listener is registered.
            if (listener != null) { listener.Enqueue(this, request, Priority); }
        }

        private void UpdateInitialized()
        {
            if (OnInitializeChange != null) { OnInitializeChange(IsInitialized().ToCrestronBool()); }
        }

        private void UpdateStatusFeedback()
        {
            // A value that will not parse raises no feedback.
            try
            {
                if (mySignalType == DIGITAL)
                {
                    if (OnDigitalChange != null) { OnDigitalChange((myPoint.Value == "1").ToCrestronBool()); }
                }
                else if (mySignalType == ANALOG)
                {
                    // Invariant culture, so "1.5" parses whatever the locale; rounding is to even,
                    // so "-3.5" gives -4 and "2.5" gives 2.
                    if (OnAnalogChangeSigned != null) { OnAnalogChangeSigned((short)Math.Round(double.Parse(myPoint.Value, CultureInfo.InvariantCulture))); }
                }
                else if (OnSerialChange != null) { OnSerialChange(myPoint.Value); }
            }
            catch { }
        }

        #endregion

        #region interfaces (public override)

        /// <summary>
        /// registers this component listener.
        /// </summary>
        public override void RegisterComponentListener(IComponentListener requester)
        {
            listener = requester;
        }

        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        public override void ProcessSubscription(ResponseMsg msg)
        {
            string value = myPoint.ValueOf(msg);
            // Only a changed value raises feedback, so repeated notifications stay quiet.
            if (value != null && !value.Equals(myPoint.Value))
            {
                myPoint.Value = value;
                UpdateStatusFeedback();
                // The value is raised before the initialized state.
                UpdateInitialized();
            }
        }

        //
        // Summary:
        //     polls device for the value
        public override void Poll()
        {
            // Unlike GetInitialized, this queries only once the point is initialized.
            if (IsInitialized())
                Enqueue(myPoint.BuildQueryMsg(), false);
        }

        //
        // Summary:
        //     Reinitializes the point
        public override void Reinitialize()
        {
            myPoint.Reinitialize();
        }

        //
        // Summary:
        //     Refresh the value and initialized state.
        public override void Refresh()
        {
            UpdateInitialized();
            // Value feedback is withheld until the device has reported a value.
            if (IsInitialized())
                UpdateStatusFeedback();
        }

        //
        // Summary:
        //     Disposes all resource used by this object
        public override void Dispose() { }

        //
        // Summary:
        //     Gets the initial value.
        public override void GetInitialized()
        {
            // Queries whatever the state, so it also fetches the first value.
            Enqueue(myPoint.BuildQueryMsg(), false);
        }

        public override bool IsInitialized()
        {
            return myPoint.IsInitialized();
        }

        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
        {
        }

        //
        // Summary:
        //     the reply is for this point.
        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            // Any message that carries this point's value counts.
            return myPoint.ValueOf(Msg) != null;
        }

        #endregion
    }
}
