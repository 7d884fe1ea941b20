using System;
using System.Globalization;
using CCI_Library;
using Crestron.SimplSharp;
using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// One matrix crosspoint: MT &lt;input&gt; &lt;output&gt; CROSSPOINT [&lt;CrosspointTypes value&gt;] and
    /// MT &lt;input&gt; &lt;output&gt; GAIN [&lt;dB&gt;].
    /// </summary>
    public class MTComponent : Component
    {
        #region Constants

        /// <summary>
        /// Gain range in dB; sets and ramps are clamped to it.
        /// </summary>
        private const short MIN_DB = -65;
        private const short MAX_DB = 20;
        /// <summary>
        /// Full scale of the 0-65535 signal: 0 maps to MIN_DB, 65535 to MAX_DB.
        /// </summary>
        private const ushort MAX_PERCENT = 65535;
        /// <summary>
        /// Milliseconds between ramp steps.
        /// </summary>
        private const int RAMP_TIME = 250;

        #endregion

        private IComponentListener listener;

        #region public properties

        //
        // Summary:
        //     Bool (as int) change Event
        public IntegerCallback OnInitializeChange { get; set; }

        //
        // Summary:
        //     Crosspoint 1 on, 0 off
        public IntegerCallback OnCrosspointChange { get; set; }

        //
        // Summary:
        //     Attenuation in dB
        public SignedIntegerCallback OnAttenutationDBChange { get; set; }

        //
        // Summary:
        //     Attenuation 0-65535 over the dB range
        public IntegerCallback OnAttenutationPercentChange { get; set; }

        #endregion

        #region private fields

        private CrosspointTypes myCrosspointType = CrosspointTypes.Crosspoint;
        /// <summary>
        /// dB per ramp step; Lower uses its negation.
        /// </summary>
        private short myStepValue;
        private PointMsg myCrosspoint = new PointMsg(ResponseMessageType.MT);
        private PointMsg myGain = new PointMsg(ResponseMessageType.MT);
        private CTimer myRampTimer = null;
        private short myRampStep;
        /// <summary>
        /// The level the ramp last sent, not the device's reply, so steps do not wait for feedback.
        /// </summary>
        private short myRampLevel;
        /// <summary>
        /// Guards the ramp timer and level, which the timer callback changes on its own thread.
        /// </summary>
        private CMutex myLock = new CMutex();

        #endregion

        #region interfaces (public)

        /// <summary>
        /// Configures the crosspoint; CrosspointType is the <see cref="CrosspointTypes"/> value that "on" sets.
        /// </summary>
        public void Configure(ushort CommandProcessorID, string InputChannelName, string OutputChannelName, ushort CrosspointType, ushort StepValue)
        {
            this.CommandProcessorID = CommandProcessorID;
            // The value "on" sends; off always sends None.
            myCrosspointType = (CrosspointTypes)CrosspointType;
            myStepValue = (short)StepValue;
            myCrosspoint = new PointMsg(ResponseMessageType.MT, InputChannelName, OutputChannelName, "CROSSPOINT");
            myGain = new PointMsg(ResponseMessageType.MT, InputChannelName, OutputChannelName, "GAIN");
            ComponentUtil.Register(this);
        }

        /// <summary>
        /// SetCrosspoint: 1 on with the configured type, 0 off
        /// </summary>
        public void SetCrosspoint(ushort State)
        {
            // Sent as the enum's number, not its name.
            Set(myCrosspoint, ((ushort)(State == 0 ? CrosspointTypes.None : myCrosspointType)).ToString());
        }

        /// <summary>
        /// ToggleCrosspoint: the opposite of the device's last reply
        /// </summary>
        public void ToggleCrosspoint()
        {
            // None, Unknown or an unparsable reply count as off, so each of these toggles to on.
            SetCrosspoint(IsOn() ? (ushort)0 : (ushort)1);
        }

        /// <summary>
        /// ClearCrosspoint: back to its defaults, off at 0 dB
        /// </summary>
        public void ClearCrosspoint()
        {
            // Two separate sets, both dropped unless both points are initialized.
            SetCrosspoint(0);
            SetAttenutionDB(0);
        }

        /// <summary>
        /// SetAttenutionDB, within the range
        /// </summary>
        public void SetAttenutionDB(short Level)
        {
            // Clamped to the range: -80 sends "-65" and 30 sends "20".
            Set(myGain, Math.Max(MIN_DB, Math.Min(MAX_DB, Level)).ToString());
        }

        /// <summary>
        /// SetAttenutionPercent: 0-65535 over the dB range
        /// </summary>
        public void SetAttenutionPercent(ushort Percent)
        {
            SetAttenutionDB(ToDB(Percent));
        }

        /// <summary>
        /// Raise: steps the attenuation up until Stop
        /// </summary>
        public void Raise()
        {
            StartRamp(myStepValue);
        }

        /// <summary>
        /// Lower: steps the attenuation down until Stop
        /// </summary>
        public void Lower()
        {
            StartRamp((short)-myStepValue);
        }

        /// <summary>
        /// Stop raising or lowering
        /// </summary>
        public void Stop()
        {
            myLock.WaitForMutex();
            try
            {
                if (myRampTimer != null)
                {
                    myRampTimer.Dispose();
                    myRampTimer = null;
                }
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        #endregion

        #region private methods

        /// <summary>dB from 0-65535 over the range.</summary>
        public static short ToDB(ushort Percent)
        {
            // 0 gives -65 dB, 65535 gives 20, and 32768 gives -65 + 42.5 = -22.499, rounded to
            // -22.
            return (short)Math.Round(MIN_DB + (double)Percent * (MAX_DB - MIN_DB) / MAX_PERCENT);
        }

        /// <summary>0-65535 over the range from dB.</summary>
        public static ushort ToPercent(short Level)
        {
            // Clamped first, so -65 dB gives 0, 20 gives 65535, and 0 dB gives 65 * 65535 / 85 =
            // 50115.
            return (ushort)Math.Round((double)(Math.Max(MIN_DB, Math.Min(MAX_DB, Level)) - MIN_DB) * MAX_PERCENT / (MAX_DB - MIN_DB));
        }

        private bool IsOn()
        {
            ushort type;
            // A missing or non-numeric value fails TryParse and counts as off.
            return ushort.TryParse(myCrosspoint.Value, out type) && type != (ushort)CrosspointTypes.None && type != (ushort)CrosspointTypes.Unknown;
        }

        private short GainDB()
        {
            // Throws on a missing or non-numeric gain; callers catch.
            return (short)Math.Round(double.Parse(myGain.Value, CultureInfo.InvariantCulture));
        }

        private void StartRamp(short Step)
        {
            if (!IsInitialized())
                return;
            // Called before taking the lock, since Stop takes it itself; ends any ramp already
            // running.
            Stop();
            myLock.WaitForMutex();
            try
            {
                myRampStep = Step;
                try
                {
                    // The ramp starts from the device's last reported gain, or 0 dB if that will
                    // not parse.
                    myRampLevel = GainDB();
                }
                catch
                {
                    myRampLevel = 0;
                }
                // The first step fires at once, then one every RAMP_TIME.
                myRampTimer = new CTimer(RampEvent, 0);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        private void RampEvent(object sender)
        {
            myLock.WaitForMutex();
            try
            {
                // Stop ran while this tick waited on the lock.
                if (myRampTimer == null)
                    return;
                myRampTimer.Dispose();
                myRampTimer = null;
                short level = (short)Math.Max(MIN_DB, Math.Min(MAX_DB, myRampLevel + myRampStep));
                // The ramp ends at a limit: at 20 dB a raise gives 20 again, and no timer is
                // armed.
                if (level == myRampLevel)
                    return;
                myRampLevel = level;
                // Called under the lock; SetAttenutionDB only queues the request.
                SetAttenutionDB(level);
                myRampTimer = new CTimer(RampEvent, RAMP_TIME);
            }
            finally
            {
                myLock.ReleaseMutex();
            }
        }

        private void Set(PointMsg Point, string Value)
        {
            if (IsInitialized())
            {
                PointMsg msg = new PointMsg(Point);
                msg.Value = Value;
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        private void Enqueue(ByteBuffer request, bool Priority)
        {
            if (listener != null) { listener.Enqueue(this, request, Priority); }
        }

        private void UpdateInitialized()
        {
            if (OnInitializeChange != null) { OnInitializeChange(IsInitialized().ToCrestronBool()); }
        }

        private void UpdateStatusFeedback(PointMsg Point)
        {
            try
            {
                // Compared by reference: only myCrosspoint is the crosspoint, and anything else is
                // the gain.
                if (Point == myCrosspoint)
                {
                    if (OnCrosspointChange != null) { OnCrosspointChange(IsOn().ToCrestronBool()); }
                }
                else
                {
                    short level = GainDB();
                    if (OnAttenutationDBChange != null) { OnAttenutationDBChange(level); }
                    if (OnAttenutationPercentChange != null) { OnAttenutationPercentChange(ToPercent(level)); }
                }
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
            // One message may update both points, so each is checked on its own.
            foreach (PointMsg point in new[] { myCrosspoint, myGain })
            {
                string value = point.ValueOf(msg);
                if (value != null && !value.Equals(point.Value))
                {
                    point.Value = value;
                    UpdateStatusFeedback(point);
                    UpdateInitialized();
                }
            }
        }

        //
        // Summary:
        //     polls device for every status
        public override void Poll()
        {
            // Queries both points.
            if (IsInitialized())
                GetInitialized();
        }

        //
        // Summary:
        //     Reinitializes the points
        public override void Reinitialize()
        {
            myCrosspoint.Reinitialize();
            myGain.Reinitialize();
        }

        //
        // Summary:
        //     Refresh all status values.
        public override void Refresh()
        {
            UpdateInitialized();
            // Unlike GenericComponent, feedback goes out before initialization; a gain that will
            // not parse raises none.
            UpdateStatusFeedback(myCrosspoint);
            UpdateStatusFeedback(myGain);
        }

        //
        // Summary:
        //     Disposes all resource used by this object
        public override void Dispose()
        {
            // Ends any ramp so its timer stops sending.
            Stop();
        }

        //
        // Summary:
        //     Gets all initial values.
        public override void GetInitialized()
        {
            Enqueue(myCrosspoint.BuildQueryMsg(), false);
            Enqueue(myGain.BuildQueryMsg(), false);
        }

        public override bool IsInitialized()
        {
            // Both points must have reported before any set or ramp goes out.
            return myCrosspoint.IsInitialized() && myGain.IsInitialized();
        }

        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
        {
        }

        //
        // Summary:
        //     the reply is for one of this crosspoint's points.
        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            return myCrosspoint.ValueOf(Msg) != null || myGain.ValueOf(Msg) != null;
        }

        #endregion
    }
}
