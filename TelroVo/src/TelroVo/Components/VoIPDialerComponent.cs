/*
 * Drives a VoIP endpoint on the device: key methods send EP set messages built from per-endpoint
 * points, and replies come back through ProcessSubscription into a shared status and error list
 * that the callbacks report. Configure must run first, since it builds every point and the lists
 * that IsGoodResponse, Reinitialize and GetInitialized walk, and a listener must be registered for
 * any message to leave. The component counts as initialized once each inquire point has received a
 * reply; until then most key methods send nothing and status changes are not reported.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CCI_Library;
using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    /// <summary>
    /// VoIP dialer component: keys to the VoIP endpoint, its replies and notifications to a <see cref="VoIPStatus"/>.
    /// </summary>
    public class VoIPDialerComponent : Component
    {
        /// <summary>
        /// Set by RegisterComponentListener; while it is null, Enqueue drops every request.
        /// </summary>
        private IComponentListener listener;

        #region public properties

        //
        // Summary:
        //     Bool (as int) change Event
        public IntegerCallback OnInitializeChange { get; set; }

        //
        // Summary:
        //     KeyPad Text
        public StringCallback OnKeypadTextChange { get; set; }

        //
        // Summary:
        //     Line states, indications, call forward and DND
        public VoIPStatusCallback OnVoIPStatusChange { get; set; }

        //
        // Summary:
        //     Error texts
        public VoIPErrorCallback OnVoIPErrorChange { get; set; }

        #endregion

        #region private fields

        /// <summary>
        /// Digits typed through DigitPressed are kept here whether or not a call is up; Dial sends
        /// this text and then clears it.
        /// </summary>
        private string myKeypadText = string.Empty;
        /// <summary>
        /// Filled from inquire replies and from state change and indication notifications;
        /// HasActiveCall and SendLine read its line states.
        /// </summary>
        private VoIPStatus myStatus = new VoIPStatus();
        private VoIPError myErrors = new VoIPError();

        // EPMsg controlPoints
        private EPMsg myKeyCall = new EPMsg();
        /// <summary>
        /// Each of these points is replaced in Configure; the empty instances only keep the fields
        /// non-null before then.
        /// </summary>
        private EPMsg myKeyDigitPressed = new EPMsg();
        private EPMsg myKeyDigitReleased = new EPMsg();
        private EPMsg myKeyHook = new EPMsg();
        private EPMsg myKeyRedial = new EPMsg();
        private EPMsg myKeyLine = new EPMsg();
        private EPMsg myKeyConference = new EPMsg();
        private EPMsg myKeyReject = new EPMsg();
        private EPMsg myKeyHold = new EPMsg();
        private EPMsg myKeyTransfer = new EPMsg();
        private EPMsg myKeyBlindTransfer = new EPMsg();
        private EPMsg myKeyCallForward = new EPMsg();
        private EPMsg myKeyDND = new EPMsg();
        private EPMsg myKeyMute = new EPMsg();
        private EPMsg myActivePartiesInquire = new EPMsg();
        private EPMsg myDNDStatusInquire = new EPMsg();
        private EPMsg myCFWStatusInquire = new EPMsg();
        private EPMsg myStateChangeNotification = new EPMsg();
        private EPMsg myIndicationNotification = new EPMsg();
        private EPMsg myErrorNotification = new EPMsg();
        /// <summary>
        /// Holds every point whose replies this component accepts: keys, notifications and,
        /// appended last, the inquire points. Reinitialize clears all of them.
        /// </summary>
        private List<EPMsg> myControlPoints = new List<EPMsg>();
        /// <summary>
        /// The three points that decide initialization and that GetInitialized queries.
        /// </summary>
        private List<EPMsg> myInquirePoints = new List<EPMsg>();

        #endregion

        #region interfaces (public)

        /// <summary>
        /// Configures the endpoint
        /// </summary>
        public void Configure(ushort CommandProcessorID, string ChannelName)
        {
            this.CommandProcessorID = CommandProcessorID;
            // Points address the endpoint's _Rx channel. The suffix is added unless it is already
            // present in any case, so Phone becomes Phone_Rx and phone_RX stays as it is.
            if (!ChannelName.EndsWith("_Rx", StringComparison.CurrentCultureIgnoreCase)) { ChannelName += "_Rx"; }

            myKeyCall = new EPMsg(ChannelName, "KEY", "KEY_CALL");
            myKeyDigitPressed = new EPMsg(ChannelName, "KEY", "KEY_DIGIT_PRESSED");
            myKeyDigitReleased = new EPMsg(ChannelName, "KEY", "KEY_DIGIT_RELEASED");
            myKeyHook = new EPMsg(ChannelName, "KEY", "KEY_HOOK");
            myKeyRedial = new EPMsg(ChannelName, "KEY", "KEY_REDIAL");
            myKeyLine = new EPMsg(ChannelName, "KEY", "KEY_LINE");
            myKeyConference = new EPMsg(ChannelName, "KEY", "KEY_CONFERENCE");
            myKeyReject = new EPMsg(ChannelName, "KEY", "KEY_REJECT");
            myKeyHold = new EPMsg(ChannelName, "KEY", "KEY_HOLD");
            myKeyTransfer = new EPMsg(ChannelName, "KEY", "KEY_TRANSFER");
            myKeyBlindTransfer = new EPMsg(ChannelName, "KEY", "KEY_BLIND_TRANSFER");
            myKeyCallForward = new EPMsg(ChannelName, "KEY", "KEY_CFW");
            myKeyDND = new EPMsg(ChannelName, "KEY", "KEY_DND");
            myKeyMute = new EPMsg(ChannelName, "KEY", "KEY_MUTE");
            myActivePartiesInquire = new EPMsg(ChannelName, "INQUIRE", "ACTIVE_PARTIES");
            myDNDStatusInquire = new EPMsg(ChannelName, "INQUIRE", "DND_STATUS");
            myCFWStatusInquire = new EPMsg(ChannelName, "INQUIRE", "CFW_STATUS");
            myStateChangeNotification = new EPMsg(ChannelName, "NOTIFICATION", "STATE_CHANGE");
            myIndicationNotification = new EPMsg(ChannelName, "NOTIFICATION", "INDICATION");
            myErrorNotification = new EPMsg(ChannelName, "NOTIFICATION", "ERROR");

            // The lists are built after the points so they hold the new instances; calling
            // Configure again replaces every point and drops any values already received.
            myInquirePoints = new List<EPMsg> { myActivePartiesInquire, myDNDStatusInquire, myCFWStatusInquire };
            myControlPoints = new List<EPMsg> { myKeyCall, myKeyDigitPressed, myKeyDigitReleased, myKeyHook, myKeyRedial,
                myKeyLine, myKeyConference, myKeyReject, myKeyHold, myKeyTransfer, myKeyBlindTransfer, myKeyCallForward,
                myKeyDND, myKeyMute, myStateChangeNotification, myIndicationNotification, myErrorNotification };
            myControlPoints.AddRange(myInquirePoints);

            ComponentUtil.Register(this);
        }

        /// <summary>
        /// DigitPressed: to the keypad text, and as DTMF while a call is up
        /// </summary>
        public void DigitPressed(string Digit)
        {
            // Accepts exactly one digit, * or #: "5" passes, while "55" or "+" is rejected. The
            // digit always joins the keypad text but goes to the device as DTMF only while a line
            // is active.
            if (IsInitialized() && Regex.IsMatch(Digit, @"^[\d*#]$"))
            {
                myKeypadText += Digit;
                if (HasActiveCall())
                    Send(myKeyDigitPressed, Digit);
                UpdateKeypadTextChange();
            }
        }

        /// <summary>
        /// DigitReleased: as DTMF while a call is up
        /// </summary>
        public void DigitReleased(string Digit)
        {
            if (IsInitialized() && Regex.IsMatch(Digit, @"^[\d*#]$") && HasActiveCall())
                Send(myKeyDigitReleased, Digit);
        }

        /// <summary>
        /// BackSpaceKeypadText
        /// </summary>
        public void BackSpaceKeypadText()
        {
            // Works even before initialization; on empty text nothing is removed, but the callback
            // still fires.
            if (myKeypadText.Length > 0)
                myKeypadText = myKeypadText.Substring(0, myKeypadText.Length - 1);
            UpdateKeypadTextChange();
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
        /// Dial the keypad text while no call is up
        /// </summary>
        public void Dial()
        {
            // Runs only with no call up. The keypad text is cleared even when DialNumber rejects
            // it, for example when it is empty.
            if (IsInitialized() && !HasActiveCall())
            {
                DialNumber(myKeypadText);
                ClearKeypadText();
            }
        }

        /// <summary>
        /// DialNumber
        /// </summary>
        public void DialNumber(string Number)
        {
            // Needs at least one character, all digits, * or #, so "+4420" or a number with spaces
            // sends nothing.
            if (IsInitialized() && Regex.IsMatch(Number, @"^[\d*#]+$"))
                Send(myKeyCall, Number);
        }

        /// <summary>
        /// Keys with no argument of their own send "0", since an empty value would make BuildSetMsg
        /// build a query instead.
        /// </summary>
        public void Redial() { Send(myKeyRedial, "0"); }

        /// <summary>
        /// Hook values are 0 for on hook, 1 for off hook and 2 for toggle; MuteOff, MuteOn and
        /// MuteToggle use the same 0, 1, 2 scheme.
        /// </summary>
        public void OnHook() { Send(myKeyHook, "0"); }

        public void OffHook() { Send(myKeyHook, "1"); }

        public void HookToggle() { Send(myKeyHook, "2"); }

        /// <summary>
        /// SelectLine 1-5
        /// </summary>
        public void SelectLine(ushort Line) { SendLine(myKeyLine, Line); }

        /// <summary>
        /// Conference line 1-5
        /// </summary>
        public void Conference(ushort Line) { SendLine(myKeyConference, Line); }

        /// <summary>
        /// Reject line 1-5
        /// </summary>
        public void Reject(ushort Line) { SendLine(myKeyReject, Line); }

        public void Hold() { Send(myKeyHold, "0"); }

        public void Transfer() { Send(myKeyTransfer, "0"); }

        public void BlindTransfer() { Send(myKeyBlindTransfer, "0"); }

        /// <summary>
        /// Call forward and DND modes go out as the numeric value of the enum member, not its name.
        /// </summary>
        public void CallForwardDisable() { Send(myKeyCallForward, ((ushort)CallForwardWaitingStatus.DISABLED).ToString()); }

        public void CallForwardEnable() { Send(myKeyCallForward, ((ushort)CallForwardWaitingStatus.UNCONDITIONAL).ToString()); }

        public void CallForwardBusy() { Send(myKeyCallForward, ((ushort)CallForwardWaitingStatus.BUSY).ToString()); }

        public void CallForwardNoAnswer() { Send(myKeyCallForward, ((ushort)CallForwardWaitingStatus.NO_REPLY).ToString()); }

        public void DNDDisable() { Send(myKeyDND, ((ushort)DND_Status.DND_NOT_SET).ToString()); }

        public void DNDCallMute() { Send(myKeyDND, ((ushort)DND_Status.DND_CALL_MUTE).ToString()); }

        public void DNDCallReject() { Send(myKeyDND, ((ushort)DND_Status.DND_CALL_REJECT).ToString()); }

        public void MuteOff() { Send(myKeyMute, "0"); }

        public void MuteOn() { Send(myKeyMute, "1"); }

        public void MuteToggle() { Send(myKeyMute, "2"); }

        /// <summary>
        /// ClearErrors: empties the error texts
        /// </summary>
        public void ClearErrors()
        {
            myErrors.Clear();
            UpdateErrorChange();
        }

        #endregion

        #region private methods

        private void Send(EPMsg Point, string Value)
        {
            // Every key goes through here, so nothing is sent before all inquire points have
            // replied.
            if (IsInitialized())
            {
                // The configured point is copied so that setting the value leaves the shared
                // point's own Value untouched.
                EPMsg msg = new EPMsg(Point);
                msg.Value = Value;
                // Keys are queued with priority set, while the inquiry queries in GetInitialized
                // are not.
                Enqueue(msg.BuildSetMsg(), true);
            }
        }

        private void SendLine(EPMsg Point, ushort Line)
        {
            // The line must lie between 1 and the number of known line states, not a fixed 5. With
            // five states, 0 and 6 are dropped; with no states, every line is dropped.
            if (Line >= 1 && Line <= myStatus.LineStatus.Length)
                Send(Point, Line.ToString());
        }

        /// <summary>
        /// A line is active or in a conference.
        /// </summary>
        private bool HasActiveCall()
        {
            // Any line in ACTIVE or CONFERENCE_ACTIVE counts; with no line states this returns
            // false.
            foreach (VoipLineState line in myStatus.LineStatus)
            {
                if (line.LineStatus == (ushort)StateChangeTypes.ACTIVE || line.LineStatus == (ushort)StateChangeTypes.CONFERENCE_ACTIVE)
                    return true;
            }
            return false;
        }

        private void Enqueue(ByteBuffer request, bool Priority)
        {
            if (listener != null) { listener.Enqueue(this, request, Priority); }
        }

        private void UpdateInitialized()
        {
            if (OnInitializeChange != null) { OnInitializeChange(IsInitialized().ToCrestronBool()); }
        }

        private void UpdateKeypadTextChange()
        {
            if (OnKeypadTextChange != null) { OnKeypadTextChange(myKeypadText); }
        }

        private void UpdateStatusChange()
        {
            if (OnVoIPStatusChange != null) { OnVoIPStatusChange(myStatus); }
        }

        private void UpdateErrorChange()
        {
            if (OnVoIPErrorChange != null) { OnVoIPErrorChange(myErrors); }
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
            if (msg is EPResponseMsg)
            {
                EPResponseMsg epMsg = (EPResponseMsg)msg;
                // Error notifications are recorded even before initialization, and handling stops
                // here without touching the status.
                if (epMsg.Equals(myErrorNotification))
                {
                    myErrors.Add(epMsg.Message.Value);
                    UpdateErrorChange();
                    return;
                }
                EPMsg inquire = myInquirePoints.Find(point => epMsg.Equals(point));
                // Apart from inquiry results, only state change and indication notifications
                // update the status; key echoes that IsGoodResponse accepted end here.
                if (inquire == null && !epMsg.Equals(myStateChangeNotification) && !epMsg.Equals(myIndicationNotification))
                    return;
                try
                {
                    // UpdateStatus tells whether anything changed, and the change is reported only
                    // once initialized, so status from early notifications is held back until all
                    // inquiries have answered. An exception from it is discarded, so the inquire
                    // point below still gets its value.
                    if (myStatus.UpdateStatus(epMsg.Message) && IsInitialized())
                        UpdateStatusChange();
                }
                catch { }
                // Only the first reply sets the inquire point; later results from Poll update the
                // status above but leave the stored value alone. An empty reply value still
                // counts, since only null means unset.
                if (inquire != null && !inquire.IsInitialized())
                {
                    inquire.Value = epMsg.Message.Value;
                    // Fires for each newly set point, so replies to the three inquiries in turn
                    // report false, false, then true.
                    UpdateInitialized();
                }
            }
        }

        //
        // Summary:
        //     polls device for every status
        public override void Poll()
        {
            // Re-queries the inquire points only once initialized. Before that, Poll sends
            // nothing, so the first queries must come from a direct GetInitialized call.
            if (IsInitialized())
                GetInitialized();
        }

        //
        // Summary:
        //     Reinitializes the points and clears the status
        public override void Reinitialize()
        {
            // Clearing the inquire points makes IsInitialized false until they answer again; the
            // keypad text and errors are kept, and no callback fires.
            foreach (EPMsg point in myControlPoints)
                point.Reinitialize();
            myStatus.ClearStatus();
        }

        //
        // Summary:
        //     Refresh all status values.
        public override void Refresh()
        {
            // Only status and errors are pushed again; the keypad text and the initialized flag
            // are not resent.
            UpdateStatusChange();
            UpdateErrorChange();
        }

        //
        // Summary:
        //     Disposes all resource used by this object
        public override void Dispose() { }

        //
        // Summary:
        //     Gets all initial values.
        public override void GetInitialized()
        {
            // Queues one query per inquire point without priority; their INQUIRE_RESULT replies
            // complete initialization in ProcessSubscription.
            foreach (EPMsg point in myInquirePoints)
                Enqueue(point.BuildQueryMsg(), false);
        }

        public override bool IsInitialized()
        {
            // True only when each inquire point holds a non-null value.
            return myInquirePoints.TrueForAll(point => point.IsInitialized());
        }

        //
        // Summary:
        //     DO NOT CALL THIS METHOD, IT IS CALLED BY FRAMEWORK ONLY
        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
        {
        }

        //
        // Summary:
        //     check if the device Msg is one of this endpoint's points.
        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            if (Msg is EPResponseMsg)
            {
                EPResponseMsg epMsg = (EPResponseMsg)Msg;
                // Accepts a reply that matches any configured point, including key echoes that
                // ProcessSubscription later ignores.
                return myControlPoints.Exists(point => epMsg.Equals(point));
            }
            return false;
        }

        #endregion
    }
}
