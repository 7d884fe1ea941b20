/*
 * Controls an analog phone line endpoint. Public methods copy per-function message templates, set
 * a value and queue a set message through the registered listener; incoming device messages update
 * the cached template values and raise the matching callbacks. Configure must run first: it builds
 * the templates for the endpoint name and fills the shared list that polling, refresh,
 * initialization checks and response matching walk, each filtering by block name. Commands go out
 * only while every SETTINGS and INQUIRE point reports initialized. The device-reported hook state
 * decides whether keypad digits are sent as DTMF tones or collected as text for Dial.
 */
using System;
using System.Linq;
using CCI_Library;
using TelroVo.LornedexPro2_Support;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace TelroVo.Components
{
    /// <summary>
    /// Analog Dialer component.
    /// </summary>
    public class AnalogDialerComponent : Component
    {
        /// <summary>
        /// Set by RegisterComponentListener and null until then; while it is null, every queued
        /// message and debug line is dropped.
        /// </summary>
        private IComponentListener listener;

        #region public properties

        //
        // Summary:
        //     Bool (as int) change Event
        public IntegerCallback OnInitializeChange { get; set; }

        //
        // Summary:
        //     Incoming Call Notification
        public IntegerCallback OnIncomingCallChange { get; set; }

        //
        // Summary:
        //     Incoming Ring Notification
        public IntegerCallback OnIncomingRingChange { get; set; }

        //
        // Summary:
        //     Caller ID Notification
        public CallerIDCallback OnCallerIDNotification { get; set; }

        //
        // Summary:
        //     Call Duration Notification
        public IntegerCallback OnCallDurationChange { get; set; }

        //
        // Summary:
        //     Auto Answer Notification|Settings
        public IntegerCallback OnAutoAnswerChange { get; set; }
        
        //
        // Summary:
        //     Hook Notification|Inquire
        public IntegerCallback OnHookChange { get; set; }

        //
        // Summary:
        //     KeyPad Text
        public StringCallback OnKeypadTextChange { get; set; }

        //
        // Summary:
        //     Local Number Notification
        public StringCallback OnLocalNumberChange { get; set; }

        //
        // Summary:
        //     Last Dialed Digits Notification
        public StringCallback OnLastNumberDialedChange { get; set; }

        #endregion

        #region private fields
        
        // Keypad text
        private string myKeypadText { get; set; }
        
        // Off/On Hook status
        private bool myHookStatus { get; set; }
        

        // EPMsg controlPoints
        private EPMsg myIncomingCallNotification { get; set; }
        private EPMsg myCallerIDNotification { get; set; }
        private EPMsg myHookNotification { get; set; }
        private EPMsg myRingNotification { get; set; }
        private EPMsg myCallDurationNotification { get; set; }
        private EPMsg myAutoAnswerSettings { get; set; }
        private EPMsg myLocalNumberSettings { get; set; }
        private EPMsg myLastNumberDialedSettings { get; set; }
        private EPMsg myDTMFDigitPressed { get; set; }
        private EPMsg myDTMFDigitReleased { get; set; }
        private EPMsg myHookFlash { get; set; }
        private EPMsg myRedial { get; set; }
        private EPMsg myHook { get; set; }
        private EPMsg myCallNumber { get; set; }
        private EPMsg myDigitsDialedInquire { get; set; }
        private EPMsg myCallerIDInquire { get; set; }
        private EPMsg myDirectionInquire { get; set; }
        private EPMsg myOffHookDurationInquire { get; set; }
        private EPMsg myHookInquire { get; set; }
        /// <summary>
        /// Holds every template after Configure and is empty before it. Block names split the list:
        /// SETTINGS and INQUIRE points are queried and gate initialization, NOTIFICATION points are
        /// only received, and KEY points are only sent.
        /// </summary>
        private List<EPMsg> myControlPoints { get; set; }

        #endregion

        #region constructors
        
        /// <summary>
        /// constructor of AnalogDialerComponent
        /// </summary>
        public AnalogDialerComponent()
        {
            // Each field gets a plain placeholder so none is null before Configure. Configure
            // replaces them all with endpoint-specific messages.
            myControlPoints = new List<EPMsg>();
            myIncomingCallNotification = new EPMsg();
            myCallerIDNotification = new EPMsg();
            myHookNotification = new EPMsg();
            myRingNotification = new EPMsg();
            myCallDurationNotification = new EPMsg();
            myAutoAnswerSettings = new EPMsg();
            myLocalNumberSettings = new EPMsg();
            myLastNumberDialedSettings = new EPMsg();
            myDTMFDigitPressed = new EPMsg();
            myDTMFDigitReleased = new EPMsg();
            myHookFlash = new EPMsg();
            myRedial = new EPMsg();
            myHook = new EPMsg();
            myCallNumber = new EPMsg();
            myDigitsDialedInquire = new EPMsg();
            myCallerIDInquire = new EPMsg();
            myDirectionInquire = new EPMsg();
            myOffHookDurationInquire = new EPMsg();
            myHookInquire = new EPMsg();
        }

        #endregion

        #region interfaces (public)

        /// <summary>
        /// Configures the state
        /// </summary>
        public void Configure(ushort CommandProcessorID, string EndPointName)
        {
            // A name without the "_Rx" suffix gets one, matched ignoring case. For example,
            // "Dialer1" becomes "Dialer1_Rx", while "dialer1_RX" is left as is.
            this.CommandProcessorID = CommandProcessorID;
            if (!EndPointName.EndsWith("_Rx", StringComparison.CurrentCultureIgnoreCase)) { EndPointName += "_Rx"; }
            // The hook is assumed on hook, with an empty keypad, until the device reports
            // otherwise.
            this.myHookStatus = false;
            this.myKeypadText = string.Empty;

            // Dynamic Control Points
            this.myIncomingCallNotification = new EPMsg(EndPointName, "NOTIFICATION", "INCOMING_CALL");
            this.myCallerIDNotification = new EPMsg(EndPointName, "NOTIFICATION", "CALLER_ID");
            this.myHookNotification = new EPMsg(EndPointName, "NOTIFICATION", "HOOK");
            this.myRingNotification = new EPMsg(EndPointName, "NOTIFICATION", "RING");
            this.myCallDurationNotification = new EPMsg(EndPointName, "NOTIFICATION", "CALL_DURATION");
            this.myAutoAnswerSettings = new EPMsg(EndPointName, "SETTINGS", "AUTO_ANSWER_RINGS");
            this.myLocalNumberSettings = new EPMsg(EndPointName, "SETTINGS", "LOCAL_NUMBER");
            this.myLastNumberDialedSettings = new EPMsg(EndPointName, "SETTINGS", "LAST_DIALED_DIGITS");
            this.myDTMFDigitPressed = new EPMsg(EndPointName, "KEY", "KEY_DIGIT_PRESSED");
            this.myDTMFDigitReleased = new EPMsg(EndPointName, "KEY", "KEY_DIGIT_RELEASED");
            this.myHookFlash = new EPMsg(EndPointName, "KEY", "KEY_HOOK_FLASH");
            this.myHook = new EPMsg(EndPointName, "KEY", "KEY_HOOK");
            this.myCallNumber = new EPMsg(EndPointName, "KEY", "KEY_CALL");
            this.myRedial = new EPMsg(EndPointName, "KEY", "KEY_REDIAL");
            this.myDigitsDialedInquire = new EPMsg(EndPointName, "INQUIRE", "DIGITS_DIALED_SINCE_OFF_HOOK");
            this.myCallerIDInquire = new EPMsg(EndPointName, "INQUIRE", "CALLER_ID");
            this.myDirectionInquire = new EPMsg(EndPointName, "INQUIRE", "DIRECTION");
            this.myOffHookDurationInquire = new EPMsg(EndPointName, "INQUIRE", "OFF_HOOK_DURATION");
            this.myHookInquire = new EPMsg(EndPointName, "INQUIRE", "HOOK");

            // Add EPMsgs to myControlPoints which will be used by lots of methods
            myControlPoints.Clear();
            myControlPoints.Add(myIncomingCallNotification);
            myControlPoints.Add(myCallerIDNotification);
            myControlPoints.Add(myHookNotification);
            myControlPoints.Add(myRingNotification);
            myControlPoints.Add(myCallDurationNotification);
            myControlPoints.Add(myAutoAnswerSettings);
            myControlPoints.Add(myLocalNumberSettings);
            myControlPoints.Add(myLastNumberDialedSettings);
            myControlPoints.Add(myDTMFDigitPressed);
            myControlPoints.Add(myDTMFDigitReleased);
            myControlPoints.Add(myHookFlash);
            myControlPoints.Add(myRedial);
            myControlPoints.Add(myHook);
            myControlPoints.Add(myCallNumber);
            myControlPoints.Add(myDigitsDialedInquire);
            myControlPoints.Add(myCallerIDInquire);
            myControlPoints.Add(myDirectionInquire);
            myControlPoints.Add(myOffHookDurationInquire);
            myControlPoints.Add(myHookInquire);

            // Called only after every template is in the list, so the component is complete when
            // it is handed to ComponentUtil.
            ComponentUtil.Register(this);
        }
        

        /// <summary>
        /// OnHook
        /// </summary>
        public void OnHook()
        {
            if (IsInitialized())
            {
                // Value is set on a new message built from the template, not on myHook itself. The
                // cached myHook value therefore stays as the device last reported it. "0" asks for
                // on hook and "1" for off hook.
                EPMsg msg = new EPMsg(myHook);
                msg.Value = "0";
                Enqueue(msg.BuildSetMsg(),true);
            }
        }

        /// <summary>
        /// OffHook
        /// </summary>
        public void OffHook()
        {
            if (IsInitialized())
            {
                EPMsg msg = new EPMsg(myHook);
                msg.Value = "1";
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        /// <summary>
        /// HookFlash
        /// </summary>
        public void HookFlash()
        {
            if (IsInitialized())
            {
                // The key message carries a fixed "0" value. The device acts on the key itself,
                // and the value carries no data.
                EPMsg msg = new EPMsg(myHookFlash);
                msg.Value = "0";
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        /// <summary>
        /// Redial
        /// </summary>
        public void Redial()
        {
            if (IsInitialized())
            {
                EPMsg msg = new EPMsg(myRedial);
                msg.Value = "0";
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        /// <summary>
        /// DialNumber
        /// </summary>
        public void DialNumber(string number)
        {
            if (IsInitialized())
            {
                // The anchored pattern needs one or more characters, all digits, '*' or '#'.
                // "*67#123" is sent, while "555-1234" and the empty string are dropped without any
                // message.
                if (Regex.IsMatch(number, @"^[\d*#]+$"))
                {
                    EPMsg msg = new EPMsg(myCallNumber);
                    msg.Value = number;
                    Enqueue(msg.BuildSetMsg(), true);
                }
            }
        }

        /// <summary>
        /// Dial
        /// </summary>
        public void Dial()
        {
            // Dial runs only while on hook. Off hook, digits have already gone out one by one as
            // DTMF in DigitPressed.
            if (IsInitialized() && !myHookStatus)
            {
                // An empty keypad fails the DialNumber pattern, so nothing is sent.
                DialNumber(myKeypadText);
                // The text is cleared even if DialNumber rejected it. OnKeypadTextChange is not
                // raised here, so a listener still holds the old text until the next keypad
                // update.
                myKeypadText = string.Empty;
            }
        }

        /// <summary>
        /// ClearKeypadText
        /// </summary>
        public void ClearKeypadText()
        {
            myKeypadText = string.Empty;
            UpdateKeypadTextChange();
        }

        /// <summary>
        /// BackSpaceKeypadText
        /// </summary>
        public void BackSpaceKeypadText()
        {
            // On "123" this leaves "12". On empty text nothing is removed, but the callback below
            // still fires.
            if (myKeypadText != null && myKeypadText.Length > 0)
                myKeypadText = myKeypadText.Substring(0, myKeypadText.Length - 1);
            UpdateKeypadTextChange();
        }

        /// <summary>
        /// DigitPressed
        /// </summary>
        public void DigitPressed(string Digit)
        {
            if (IsInitialized())
            {
                // The pattern alone would match any string containing a digit, '*' or '#', so the
                // length check limits input to one such character. "5" passes, but "55" and "a" do
                // not.
                if (Regex.IsMatch(Digit, @"[\d*#]") && Digit.Length == 1)
                {
                    // The digit is added to the keypad text whatever the hook state. Only off hook
                    // is it also sent as a DTMF press.
                    myKeypadText += Digit;
                    if (myHookStatus)
                    {
                        EPMsg msg = new EPMsg(myDTMFDigitPressed);
                        msg.Value = Digit;
                        Enqueue(msg.BuildSetMsg(), true);
                    }
                    UpdateKeypadTextChange();
                }
            }
        }

        /// <summary>
        /// DigitReleased
        /// </summary>
        public void DigitReleased(string Digit)
        {
            if (IsInitialized())
            {
                if (Regex.IsMatch(Digit, @"[\d*#]") && Digit.Length == 1)
                {
                    // A release has no keypad effect and is sent only while off hook, pairing it
                    // with the press sent in DigitPressed.
                    if (myHookStatus)
                    {
                        EPMsg msg = new EPMsg(myDTMFDigitReleased);
                        msg.Value = Digit;
                        Enqueue(msg.BuildSetMsg(), true);
                    }
                }
            }
        }

        /// <summary>
        /// AutoAnswer
        /// </summary>
        public void AutoAnswerRingCount(ushort ringCount)
        {
            if (IsInitialized())
            {
                // Only counts 0 through 3 are sent. A count of 4 is dropped without any message.
                if (ringCount >= 0 && ringCount <= 3)
                {
                    EPMsg msg = new EPMsg(myAutoAnswerSettings);
                    msg.Value = ringCount.ToString();
                    Enqueue(msg.BuildSetMsg(), true);
                }
            }
        }

        #endregion

        #region private methods
        
        private void Enqueue(ByteBuffer request)
        {
            if (listener != null) { listener.Enqueue(this, request); }
        }

        private void Enqueue(ByteBuffer request, bool Priority)
        {
            if (listener != null) { listener.Enqueue(this, request, Priority); }
        }

        private void Debug(string msg)
        {
            if (listener != null) { listener.Debug(msg); }
        }

        private void UpdateInitialized()
        {
            // Reports 1 when every SETTINGS and INQUIRE point is initialized, otherwise 0. It runs
            // after each changed value in ProcessSubscription.
            if (OnInitializeChange != null) { OnInitializeChange(IsInitialized() ? (ushort)1 : (ushort)0); }
        }

        /// <summary>
        /// The item is compared against each template in turn rather than with else-if. Any
        /// exception, such as ushort.Parse on an empty or non-numeric value, jumps to the empty
        /// catch and skips the remaining checks for that item.
        /// </summary>
        private void UpdateStatusFeedback(EPMsg item)
        {
            try
            {
                if (item.Equals(myIncomingCallNotification))
                {
                    // Only the exact value "1" gives 1. Empty, "0" or any other text gives 0.
                    if (OnIncomingCallChange != null) { OnIncomingCallChange(item.Value.Equals("1") ? (ushort)1 : (ushort)0); }
                }
                if (item.Equals(myRingNotification))
                {
                    if (OnIncomingRingChange != null) { OnIncomingRingChange(item.Value.Equals("1") ? (ushort)1 : (ushort)0); }
                }
                if (item.Equals(myCallerIDNotification))
                {
                    // The raw value is passed to CallerID unparsed here. The inquire branch below
                    // does the same for a queried caller ID.
                    if (OnCallerIDNotification != null) { OnCallerIDNotification(new CallerID(item.Value)); }
                }
                if (item.Equals(myHookNotification))
                {
                    // myHookStatus is true when the device reports "1", matching the "1" that
                    // OffHook sends.
                    this.myHookStatus = item.Value.Equals("1");
                    if (OnHookChange != null) { OnHookChange(myHookStatus ? (ushort)1 : (ushort)0); }
                    // Clearing these cached values lets the unchanged-value check in
                    // ProcessSubscription treat the next incoming-call or caller-ID answer as new.
                    // The recursive call then reports the incoming call as 0, since an empty value
                    // is not "1".
                    myIncomingCallNotification.Value = string.Empty;
                    myCallerIDInquire.Value = string.Empty;
                    UpdateStatusFeedback(myIncomingCallNotification);
                    // A hook change drops any partly typed number and announces the empty text.
                    this.ClearKeypadText();
                    // Re-queries every setting and inquiry so call duration, caller ID and dialed
                    // digits refresh for the new hook state. Nothing is sent if initialization is
                    // not complete.
                    Poll();
                }
                if (item.Equals(myCallDurationNotification))
                {
                    // Throws on empty text or values above 65535, which ends processing of this
                    // item silently.
                    if (OnCallDurationChange != null) { OnCallDurationChange(ushort.Parse(item.Value)); }
                }
                if (item.Equals(myAutoAnswerSettings))
                {
                    if (OnAutoAnswerChange != null) { OnAutoAnswerChange(ushort.Parse(item.Value)); }
                }
                if (item.Equals(myLocalNumberSettings))
                {
                    if (OnLocalNumberChange != null) { OnLocalNumberChange(item.Value); }
                }
                if (item.Equals(myLastNumberDialedSettings))
                {
                    if (OnLastNumberDialedChange != null) { OnLastNumberDialedChange(item.Value); }
                }
                
                if (item.Equals(myCallerIDInquire))
                {
                    if (OnCallerIDNotification != null) { OnCallerIDNotification(new CallerID(item.Value)); }
                }
                if (item.Equals(myOffHookDurationInquire))
                {
                    if (OnCallDurationChange != null) { OnCallDurationChange(ushort.Parse(item.Value)); }
                }
                if (item.Equals(myHookInquire))
                {
                    // Updates the shared hook state from a queried answer the same way as the
                    // notification. It does not clear the keypad or trigger a new poll.
                    this.myHookStatus = item.Value.Equals("1");
                    if (OnHookChange != null) { OnHookChange(myHookStatus ? (ushort)1 : (ushort)0); }
                }
                                                                
            }
            catch { }
        }

        /// <summary>
        /// Raised by clear, backspace and accepted digits, always with the full current keypad
        /// text.
        /// </summary>
        private void UpdateKeypadTextChange()
        {
            if (OnKeypadTextChange != null) { OnKeypadTextChange(myKeypadText); }
        }

        #endregion

        #region interfaces (public override)
        
        /// <summary>
        /// registers this component listener.
        /// </summary>
        public override void RegisterComponentListener(IComponentListener requester)
        {
            // A later call replaces the earlier listener. Only one listener is kept.
            listener = requester;
        }

        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        //
        // Parameters:
        //   msg:
        //     response message.
        public override void ProcessSubscription(ResponseMsg msg)
        {
            if (msg is EPResponseMsg)
            {
                EPResponseMsg epMsg = (EPResponseMsg)msg;
                // Every point whose block is SETTINGS, INQUIRE or NOTIFICATION is checked, so KEY
                // templates never take values from the device.
                foreach (EPMsg point in myControlPoints)
                {
                    if (point.BlockNumber.Equals("SETTINGS") || point.BlockNumber.Equals("INQUIRE") || point.BlockNumber.Equals("NOTIFICATION"))
                    {
                        // Callbacks fire only on change. A repeated identical value is ignored,
                        // which is why the hook handler blanks cached values it wants reported
                        // again.
                        if (epMsg.Equals(point) && !epMsg.Message.Value.Equals(point.Value))
                        {
                            // Stored before UpdateStatusFeedback runs, because the feedback
                            // methods read the value from the point itself.
                            point.Value = epMsg.Message.Value;
                            UpdateStatusFeedback(point);
                            UpdateInitialized();
                        }
                    }
                }

            }
        }

        //
        // Summary:
        //     polls device for every status
        public override void Poll()
        {
            // Skipped until every setting and inquiry has answered once. GetInitialized sends the
            // first round of queries without this check.
            if (IsInitialized())
            {
                foreach (EPMsg point in myControlPoints)
                {
                    if (point.BlockNumber.Equals("SETTINGS") || point.BlockNumber.Equals("INQUIRE"))
                        Enqueue(point.BuildQueryMsg(), false);
                }
            }
        }


        //
        // Summary:
        //     Reinitializes the command processor creating new string commands
        public override void Reinitialize()
        {
            // Calls Reinitialize on each point in the list. Before Configure the list is empty, so
            // nothing happens.
            foreach (EPMsg point in myControlPoints)
            {
                point.Reinitialize();
            }
        }

        //
        // Summary:
        //     Refresh all status values.
        public override void Refresh()
        {
            foreach (EPMsg item in myControlPoints)
            {
                // Only cached setting and inquiry values are replayed to the callbacks.
                // Notifications are not replayed, so incoming call, ring and hook notification
                // callbacks wait for new device messages.
                if (item.BlockNumber.Equals("SETTINGS") || item.BlockNumber.Equals("INQUIRE"))
                    UpdateStatusFeedback(item);
            }
        }

        //
        // Summary:
        //     Disposes all resource used by this object
        public override void Dispose(){}

        //
        // Summary:
        //     Gets all initial values.
        public override void GetInitialized()
        {
            foreach (EPMsg point in myControlPoints)
            {
                // Queries the same points as Poll but unconditionally, so the device can supply
                // the first values that IsInitialized waits for.
                if (point.BlockNumber.Equals("SETTINGS") || point.BlockNumber.Equals("INQUIRE"))
                    Enqueue(point.BuildQueryMsg(), false);
            }
        }

        //
        // Summary:
        //     return all endpoint are initialized or not.
        //
        // Returns:
        //     return all endpoint are initialized or not.
        public override bool IsInitialized()
        {
            foreach (EPMsg point in myControlPoints)
            {
                // Notification and key points never block initialization. Only SETTINGS and
                // INQUIRE points are checked.
                if (point.BlockNumber.Equals("SETTINGS") || point.BlockNumber.Equals("INQUIRE"))
                    if (!point.IsInitialized()) return false;
            }
            return true;
        }
                
        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
        {
        }

        //
        // Summary:
        //     check if the device Msg is good.
        //
        // Parameters:
        //   Msg:
        //     Msg that coming back from the device.
        //
        // Returns:
        //     true if this is good. otherwise false.
        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            if (Msg is EPResponseMsg)
            {
                EPResponseMsg epMsg = (EPResponseMsg)Msg;
                // A message matching any point in the list counts as good, including KEY points,
                // which ProcessSubscription ignores.
                foreach (EPMsg item in myControlPoints)
                {
                    if (epMsg.Equals(item)) return true;
                }
            }
            return false;
        }

        #endregion

    }

}
