/*
 * Drives a Skype for Business endpoint through a command processor. Public methods turn UI actions
 * into KEY set messages, and ProcessSubscription parses INQUIRE_RESULT and NOTIFICATION messages
 * into local state: registration, groups and their members, sessions and the active session ID.
 * Configure must run first, because it builds every EPMsg for the endpoint name, fills
 * myControlPoints (which IsGoodResponse uses to claim incoming messages) and registers the
 * component. Nothing is sent until RegisterComponentListener has supplied a listener. The contact
 * browser is a small state machine in myCurrentList and myCurrentListSelectedItem, and changes
 * reach the UI through one-shot timers that collapse bursts of messages into one callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CCI_Library;

using Crestron.SimplSharp;
using Crestron.SimplSharp.Net;

using TelroVo.LornedexPro2_Support;

namespace TelroVo.Components
{
    public class SkypeComponent : TelroVo.Component
    {
        #region Private Vars
        /// <summary>
        /// Set by RegisterComponentListener. While it is null, every Enqueue and Debug call is
        /// dropped without error, so commands and queries made before registration are lost.
        /// </summary>
        private IComponentListener listener;
        /// <summary>
        /// Latest parsed REG_STATUS reply. IsRegistered reads its State, and nearly every command
        /// method does nothing unless that state is REGISTERED.
        /// </summary>
        private S4BRegistrationStatus myRegistrationStatus = null;
        /// <summary>
        /// Digits typed so far. KeypadDial sends the text as the number to call and then clears it,
        /// and each change is pushed out through OnKeypadTextChange.
        /// </summary>
        private string myKeypadText = string.Empty;
        /// <summary>
        /// Starts null, so the first SetFilterSearchText call counts as a change even when its
        /// argument is an empty string. PerformSearch sends this text as the contact search term.
        /// </summary>
        private string myFilterSearchText = null;
        /// <summary>
        /// Raw value of the last ACTIVE_SESSION_ID reply or ACTIVE_SESSION notification. The string
        /// "-1" is treated as no active session. An empty string means the value has not arrived
        /// yet, and IsInitialized stays false while it is empty.
        /// </summary>
        private string myCurrentActiveSessionID = null;
        /// <summary>
        /// Null until the first CURRENT_SESSIONS reply. The session info, call state, created,
        /// updated and ended handlers all skip their work while it is null, so that reply must come
        /// first.
        /// </summary>
        private List<S4BSession> mySessions = null;
        /// <summary>
        /// Groups with their members, built from GROUPS and GROUP_MEMBERS replies. Contact search
        /// results are kept here as an extra group with ID "-1", which the add, remove and delete
        /// paths skip. The shown group list is built in this same order, so a list index maps
        /// straight onto this list.
        /// </summary>
        private List<S4BGroup> myGroups = null;
        /// <summary>
        /// One-shot debounce timer. When it expires it calls ResetList. The field is null whenever
        /// no countdown is pending.
        /// </summary>
        private CTimer myContactListRefreshTimer = null;
        /// <summary>
        /// Collects the members of a multi-part contact search reply until the last item arrives,
        /// then it is inserted at the front of myGroups.
        /// </summary>
        private S4BGroup myRecentSearches = null;
        /// <summary>
        /// The list currently shown to the user. Its Type and Function decide which branch
        /// SelectListItem takes for a picked index.
        /// </summary>
        private S4BContactListResponse myCurrentList = new S4BContactListResponse();
        /// <summary>
        /// The group or contact the user picked. Tag holds the S4BGroup or S4BGroupMember object
        /// itself, and the dial, add, remove, delete and create-session methods read from it.
        /// </summary>
        private S4BSelectedItem myCurrentListSelectedItem = new S4BSelectedItem();
        /// <summary>
        /// One-shot debounce timer. When it expires it publishes the whole session list and the
        /// active session info.
        /// </summary>
        private CTimer mySessionListRefreshTimer = null;

        /// <summary>
        /// Host callbacks. Each Update helper checks its callback for null first, so any of these
        /// may be left unset.
        /// </summary>
        public IntegerCallback OnInitializeChange { get; set; }
        public StringCallback OnKeypadTextChange { get; set; }
        public StringCallback OnFilterSearchTextChange { get; set; }

        public S4BContactListResponseHandler OnContactListUpdate { get; set; }
        public S4BSelectedItemChangeHandler OnSelectedItemChange { get; set; }
        public S4BSessionListResponseHandler OnSessionListUpdate { get; set; }
        public S4BActiveSessionInfoHandler OnActiveSessionInfoUpdate { get; set; }
        public StringCallback OnErrorNotification { get; set; }
        public S4BRegistrationStatusHandler OnRegistrationStatusChange { get; set; }

        #region EPMsg's
        /// <summary>
        /// These default instances keep the fields non-null before Configure replaces each one with
        /// a message bound to the endpoint.
        /// </summary>
        private EPMsg myKeyCallCommand = new EPMsg();
        private EPMsg myKeyDigitPressedCommand = new EPMsg();
        private EPMsg myKeyDigitReleasedCommand = new EPMsg();
        private EPMsg myKeyHookCommand = new EPMsg();
        private EPMsg myKeyHoldCommand = new EPMsg();
        private EPMsg myKeyResumeCommand = new EPMsg();
        private EPMsg myKeyAddParticipantCommand = new EPMsg();
        private EPMsg myKeyRejectCommand = new EPMsg();
        private EPMsg myKeyCreateGroupCommand = new EPMsg();
        private EPMsg myKeyDeleteGroupCommand = new EPMsg();
        private EPMsg myKeyAddToGroupCommand = new EPMsg();
        private EPMsg myKeyRemoveFromGroupCommand = new EPMsg();
        private EPMsg myKeyRemoveFromAllGroupsCommand = new EPMsg();

        private EPMsg myKeySetRingToneCommand = new EPMsg();
        private EPMsg myKeyPlayRingToneCommand = new EPMsg();
        private EPMsg myKeyAutoAnswerCommand = new EPMsg();

        private EPMsg myKeySetActiveSessionCommand = new EPMsg();
        private EPMsg myKeyCreateSessionCommand = new EPMsg();
        private EPMsg myKeyAcceptSessionCommand = new EPMsg();
        private EPMsg myKeyLeaveSessionCommand = new EPMsg();
        private EPMsg myKeyAddAudioToSessionCommand = new EPMsg();
        private EPMsg myKeyJoinMeetingCommand = new EPMsg();
        private EPMsg myKeyJoinConferenceCommand = new EPMsg();
        private EPMsg myKeyMeetNowCommand = new EPMsg();

        /// <summary>
        /// Query templates. They are sent with BuildQueryMsg, or with BuildSetMsg when a parameter
        /// such as a session or group ID goes in Value.
        /// </summary>
        private EPMsg myContactSearchInquire = new EPMsg();
        private EPMsg myGroupsInquire = new EPMsg();
        private EPMsg myGroupsMembersInquire = new EPMsg();
        private EPMsg myRegStatusInquire = new EPMsg();

        private EPMsg myActiveRingToneInquire = new EPMsg();
        private EPMsg myAutoAnswerModeInquire = new EPMsg();

        private EPMsg myCurrentSessionsInquire = new EPMsg();
        private EPMsg mySessionCallStateInquire = new EPMsg();
        private EPMsg myContactDisplayNameInquire = new EPMsg();
        private EPMsg myContactPhoneNumberListInquire = new EPMsg();
        private EPMsg myActiveSessionIDInquire = new EPMsg();
        private EPMsg myMeetUrlInquire = new EPMsg();
        private EPMsg mySessionParticipantsInquire = new EPMsg();
        private EPMsg mySessionInfoInquire = new EPMsg();
        private EPMsg mySessionRegStatusInquire = new EPMsg();

        /// <summary>
        /// Reply templates. ProcessSubscription compares incoming EPResponseMsg objects against
        /// them with Equals, and this class does not send them.
        /// </summary>
        private EPMsg myContactSearchInquireResult = new EPMsg();
        private EPMsg myGroupsInquireResult = new EPMsg();
        private EPMsg myGroupsMembersInquireResult = new EPMsg();
        private EPMsg myRegStatusInquireResult = new EPMsg();

        private EPMsg myActiveRingToneInquireResult = new EPMsg();
        private EPMsg myAutoAnswerModeInquireResult = new EPMsg();

        private EPMsg myCurrentSessionsInquireResult = new EPMsg();
        private EPMsg mySessionCallStateInquireResult = new EPMsg();
        private EPMsg myContactDisplayNameInquireResult = new EPMsg();
        private EPMsg myContactPhoneNumberListInquireResult = new EPMsg();
        private EPMsg myActiveSessionIDInquireResult = new EPMsg();
        private EPMsg myMeetUrlInquireResult = new EPMsg();
        private EPMsg mySessionParticipantsInquireResult = new EPMsg();
        private EPMsg mySessionInfoInquireResult = new EPMsg();
        private EPMsg mySessionRegStatusInquireResult = new EPMsg();

        /// <summary>
        /// Unsolicited events from the endpoint, matched with Equals in the same way as the reply
        /// templates.
        /// </summary>
        private EPMsg myRegSucceedNotification = new EPMsg();
        private EPMsg myRegFailedNotification = new EPMsg();
        private EPMsg myGroupCreatedNotification = new EPMsg();
        private EPMsg myContactAddedToGroupNotification = new EPMsg();
        private EPMsg myContactRemovedFromGroupNotification = new EPMsg();
        private EPMsg myGroupRemovedNotification = new EPMsg();
        private EPMsg mySessionCreatedNotification = new EPMsg();
        private EPMsg myParticipantAddedToSessionNotification = new EPMsg();
        private EPMsg myParticipantRemovedFromSessionNotification = new EPMsg();
        private EPMsg mySessionCallStateChangeNotification = new EPMsg();
        private EPMsg myActiveSessionNotification = new EPMsg();
        private EPMsg mySessionEndedNotification = new EPMsg();
        private EPMsg myErrorNotification = new EPMsg();
        private EPMsg myContactRemovedFromAllGroupsNotification = new EPMsg();
        private EPMsg mySessionUpdatedNotification = new EPMsg();
        private EPMsg myIWasRemovedFromSessionNotification = new EPMsg();
        private EPMsg mySFBReadyNotification = new EPMsg();
        private EPMsg myInviteJoinAudioNotification = new EPMsg();
        private EPMsg mySFBInitializingNotification = new EPMsg();
        private EPMsg mySFBResettingNotification = new EPMsg();
        private EPMsg mySFBShuttingDownNotification = new EPMsg();

        /// <summary>
        /// The set of messages that IsGoodResponse claims and Reinitialize resets. Configure fills
        /// it.
        /// </summary>
        private List<EPMsg> myControlPoints = new List<EPMsg>();
        #endregion

        #endregion

        #region Public Methods
        public SkypeComponent()
            :
            base()
        {
        }

        /// <summary>
        /// Must be called before anything else. It binds each template to EndPointName with its
        /// category (KEY, INQUIRE, INQUIRE_RESULT or NOTIFICATION) and its name, and later copies
        /// made with new EPMsg(template) start from that address. CommandProcessorID is stored on
        /// the base Component.
        /// </summary>
        public void Configure(ushort CommandProcessorID, string EndPointName)
        {
            this.CommandProcessorID = CommandProcessorID;

            myKeyCallCommand = new EPMsg(EndPointName, "KEY", "KEY_CALL");
            myKeyDigitPressedCommand = new EPMsg(EndPointName, "KEY", "KEY_DIGIT_PRESSED");
            myKeyDigitReleasedCommand = new EPMsg(EndPointName, "KEY", "KEY_DIGIT_RELEASED");
            myKeyHookCommand = new EPMsg(EndPointName, "KEY", "KEY_HOOK");
            myKeyHoldCommand = new EPMsg(EndPointName, "KEY", "KEY_HOLD");
            myKeyResumeCommand = new EPMsg(EndPointName, "KEY", "KEY_RESUME");
            myKeyAddParticipantCommand = new EPMsg(EndPointName, "KEY", "KEY_ADD_PARTICIPANT_TO_SESSION");
            myKeyRejectCommand = new EPMsg(EndPointName, "KEY", "KEY_REJECT");
            myKeyCreateGroupCommand = new EPMsg(EndPointName, "KEY", "KEY_CREATE_GROUP");
            myKeyDeleteGroupCommand = new EPMsg(EndPointName, "KEY", "KEY_DELETE_GROUP");
            myKeyAddToGroupCommand = new EPMsg(EndPointName, "KEY", "KEY_ADD_TO_GROUP");
            myKeyRemoveFromGroupCommand = new EPMsg(EndPointName, "KEY", "KEY_REMOVE_FROM_GROUP");
            myKeyRemoveFromAllGroupsCommand = new EPMsg(EndPointName, "KEY", "KEY_REMOVE_FROM_ALL_GROUPS");

            myKeySetRingToneCommand = new EPMsg(EndPointName, "KEY", "KEY_SET_RINGTONE");
            myKeyPlayRingToneCommand = new EPMsg(EndPointName, "KEY", "KEY_PLAY_RINGTONE");
            myKeyAutoAnswerCommand = new EPMsg(EndPointName, "KEY", "KEY_AUTO_ANSWER");

            myKeySetActiveSessionCommand = new EPMsg(EndPointName, "KEY", "KEY_SET_ACTIVE_SESSION");
            myKeyCreateSessionCommand = new EPMsg(EndPointName, "KEY", "KEY_CREATE_SESSION");
            myKeyAcceptSessionCommand = new EPMsg(EndPointName, "KEY", "KEY_ACCEPT");
            myKeyLeaveSessionCommand = new EPMsg(EndPointName, "KEY", "KEY_LEAVE_SESSION");
            myKeyAddAudioToSessionCommand = new EPMsg(EndPointName, "KEY", "KEY_ADD_AUDIO_TO_SESSION");
            myKeyJoinMeetingCommand = new EPMsg(EndPointName, "KEY", "KEY_JOIN_MEETING");
            myKeyJoinConferenceCommand = new EPMsg(EndPointName, "KEY", "KEY_JOIN_CONFERENCE");
            myKeyMeetNowCommand = new EPMsg(EndPointName, "KEY", "KEY_MEET_NOW");

            myContactSearchInquire = new EPMsg(EndPointName, "INQUIRE", "CONTACT_SEARCH");
            myGroupsInquire = new EPMsg(EndPointName, "INQUIRE", "GROUPS");
            myGroupsMembersInquire = new EPMsg(EndPointName, "INQUIRE", "GROUP_MEMBERS");
            myRegStatusInquire = new EPMsg(EndPointName, "INQUIRE", "REG_STATUS");

            myActiveRingToneInquire = new EPMsg(EndPointName, "INQUIRE", "ACTIVE_RINGTONE");
            myAutoAnswerModeInquire = new EPMsg(EndPointName, "INQUIRE", "AUTO_ANSWER_MODE");

            myCurrentSessionsInquire = new EPMsg(EndPointName, "INQUIRE", "CURRENT_SESSIONS");
            mySessionCallStateInquire = new EPMsg(EndPointName, "INQUIRE", "SESSION_CALL_STATE");
            myContactDisplayNameInquire = new EPMsg(EndPointName, "INQUIRE", "CONTACT_DISPLAY_NAME");
            myContactPhoneNumberListInquire = new EPMsg(EndPointName, "INQUIRE", "CONTACT_PHONE_NUMBER_LIST");
            myActiveSessionIDInquire = new EPMsg(EndPointName, "INQUIRE", "ACTIVE_SESSION_ID");
            myMeetUrlInquire = new EPMsg(EndPointName, "INQUIRE", "MEET_URL");
            mySessionParticipantsInquire = new EPMsg(EndPointName, "INQUIRE", "SESSION_PARTICIPANTS");
            mySessionInfoInquire = new EPMsg(EndPointName, "INQUIRE", "SESSION_INFO");
            mySessionRegStatusInquire = new EPMsg(EndPointName, "INQUIRE", "REG_STATUS");

            myContactSearchInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "CONTACT_SEARCH");
            myGroupsInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "GROUPS");
            myGroupsMembersInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "GROUP_MEMBERS");
            myRegStatusInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "REG_STATUS");

            myActiveRingToneInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "ACTIVE_RINGTONE");
            myAutoAnswerModeInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "AUTO_ANSWER_MODE");

            myCurrentSessionsInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "CURRENT_SESSIONS");
            mySessionCallStateInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "SESSION_CALL_STATE");
            myContactDisplayNameInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "CONTACT_DISPLAY_NAME");
            myContactPhoneNumberListInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "CONTACT_PHONE_NUMBER_LIST");
            myActiveSessionIDInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "ACTIVE_SESSION_ID");
            myMeetUrlInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "MEET_URL");
            mySessionParticipantsInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "SESSION_PARTICIPANTS");
            mySessionInfoInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "SESSION_INFO");
            mySessionRegStatusInquireResult = new EPMsg(EndPointName, "INQUIRE_RESULT", "REG_STATUS");

            myRegSucceedNotification = new EPMsg(EndPointName, "NOTIFICATION", "REG_SUCCEED");
            myRegFailedNotification = new EPMsg(EndPointName, "NOTIFICATION", "REG_FAILED");
            myGroupCreatedNotification = new EPMsg(EndPointName, "NOTIFICATION", "GROUP_CREATED");
            myContactAddedToGroupNotification = new EPMsg(EndPointName, "NOTIFICATION", "CONTACT_ADDED_TO_GROUP");
            myContactRemovedFromGroupNotification = new EPMsg(EndPointName, "NOTIFICATION", "CONTACT_REMOVED_FROM_GROUP");
            myGroupRemovedNotification = new EPMsg(EndPointName, "NOTIFICATION", "GROUP_REMOVED");
            mySessionCreatedNotification = new EPMsg(EndPointName, "NOTIFICATION", "SESSION_CREATED");
            myParticipantAddedToSessionNotification = new EPMsg(EndPointName, "NOTIFICATION", "PARTICIPANT_ADDED_TO_SESSION");
            myParticipantRemovedFromSessionNotification = new EPMsg(EndPointName, "NOTIFICATION", "PARTICIPANT_REMOVED_FROM_SESSION");
            mySessionCallStateChangeNotification = new EPMsg(EndPointName, "NOTIFICATION", "SESSION_CALL_STATE_CHANGE");
            myActiveSessionNotification = new EPMsg(EndPointName, "NOTIFICATION", "ACTIVE_SESSION");
            mySessionEndedNotification = new EPMsg(EndPointName, "NOTIFICATION", "SESSION_ENDED");
            myErrorNotification = new EPMsg(EndPointName, "NOTIFICATION", "ERROR");
            myContactRemovedFromAllGroupsNotification = new EPMsg(EndPointName, "NOTIFICATION", "CONTACT_REMOVED_FROM_ALL_GROUPS");
            mySessionUpdatedNotification = new EPMsg(EndPointName, "NOTIFICATION", "SESSION_UPDATED");
            myIWasRemovedFromSessionNotification = new EPMsg(EndPointName, "NOTIFICATION", "I_WAS_REMOVED_FROM_SESSION");
            mySFBReadyNotification = new EPMsg(EndPointName, "NOTIFICATION", "SFB_READY");
            myInviteJoinAudioNotification = new EPMsg(EndPointName, "NOTIFICATION", "INVITE_JOIN_AUDIO");
            mySFBInitializingNotification = new EPMsg(EndPointName, "NOTIFICATION", "SFB_INITIALIZING");
            mySFBResettingNotification = new EPMsg(EndPointName, "NOTIFICATION", "SFB_RESETTING");
            mySFBShuttingDownNotification = new EPMsg(EndPointName, "NOTIFICATION", "SFB_SHUTTING_DOWN");

            // The list is cleared first, so a second Configure call does not leave the previous
            // endpoint's messages in it.
            myControlPoints.Clear();

            #region control msgs
            myControlPoints.Add(myKeyCallCommand);
            myControlPoints.Add(myKeyDigitPressedCommand);
            myControlPoints.Add(myKeyDigitReleasedCommand);
            myControlPoints.Add(myKeyHookCommand);
            myControlPoints.Add(myKeyHoldCommand);
            myControlPoints.Add(myKeyResumeCommand);
            myControlPoints.Add(myKeyAddParticipantCommand);
            myControlPoints.Add(myKeyRejectCommand);
            myControlPoints.Add(myKeyCreateGroupCommand);
            myControlPoints.Add(myKeyDeleteGroupCommand);
            myControlPoints.Add(myKeyAddToGroupCommand);
            myControlPoints.Add(myKeyRemoveFromGroupCommand);
            myControlPoints.Add(myKeyRemoveFromAllGroupsCommand);

            myControlPoints.Add(myKeySetRingToneCommand);
            myControlPoints.Add(myKeyPlayRingToneCommand);
            myControlPoints.Add(myKeyAutoAnswerCommand);

            myControlPoints.Add(myKeySetActiveSessionCommand);
            myControlPoints.Add(myKeyCreateSessionCommand);
            myControlPoints.Add(myKeyAcceptSessionCommand);
            myControlPoints.Add(myKeyLeaveSessionCommand);
            myControlPoints.Add(myKeyAddAudioToSessionCommand);
            myControlPoints.Add(myKeyJoinMeetingCommand);
            myControlPoints.Add(myKeyJoinConferenceCommand);
            myControlPoints.Add(myKeyMeetNowCommand);

            myControlPoints.Add(myContactSearchInquire);
            myControlPoints.Add(myGroupsInquire);
            myControlPoints.Add(myGroupsMembersInquire);
            myControlPoints.Add(myRegStatusInquire);

            myControlPoints.Add(myActiveRingToneInquire);
            myControlPoints.Add(myAutoAnswerModeInquire);

            myControlPoints.Add(myCurrentSessionsInquire);
            myControlPoints.Add(mySessionCallStateInquire);
            myControlPoints.Add(myContactDisplayNameInquire);
            myControlPoints.Add(myContactPhoneNumberListInquire);
            myControlPoints.Add(myActiveSessionIDInquire);
            myControlPoints.Add(myMeetUrlInquire);
            myControlPoints.Add(mySessionParticipantsInquire);
            myControlPoints.Add(mySessionInfoInquire);
            myControlPoints.Add(myRegStatusInquire);

            myControlPoints.Add(myContactSearchInquireResult);
            myControlPoints.Add(myGroupsInquireResult);
            myControlPoints.Add(myGroupsMembersInquireResult);
            myControlPoints.Add(myRegStatusInquireResult);

            myControlPoints.Add(myActiveRingToneInquireResult);
            myControlPoints.Add(myAutoAnswerModeInquireResult);

            myControlPoints.Add(myCurrentSessionsInquireResult);
            myControlPoints.Add(mySessionCallStateInquireResult);
            myControlPoints.Add(myContactDisplayNameInquireResult);
            myControlPoints.Add(myContactPhoneNumberListInquireResult);
            myControlPoints.Add(myActiveSessionIDInquireResult);
            myControlPoints.Add(myMeetUrlInquireResult);
            myControlPoints.Add(mySessionParticipantsInquireResult);
            myControlPoints.Add(mySessionInfoInquireResult);
            myControlPoints.Add(myRegStatusInquireResult);

            myControlPoints.Add(myRegSucceedNotification);
            myControlPoints.Add(myRegFailedNotification);
            myControlPoints.Add(myGroupCreatedNotification);
            myControlPoints.Add(myContactAddedToGroupNotification);
            myControlPoints.Add(myContactRemovedFromGroupNotification);
            myControlPoints.Add(myGroupRemovedNotification);
            myControlPoints.Add(mySessionCreatedNotification);
            myControlPoints.Add(myParticipantAddedToSessionNotification);
            myControlPoints.Add(myParticipantRemovedFromSessionNotification);
            myControlPoints.Add(mySessionCallStateChangeNotification);
            myControlPoints.Add(myActiveSessionNotification);
            myControlPoints.Add(mySessionEndedNotification);
            myControlPoints.Add(myErrorNotification);
            myControlPoints.Add(myContactRemovedFromAllGroupsNotification);
            myControlPoints.Add(mySessionUpdatedNotification);
            myControlPoints.Add(myIWasRemovedFromSessionNotification);
            myControlPoints.Add(mySFBReadyNotification);
            myControlPoints.Add(myInviteJoinAudioNotification);
            myControlPoints.Add(mySFBInitializingNotification);
            myControlPoints.Add(mySFBResettingNotification);
            myControlPoints.Add(mySFBShuttingDownNotification);
            #endregion

            // Registration happens only after myControlPoints is complete.
            ComponentUtil.Register(this);
        }

        /// <summary>
        /// The hook state travels as the KEY_HOOK value: "0" here, "1" in OffHook and "2" in
        /// HookToggle. As with most commands, nothing is sent unless IsRegistered holds.
        /// </summary>
        public void OnHook()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyHookCommand);
                m.Value = "0";

                Enqueue(m.BuildSetMsg());
            }
        }

        public void OffHook()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyHookCommand);
                m.Value = "1";

                Enqueue(m.BuildSetMsg());
            }
        }

        public void HookToggle()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyHookCommand);
                m.Value = "2";

                Enqueue(m.BuildSetMsg());
            }
        }

        /// <summary>
        /// Hold, Resume, Reject, Accept and Leave each send their KEY message with an empty value
        /// and pass no session ID.
        /// </summary>
        public void Hold()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyHoldCommand);
                m.Value = string.Empty;

                Enqueue(m.BuildSetMsg());
            }
        }

        public void Resume()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyResumeCommand);
                m.Value = string.Empty;

                Enqueue(m.BuildSetMsg());
            }
        }

        public void Reject()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyRejectCommand);
                m.Value = string.Empty;

                Enqueue(m.BuildSetMsg());
            }
        }

        public void Accept()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyAcceptSessionCommand);
                m.Value = string.Empty;

                Enqueue(m.BuildSetMsg());
            }
        }

        public void Leave()
        {
            if (IsRegistered)
            {
                EPMsg m = new EPMsg(myKeyLeaveSessionCommand);
                m.Value = string.Empty;

                Enqueue(m.BuildSetMsg());
            }
        }

        /// <summary>
        /// Regex.Match looks for one of these characters anywhere in digit, not for a whole-string
        /// match, and the whole argument is then appended. The text grows even when no call is up.
        /// A tone is sent only during an active call. "+" is kept in the text for dialing but never
        /// sent as a tone. For example, pressing "5" during a call appends "5" and sends
        /// KEY_DIGIT_PRESSED with value "5".
        /// </summary>
        public void KeypadPress(string digit)
        {
            Match m = Regex.Match(digit, @"[0123456789*#+]");
            if (m.Success)
            {
                myKeypadText += digit;

                UpdateKeypadTextChange();

                if (HasActiveCall)
                {
                    if (!digit.Equals("+"))
                    {
                        EPMsg msg = new EPMsg(myKeyDigitPressedCommand);
                        msg.Value = digit;

                        Enqueue(msg.BuildSetMsg());
                    }
                }
            }
        }

        /// <summary>
        /// Handles the release edge the same way as KeypadPress but leaves the text alone. A "+"
        /// release sends nothing, just as its press sent no tone.
        /// </summary>
        public void KeypadRelease(string digit)
        {
            Match m = Regex.Match(digit, @"[0123456789*#+]");
            if (m.Success)
            {
                if (HasActiveCall)
                {
                    if (!digit.Equals("+"))
                    {
                        EPMsg msg = new EPMsg(myKeyDigitReleasedCommand);
                        msg.Value = digit;

                        Enqueue(msg.BuildSetMsg());
                    }
                }
            }
        }

        public void KeypadClear()
        {
            myKeypadText = string.Empty;
            UpdateKeypadTextChange();
        }

        /// <summary>
        /// Removes the last character, so "123" becomes "12". On empty text it does nothing and
        /// raises no callback.
        /// </summary>
        public void KeypadBackspace()
        {
            if (myKeypadText.Length > 0)
            {
                myKeypadText = myKeypadText.Substring(0, (myKeypadText.Length - 1));
                UpdateKeypadTextChange();
            }
        }

        /// <summary>
        /// Sends the typed text as the KEY_CALL value and clears it only after sending. With empty
        /// text, or when not registered, the text is kept and nothing is sent.
        /// </summary>
        public void KeypadDial()
        {
            if (IsRegistered && myKeypadText.Length > 0)
            {
                EPMsg msg = new EPMsg(myKeyCallCommand);
                msg.Value = myKeypadText;

                Enqueue(msg.BuildSetMsg());

                myKeypadText = string.Empty;
                UpdateKeypadTextChange();
            }
        }

        /// <summary>
        /// Replaces the keypad text without sending anything; a later KeypadDial sends it.
        /// Registration is not checked here.
        /// </summary>
        public void DialString(string dial)
        {
            myKeypadText = dial;
            UpdateKeypadTextChange();
        }

        public void MeetNow()
        {
            if (IsRegistered)
            {
                EPMsg msg = new EPMsg(myKeyMeetNowCommand);
                msg.Value = string.Empty;

                Enqueue(msg.BuildSetMsg());
            }
        }

        /// <summary>
        /// JoinMeeting and JoinConference pass the URL unchanged as the value and ignore a null or
        /// empty URL.
        /// </summary>
        public void JoinMeeting(string url)
        {
            if (IsRegistered && !string.IsNullOrEmpty(url))
            {
                EPMsg msg = new EPMsg(myKeyJoinMeetingCommand);
                msg.Value = url;

                Enqueue(msg.BuildSetMsg());
            }
        }

        public void JoinConference(string url)
        {
            if (IsRegistered && !string.IsNullOrEmpty(url))
            {
                EPMsg msg = new EPMsg(myKeyJoinConferenceCommand);
                msg.Value = url;

                Enqueue(msg.BuildSetMsg());
            }
        }

        /// <summary>
        /// index is 1-based, matching ActiveItem in the published session list, so index 1 sends
        /// the ID of mySessions[0]. The check accepts any index up to Count.
        /// </summary>
        public void SelectSession(ushort index)
        {
            if (IsRegistered && mySessions != null && mySessions.Count >= index)
            {
                EPMsg m = new EPMsg(myKeySetActiveSessionCommand);
                m.Value = mySessions[index - 1].ID;

                Enqueue(m.BuildSetMsg());
            }
        }

        /// <summary>
        /// Returns the browser to the top-level group list. forceReset makes
        /// UpdateContactListChange rebuild the list from myGroups, but only while
        /// OnContactListUpdate is set. ResetFilterSearch then calls SetFilterSearchText, which
        /// calls back into ResetList only when the stored filter was null or non-empty, so the
        /// recursion stops after one extra pass.
        /// </summary>
        public void ResetList()
        {
            myCurrentList = new S4BContactListResponse();
            myCurrentListSelectedItem = new S4BSelectedItem();

            UpdateContactListChange(true);
            UpdateContactListSelectedItemChange();

            ResetFilterSearch();
        }

        /// <summary>
        /// index is the 1-based position picked in the shown list, and the branch depends on what
        /// that list is. From the group list it opens a group's members. From an opened group it
        /// picks a member. From a filtered contact list it finds the member by name. From the
        /// picker built by AddContactToGroup it sends the add. Indexes above the list's count, and
        /// lists that match no branch, do nothing.
        /// </summary>
        public void SelectListItem(ushort index)
        {
            if (myCurrentList != null)
            {
                if (myCurrentList.Type == S4BListType.Groups && myGroups != null && myGroups.Count >= index && myCurrentList.Function == S4BListFunction.SelectGroup)
                {
                    // Group entries are listed in myGroups order, so index 1 is myGroups[0]. A
                    // group whose Members is null cannot be opened.
                    S4BGroup g = myGroups[index - 1];

                    if (g.Members != null)
                    {
                        myCurrentList = new S4BContactListResponse();
                        myCurrentList.Type = S4BListType.Contacts;
                        myCurrentList.Function = S4BListFunction.SelectContact;
                        myCurrentList.HelpText = "Select a Contact";

                        // The selection becomes the group itself, with no parent group name.
                        // CreateSessionUsingSelection and DeleteGroup can then act on it, and the
                        // next pick takes the second branch.
                        myCurrentListSelectedItem = new S4BSelectedItem();
                        myCurrentListSelectedItem.Type = S4BListType.Groups;
                        myCurrentListSelectedItem.DisplayName = g.Name;
                        myCurrentListSelectedItem.Group = string.Empty;
                        myCurrentListSelectedItem.Tag = g;

                        foreach (S4BGroupMember m in g.Members)
                        {
                            // Only names are listed. The next pick finds the member again by
                            // position through the group held in Tag.
                            myCurrentList.Add(m.Name);
                        }

                        UpdateContactListChange(false);
                        UpdateContactListSelectedItemChange();
                    }
                }
                else if (myCurrentList.Type == S4BListType.Contacts && myCurrentListSelectedItem.Tag is S4BGroup && myCurrentList.Function == S4BListFunction.SelectContact)
                {
                    // Tag still holds the opened group, so index maps directly onto g.Members.
                    // Group records the parent so that RemoveContactFromGroup knows where to
                    // remove from. The shown list stays as it is; only the selection changes.
                    S4BGroup g = (S4BGroup)myCurrentListSelectedItem.Tag;
                    if (g.Members != null && g.Members.Count >= index)
                    {
                        S4BGroupMember m = g.Members[index - 1];

                        myCurrentListSelectedItem = new S4BSelectedItem();
                        myCurrentListSelectedItem.DisplayName = m.Name;
                        myCurrentListSelectedItem.Type = S4BListType.Contacts;
                        myCurrentListSelectedItem.Group = g.Name;
                        myCurrentListSelectedItem.Tag = m;

                        UpdateContactListSelectedItemChange();
                    }
                }
                else if (myCurrentList.Type == S4BListType.Contacts && myCurrentList.Function == S4BListFunction.SelectContact && myCurrentList.Count >= index)
                {
                    // Reached from a list with no group in Tag, such as the filter results. The
                    // chosen name is looked up in every group, and the first group with a member
                    // of that name supplies both the member and the Group name. Members who share
                    // a name resolve to the first match.
                    S4BGroup g = myGroups.FirstOrDefault(g1 => g1.Members.Any(m1 => m1.Name == myCurrentList[index - 1]));
                    if (g.Members != null)
                    {
                        S4BGroupMember m = g.Members.Find(m1 => m1.Name == myCurrentList[index - 1]);

                        myCurrentListSelectedItem = new S4BSelectedItem();
                        myCurrentListSelectedItem.DisplayName = m.Name;
                        myCurrentListSelectedItem.Type = S4BListType.Contacts;
                        myCurrentListSelectedItem.Group = g.Name;
                        myCurrentListSelectedItem.Tag = m;

                        UpdateContactListSelectedItemChange();
                    }
                }
                else if (myCurrentList.Type == S4BListType.Groups && myCurrentListSelectedItem.Tag is S4BGroupMember && myCurrentList.Function == S4BListFunction.AddToGroup)
                {
                    // Reached after AddContactToGroup. The chosen group is found by exact name,
                    // and the held contact is sent as "groupID|dialNumber", so group 4 and number
                    // 100 give "4|100". The search-results group is never a target. The local
                    // group changes only when CONTACT_ADDED_TO_GROUP arrives.
                    if (myCurrentList.Count >= index)
                    {
                        S4BGroup g = myGroups.Find(g1 => g1.Name == myCurrentList[index - 1]);
                        if (g != null && !g.ID.Equals("-1"))
                        {
                            EPMsg m = new EPMsg(myKeyAddToGroupCommand);
                            m.Value = string.Format("{0}|{1}", g.ID, ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber);

                            Enqueue(m.BuildSetMsg());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs a contact selection. Its Tag is cast to S4BGroupMember, and the member's
        /// DialNumber is sent as the KEY_CALL value. A group selection sends nothing.
        /// </summary>
        public void DialContact()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
            {
                EPMsg msg = new EPMsg(myKeyCallCommand);
                msg.Value = ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber;

                Enqueue(msg.BuildSetMsg());
            }
        }

        /// <summary>
        /// Uses the same selection rule as DialContact, but adds the number to the current session
        /// as a participant.
        /// </summary>
        public void AddContactActiveSession()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
            {
                EPMsg msg = new EPMsg(myKeyAddParticipantCommand);
                msg.Value = ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber;

                Enqueue(msg.BuildSetMsg());
            }
        }

        /// <summary>
        /// Swaps the shown list for a group picker and leaves the contact selected, so the next
        /// SelectListItem takes the AddToGroup branch. The search-results group is left out. Names
        /// here are plain text, not HTML-encoded, and the AddToGroup branch looks them up by exact
        /// name.
        /// </summary>
        public void AddContactToGroup()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
            {
                myCurrentList = new S4BContactListResponse();
                myCurrentList.Type = S4BListType.Groups;
                myCurrentList.Function = S4BListFunction.AddToGroup;
                myCurrentList.HelpText = "Select a Group";
                foreach (S4BGroup g in myGroups)
                {
                    if (!g.ID.Equals("-1"))
                        myCurrentList.Add(g.Name);
                }

                UpdateContactListChange(false);
            }
        }

        /// <summary>
        /// Needs the parent Group name recorded when the contact was selected. Contacts opened from
        /// a group carry that group's name. Contacts picked from filter results carry the first
        /// matching group's name, and nothing is sent if that group is the search-results group.
        /// The message value is "groupID|dialNumber".
        /// </summary>
        public void RemoveContactFromGroup()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
            {
                if (!string.IsNullOrEmpty(myCurrentListSelectedItem.Group))
                {
                    S4BGroup g = myGroups.Find(g1 => g1.Name == myCurrentListSelectedItem.Group);
                    if (g != null && !g.ID.Equals("-1"))
                    {
                        EPMsg m = new EPMsg(myKeyRemoveFromGroupCommand);
                        m.Value = string.Format("{0}|{1}", g.ID, ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber);

                        Enqueue(m.BuildSetMsg());
                    }
                }
            }
        }

        /// <summary>
        /// Sends only the dial number. The local removal happens when the
        /// CONTACT_REMOVED_FROM_ALL_GROUPS notification arrives.
        /// </summary>
        public void RemoveContactFromAllGroups()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
            {
                EPMsg msg = new EPMsg(myKeyRemoveFromAllGroupsCommand);
                msg.Value = ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber;

                Enqueue(msg.BuildSetMsg());
            }
        }

        /// <summary>
        /// A group selection creates a session with every member: dial numbers are joined with "|"
        /// and the trailing separator is trimmed, so members 100 and 200 give "100|200". An empty
        /// group sends nothing. A contact selection sends its single dial number.
        /// </summary>
        public void CreateSessionUsingSelection()
        {
            if (IsRegistered)
            {
                if (myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Groups)
                {
                    if (myCurrentListSelectedItem.Tag is S4BGroup)
                    {
                        S4BGroup g = (S4BGroup)myCurrentListSelectedItem.Tag;
                        if (g.Members != null && g.Members.Count > 0)
                        {
                            EPMsg msg = new EPMsg(myKeyCreateSessionCommand);
                            msg.Value = string.Empty;

                            foreach (S4BGroupMember m in g.Members)
                            {
                                msg.Value += m.DialNumber + "|";
                            }

                            msg.Value = msg.Value.Trim('|');

                            Enqueue(msg.BuildSetMsg());
                        }
                    }
                }
                else if (myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Contacts)
                {
                    EPMsg msg = new EPMsg(myKeyCreateSessionCommand);
                    msg.Value = ((S4BGroupMember)myCurrentListSelectedItem.Tag).DialNumber;

                    Enqueue(msg.BuildSetMsg());
                }
            }
        }

        /// <summary>
        /// Deletes the selected group by ID unless it is the search-results group. myGroups is
        /// updated only when GROUP_REMOVED arrives.
        /// </summary>
        public void DeleteGroup()
        {
            if (IsRegistered && myCurrentListSelectedItem != null && myCurrentListSelectedItem.Type == S4BListType.Groups)
            {
                if (myCurrentListSelectedItem.Tag is S4BGroup)
                {
                    S4BGroup g = (S4BGroup)myCurrentListSelectedItem.Tag;
                    if (!g.ID.Equals("-1"))
                    {
                        EPMsg m = new EPMsg(myKeyDeleteGroupCommand);
                        m.Value = g.ID;

                        Enqueue(m.BuildSetMsg());
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the text is unchanged. A non-empty filter builds a contact list from
        /// the members of every group whose names contain the filter, ignoring case, and clears the
        /// selection. An empty filter goes back to the group list. This matching is local;
        /// PerformSearch is what queries the endpoint.
        /// </summary>
        public void SetFilterSearchText(string filter)
        {
            if (myFilterSearchText == null || !myFilterSearchText.Equals(filter))
            {
                myFilterSearchText = filter;
                UpdateFilterSearchTextChange();

                if (filter.Length > 0)
                {
                    List<S4BGroupMember> matches = new List<S4BGroupMember>();

                    if (myGroups != null)
                    {
                        foreach (S4BGroup g in myGroups)
                        {
                            // Every group is searched, including the search-results group, so the
                            // same contact can be matched more than once.
                            matches.AddRange(g.Members.FindAll(x => x.Name.ToLower().Contains(filter.ToLower())));
                        }
                    }

                    myCurrentList = new S4BContactListResponse();
                    myCurrentList.Type = S4BListType.Contacts;
                    myCurrentList.Function = S4BListFunction.SelectContact;
                    myCurrentList.HelpText = "Select a Contact";

                    myCurrentListSelectedItem = new S4BSelectedItem();

                    // Duplicates are collapsed by DialNumber, keeping the first one seen. For
                    // example, filter "an" matching Ann (100) in two groups and Dan (300) gives
                    // [Ann, Ann, Dan], which becomes [Ann, Dan].
                    List<S4BGroupMember> uniqueMatches = matches.GroupBy(a => a.DialNumber).Select(b => b.First()).ToList();
                    foreach (S4BGroupMember m in uniqueMatches)
                    {
                        myCurrentList.Add(m.Name);
                    }

                    UpdateContactListChange(false);
                    UpdateContactListSelectedItemChange();
                }
                else
                {
                    ResetList();
                }
            }
        }

        public void ResetFilterSearch()
        {
            SetFilterSearchText(string.Empty);
        }

        /// <summary>
        /// Sends the current filter as a quoted CONTACT_SEARCH term. Until the reply arrives, a
        /// one-line InfoOnly placeholder is shown; no SelectListItem branch handles InfoOnly, so
        /// picking it does nothing.
        /// </summary>
        public void PerformSearch()
        {
            if (IsRegistered && !string.IsNullOrEmpty(myFilterSearchText))
            {
                EPMsg m = new EPMsg(myContactSearchInquire);
                m.Value = string.Format("\"{0}\"", myFilterSearchText);

                Enqueue(m.BuildSetMsg());

                myCurrentList = new S4BContactListResponse();
                myCurrentList.Type = S4BListType.InfoOnly;
                myCurrentList.Function = S4BListFunction.Searching;
                myCurrentList.HelpText = "Searching Contacts";
                myCurrentList.Add("Searching...");

                myCurrentListSelectedItem = new S4BSelectedItem();

                UpdateContactListChange(false);
                UpdateContactListSelectedItemChange();
            }
        }

        /// <summary>
        /// The group name is sent in double quotes. The group appears locally only when
        /// GROUP_CREATED arrives with its ID.
        /// </summary>
        public void CreateGroup(string Group)
        {
            if (IsRegistered && !string.IsNullOrEmpty(Group))
            {
                EPMsg msg = new EPMsg(myKeyCreateGroupCommand);
                msg.Value = string.Format("\"{0}\"", Group);

                Enqueue(msg.BuildSetMsg());
            }
        }
        #endregion

        #region Private (Helpers) Methods
        /// <summary>
        /// Both overloads drop the request when no listener is registered. This overload passes no
        /// priority flag to the listener.
        /// </summary>
        private void Enqueue(ByteBuffer request) //normal
        {
            if (listener != null)
                listener.Enqueue(this, request);
        }

        /// <summary>
        /// Queries from Poll and GetInitialized pass false. Auto-selecting a session in the call
        /// state change handler passes true.
        /// </summary>
        private void Enqueue(ByteBuffer request, bool Priority)
        {
            if (listener != null)
                listener.Enqueue(this, request, Priority);
        }

        private void Debug(string msg)
        {
            if (listener != null)
                listener.Debug(msg);
        }

        /// <summary>
        /// Reports IsInitialized to OnInitializeChange, converted with ToCrestronBool.
        /// </summary>
        private void UpdateInitialized()
        {
            if (OnInitializeChange != null)
                OnInitializeChange(IsInitialized().ToCrestronBool());
        }

        /// <summary>
        /// Returns the member object with this dial number from the first group that has one, or
        /// null if none does. The caller then adds that same object to another group. Requires
        /// myGroups and every group's Members to be non-null.
        /// </summary>
        private S4BGroupMember FindMember(string dialNumber)
        {
            S4BGroup g = myGroups.FirstOrDefault(g1 => g1.Members.Any(m => m.DialNumber.Equals(dialNumber)));
            if (g != null)
                    return g.Members.Find(m => m.DialNumber.Equals(dialNumber));
            return null;
        }
        #endregion

        #region Private (Convenience) Properties
        /// <summary>
        /// True only when registered and the active session ID is neither empty nor "-1". Keypad
        /// digits are sent as tones only while this holds.
        /// </summary>
        private bool HasActiveCall
        {
            get
            {
                return (IsRegistered && !string.IsNullOrEmpty(myCurrentActiveSessionID) && !myCurrentActiveSessionID.Equals("-1"));
            }
        }

        /// <summary>
        /// False until the first REG_STATUS reply parses successfully.
        /// </summary>
        private bool IsRegistered
        {
            get
            {
                return (myRegistrationStatus != null && myRegistrationStatus.State == S4BRegState.REGISTERED);
            }
        }
        #endregion

        #region Update Events
        /// <summary>
        /// Each Update helper skips the call when its callback is unset.
        /// </summary>
        private void UpdateKeypadTextChange()
        {
            if (OnKeypadTextChange != null)
                OnKeypadTextChange(myKeypadText);
        }

        private void UpdateFilterSearchTextChange()
        {
            if (OnFilterSearchTextChange != null)
                OnFilterSearchTextChange(myFilterSearchText);
        }

        /// <summary>
        /// Publishes myCurrentList, first rebuilding it as the top-level group list when forceReset
        /// is set or its Type is Unknown. Each entry reads "Name (member count) &gt;" and is
        /// HTML-encoded, so a group "Sales" with 3 members shows as "Sales (3) &amp;gt;". Without a
        /// callback, nothing happens, not even the rebuild.
        /// </summary>
        private void UpdateContactListChange(bool forceReset)
        {
            if (OnContactListUpdate != null && myCurrentList != null)
            {
                if (forceReset || myCurrentList == null || myCurrentList.Type == S4BListType.Unknown)
                {
                    myCurrentList = new S4BContactListResponse();
                    myCurrentList.Type = S4BListType.Groups;
                    myCurrentList.Function = S4BListFunction.SelectGroup;
                    myCurrentList.HelpText = "Select Group";

                    string display;
                    if (myGroups != null)
                    {
                        foreach (S4BGroup g in myGroups)
                        {
                            display = string.Format("{0} ({1}) >", g.Name, g.Members.Count);
                            display = HttpUtility.HtmlEncode(display);
                            myCurrentList.Add(display);
                        }
                    }
                }

                OnContactListUpdate(myCurrentList);
            }
        }

        /// <summary>
        /// Raised after every selection change, including resets to an empty selection.
        /// </summary>
        private void UpdateContactListSelectedItemChange()
        {
            if (OnSelectedItemChange != null && myCurrentListSelectedItem != null)
            {
                OnSelectedItemChange(myCurrentListSelectedItem);
            }
        }

        private void UpdateSessionListChange(S4BSessionListResponse resp)
        {
            if (OnSessionListUpdate != null)
                OnSessionListUpdate(resp);
        }

        private void UpdateActiveSessionInfoChange(S4BActiveSessionInfo info)
        {
            if (OnActiveSessionInfoUpdate != null)
                OnActiveSessionInfoUpdate(info);
        }

        private void UpdateErrorNotificationChange(string error)
        {
            if (OnErrorNotification != null)
                OnErrorNotification(error);
        }

        private void UpdateRegistrationStatus()
        {
            if (OnRegistrationStatusChange != null)
                OnRegistrationStatusChange(myRegistrationStatus);
        }
        #endregion

        #region Timers
        /// <summary>
        /// Creates a one-shot CTimer that calls ResetList after time milliseconds. It does not
        /// replace a timer that is still pending, so callers use the Reset methods to restart the
        /// countdown.
        /// </summary>
        private void StartContactListRefreshTimer(long time)
        {
            if (myContactListRefreshTimer == null)
            {
                myContactListRefreshTimer = new CTimer(OnElaspedContactListRefreshTimer, time);
            }
        }

        /// <summary>
        /// Stopping, disposing and nulling the field lets the next Start create a fresh timer.
        /// </summary>
        private void StopContactListRefreshTimer()
        {
            if (myContactListRefreshTimer != null)
            {
                myContactListRefreshTimer.Stop();
                myContactListRefreshTimer.Dispose();
                myContactListRefreshTimer = null;
            }
        }

        /// <summary>
        /// Restarts a 500 ms countdown, so each new event postpones the list reset. Three group
        /// changes 200 ms apart produce one ResetList, 500 ms after the last change.
        /// </summary>
        private void ResetContactListRefreshTimer()
        {
            StopContactListRefreshTimer();
            StartContactListRefreshTimer(500);
        }

        /// <summary>
        /// Same as above with a chosen delay; GROUP_MEMBERS completion uses 2000 ms. A later plain
        /// reset replaces that delay with 500 ms.
        /// </summary>
        private void ResetContactListRefreshTimer(long time)
        {
            StopContactListRefreshTimer();
            StartContactListRefreshTimer(time);
        }

        /// <summary>
        /// Discards whatever list or selection the user had open, clears the filter and shows the
        /// group list again.
        /// </summary>
        private void OnElaspedContactListRefreshTimer(object sender)
        {
            ResetList();
        }

        /// <summary>
        /// The session timer works like the contact list timer: ResetSessionListRefreshTimer
        /// restarts a 500 ms countdown, and expiry publishes the sessions.
        /// </summary>
        private void StartSessionListRefreshTimer(long time)
        {
            if (mySessionListRefreshTimer == null)
            {
                mySessionListRefreshTimer = new CTimer(OnElaspedSessionRefreshTimer, time);
            }
        }

        private void StopSessionListRefreshTimer()
        {
            if (mySessionListRefreshTimer != null)
            {
                mySessionListRefreshTimer.Stop();
                mySessionListRefreshTimer.Dispose();
                mySessionListRefreshTimer = null;
            }
        }

        private void ResetSessionListRefreshTimer()
        {
            StopSessionListRefreshTimer();
            StartSessionListRefreshTimer(500);
        }

        private void ResetSessionListRefreshTimer(long time)
        {
            StopSessionListRefreshTimer();
            StartSessionListRefreshTimer(time);
        }

        /// <summary>
        /// Builds a fresh session list and active session info from mySessions each time, so the UI
        /// gets the whole state rather than a change. When there is no active session, ActiveItem
        /// and info keep their defaults.
        /// </summary>
        private void OnElaspedSessionRefreshTimer(object sender)
        {
            S4BSessionListResponse resp = new S4BSessionListResponse();
            S4BActiveSessionInfo info = new S4BActiveSessionInfo();

            if (mySessions != null && !string.IsNullOrEmpty(myCurrentActiveSessionID) && !myCurrentActiveSessionID.Equals("-1"))
            {
                // ActiveItem is the 1-based position of the active session. With sessions [5, 7]
                // and active ID "7", FindIndex gives 1, so ActiveItem is 2. An active ID that is
                // not in the list gives -1, so ActiveItem is 0 and info keeps its defaults.
                int index = mySessions.FindIndex(s => s.ID.Equals(myCurrentActiveSessionID));
                resp.ActiveItem = (ushort)(index + 1);
                if (index >= 0)
                {
                    // MeetingID is filled from the session's DisplayName. Status is sent both as
                    // its number and as its enum name.
                    info.MeetingID = mySessions[index].DisplayName;
                    info.Url = mySessions[index].ContactUrl;
                    info.Status = (ushort)mySessions[index].Status;
                    info.StatusText = mySessions[index].Status.ToString();
                    info.Is_Conference = mySessions[index].Conference.ToCrestronBool();
                }
            }

            // Before any sessions exist the list is published empty, not skipped.
            if (mySessions != null)
                resp.AddRange(mySessions);

            UpdateSessionListChange(resp);
            UpdateActiveSessionInfoChange(info);
        }
        #endregion

        #region IComponentHelpers
        /// <summary>
        /// Must be called before any command or query can leave; see Enqueue.
        /// </summary>
        public override void RegisterComponentListener(IComponentListener requester)
        {
            listener = requester;
        }

        /// <summary>
        /// Re-sends the four startup queries, but only once the component is initialized and
        /// registered; before that, GetInitialized is the only source. Each full GROUPS reply
        /// rebuilds myGroups and fetches all members again, so a poll ends with another delayed
        /// contact list reset.
        /// </summary>
        public override void Poll()
        {
            if (IsInitialized())
            {
                if (IsRegistered)
                {
                    Enqueue(myRegStatusInquire.BuildQueryMsg(), false);
                    Enqueue(myGroupsInquire.BuildQueryMsg(), false);
                    Enqueue(myCurrentSessionsInquire.BuildQueryMsg(), false);
                    Enqueue(myActiveSessionIDInquire.BuildQueryMsg(), false);
                }
            }
        }

        /// <summary>
        /// Resets each control point, then clears the keypad text, sessions, groups and active
        /// session ID. IsInitialized is false until GetInitialized replies refill them.
        /// myRegistrationStatus is not cleared. The new state is reported through
        /// OnInitializeChange.
        /// </summary>
        public override void Reinitialize()
        {
            foreach (EPMsg m in myControlPoints)
            {
                m.Reinitialize();
            }

            myKeypadText = string.Empty;
            mySessions = null;
            myGroups = null;
            myCurrentActiveSessionID = string.Empty;

            UpdateInitialized();
        }

        public override void Refresh()
        {
            UpdateInitialized();
        }

        /// <summary>
        /// Stops and disposes both debounce timers.
        /// </summary>
        public override void Dispose()
        {
            StopContactListRefreshTimer();
            StopSessionListRefreshTimer();
        }

        /// <summary>
        /// Asks for registration status, groups, current sessions and the active session ID; each
        /// reply fills one of the four fields IsInitialized checks. Unlike Poll, it does not wait
        /// for registration.
        /// </summary>
        public override void GetInitialized()
        {
            Enqueue(myRegStatusInquire.BuildQueryMsg(), false);
            Enqueue(myGroupsInquire.BuildQueryMsg(), false);
            Enqueue(myCurrentSessionsInquire.BuildQueryMsg(), false);
            Enqueue(myActiveSessionIDInquire.BuildQueryMsg(), false);
        }

        /// <summary>
        /// Groups and sessions may be empty lists; only null counts as not yet received. An empty
        /// active session ID counts as not received, while "-1" counts as received.
        /// </summary>
        public override bool IsInitialized()
        {
            if (myRegistrationStatus == null)
                return false;
            else if (mySessions == null)
                return false;
            else if (myGroups == null)
                return false;
            else if (string.IsNullOrEmpty(myCurrentActiveSessionID))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Dispatches each incoming endpoint message by comparing it with the reply and
        /// notification templates, in order; the first match wins. Handlers update registration,
        /// sessions, groups and the active session ID, and mostly leave UI updates to the debounce
        /// timers. Values are parsed with regular expressions, and a value that does not match is
        /// dropped without any report.
        /// </summary>
        public override void ProcessSubscription(ResponseMsg msg)
        {
            if (msg is EPResponseMsg)
            {
                EPResponseMsg e = (EPResponseMsg)msg;

                if (e.Equals(myRegStatusInquireResult))
                {
                    // The status object is replaced before parsing. A value that is not an exact,
                    // case-sensitive S4BRegState name throws inside the try; the exception is
                    // swallowed, the callback is not raised, and the fresh object keeps its
                    // default State.
                    myRegistrationStatus = new S4BRegistrationStatus();

                    try
                    {
                        myRegistrationStatus.State = (S4BRegState)Enum.Parse(typeof(S4BRegState), e.Message.Value, false);
                        UpdateRegistrationStatus();
                    }
                    catch { }
                }
                else if (e.Equals(myRegSucceedNotification) || e.Equals(myRegFailedNotification))
                {
                    // A success or failure notification is not applied directly. It triggers a new
                    // REG_STATUS query, and that reply sets the state.
                    Enqueue(myRegStatusInquire.BuildQueryMsg(), false);
                }
                else if (e.Equals(myCurrentSessionsInquireResult))
                {
                    // Expects a "|"-separated value such as "2|5|7". The list is rebuilt empty
                    // here and filled as the per-session replies arrive. Split always returns at
                    // least one item.
                    string[] items = e.Message.Value.Split('|');
                    if (items != null && items.Length > 0)
                    {
                        mySessions = new List<S4BSession>();
                        // A first item of "0" leaves the list empty. Otherwise the first item is
                        // dropped and each remaining ID (5 and 7 in the example) gets a
                        // SESSION_INFO and a SESSION_CALL_STATE query with the ID as the value.
                        if (!items[0].Equals("0"))
                        {
                            List<string> ids = new List<string>(items);
                            ids.RemoveAt(0);

                            foreach (String id in ids)
                            {
                                EPMsg m = new EPMsg(mySessionInfoInquire);
                                m.Value = id;

                                Enqueue(m.BuildSetMsg());

                                m = new EPMsg(mySessionCallStateInquire);
                                m.Value = id;

                                Enqueue(m.BuildSetMsg());
                            }
                        }
                    }
                }
                else if (e.Equals(mySessionInfoInquireResult))
                {
                    // Format: ID, a space, a 1 or 0 flag stored as Conference, then URL and
                    // display name separated by "|", e.g. "12 1|x|Room A". Both text groups are
                    // greedy, so the display name is whatever follows the last "|". An unknown ID
                    // is added with UNKNOWN status until a call state arrives.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+) (?<active>1|0)\|(?<url>.+)\|(?<displayname>.+)");
                    if (m.Success)
                    {
                        if (mySessions != null)
                        {
                            S4BSession s = mySessions.Find(s1 => s1.ID.Equals(m.Groups["id"].Value));
                            if (s == null)
                            {
                                s = new S4BSession();
                                s.ID = m.Groups["id"].Value;
                                s.Status = S4BSessionStatus.UNKNOWN;

                                mySessions.Add(s);
                            }

                            s.Conference = m.Groups["active"].Value.Equals("1");
                            s.ContactUrl = m.Groups["url"].Value;
                            s.DisplayName = m.Groups["displayname"].Value;

                            // Each session reply restarts the 500 ms countdown, so a batch of
                            // replies produces one session list update.
                            ResetSessionListRefreshTimer();
                        }
                    }
                }
                else if (e.Equals(mySessionCreatedNotification) || e.Equals(mySessionUpdatedNotification))
                {
                    // Same fields as the session info reply, but with "|" after the ID instead of
                    // a space, e.g. "12|0|x|Room A". A created or updated session is added if it
                    // is not already known.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)\|(?<active>1|0)\|(?<url>.+)\|(?<displayname>.+)");
                    if (m.Success)
                    {
                        if (mySessions != null)
                        {
                            S4BSession s = mySessions.Find(s1 => s1.ID.Equals(m.Groups["id"].Value));
                            if (s == null)
                            {
                                s = new S4BSession();
                                s.ID = m.Groups["id"].Value;
                                s.Status = S4BSessionStatus.UNKNOWN;

                                mySessions.Add(s);
                            }

                            s.Conference = m.Groups["active"].Value.Equals("1");
                            s.ContactUrl = m.Groups["url"].Value;
                            s.DisplayName = m.Groups["displayname"].Value;

                            ResetSessionListRefreshTimer();
                        }
                    }
                }
                else if (e.Equals(mySessionCallStateInquireResult))
                {
                    // Format: ID, a space, the URL, "|", a status word and an optional "^" part,
                    // e.g. "12 x|INCOMING". A session not yet known is added with this URL and an
                    // empty display name.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+) (?<url>.+)\|(?<status>\w+)(\^(?<alt>.+))?");
                    if (m.Success)
                    {
                        if (mySessions != null)
                        {
                            S4BSession s = mySessions.Find(s1 => s1.ID.Equals(m.Groups["id"].Value));
                            if (s == null)
                            {
                                s = new S4BSession();
                                s.ID = m.Groups["id"].Value;
                                s.ContactUrl = m.Groups["url"].Value;
                                s.DisplayName = string.Empty;

                                mySessions.Add(s);
                            }

                            try
                            {
                                // Parsing is exact and case-sensitive; a status word that is not
                                // an S4BSessionStatus name becomes UNKNOWN.
                                s.Status = (S4BSessionStatus)Enum.Parse(typeof(S4BSessionStatus), m.Groups["status"].Value, false);
                            }
                            catch
                            {
                                s.Status = S4BSessionStatus.UNKNOWN;
                            }

                            ResetSessionListRefreshTimer();
                        }
                    }
                }
                else if (e.Equals(mySessionCallStateChangeNotification))
                {
                    // Format uses "|" after the ID, e.g. "12|x|INCOMING". Unlike the call state
                    // reply, this only updates sessions already in mySessions. If the status does
                    // not parse, the session becomes UNKNOWN and no auto-select is sent.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)\|(?<url>.+)\|(?<status>\w+)(\^(?<duration>.+))?");
                    if (m.Success)
                    {
                        if (mySessions != null)
                        {
                            S4BSession s = mySessions.Find(s1 => s1.ID.Equals(m.Groups["id"].Value));
                            if (s != null)
                            {
                                try
                                {
                                    s.Status = (S4BSessionStatus)Enum.Parse(typeof(S4BSessionStatus), m.Groups["status"].Value, false);
                                    if (s.Status == S4BSessionStatus.INCOMING || s.Status == S4BSessionStatus.CONFERENCE_JOIN || s.Status == S4BSessionStatus.INVITE_JOIN_AUDIO)
                                    {
                                        // if this contact is trying to call us, auto select it as the active session
                                        EPMsg activeMsg = new EPMsg(myKeySetActiveSessionCommand);
                                        activeMsg.Value = s.ID;

                                        // Queued with Priority true, unlike the queries from Poll
                                        // and GetInitialized.
                                        Enqueue(activeMsg.BuildSetMsg(), true);
                                    }
                                }
                                catch
                                {
                                    s.Status = S4BSessionStatus.UNKNOWN;
                                }

                                ResetSessionListRefreshTimer();
                            }
                        }
                    }
                }
                else if (e.Equals(mySessionEndedNotification))
                {
                    // Only the first run of digits in the value is taken as the session ID. The
                    // matching session is removed and the refresh restarted; an unknown ID changes
                    // nothing.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)");
                    if (m.Success)
                    {
                        if (mySessions != null)
                        {
                            S4BSession s = mySessions.Find(s1 => s1.ID.Equals(m.Groups["id"].Value));
                            if (s != null)
                            {
                                mySessions.Remove(s);
                                ResetSessionListRefreshTimer();
                            }
                        }
                    }
                }
                else if (e.Equals(myActiveSessionIDInquireResult) || e.Equals(myActiveSessionNotification))
                {
                    // The raw value is stored as is. "-1" or an empty value means no active
                    // session for HasActiveCall and for the session refresh.
                    myCurrentActiveSessionID = e.Message.Value;
                    ResetSessionListRefreshTimer();
                }
                else if (e.Equals(myErrorNotification))
                {
                    // The error text goes straight to the callback, and the contact browser
                    // returns to the group list 500 ms later.
                    UpdateErrorNotificationChange(e.Message.Value);
                    ResetContactListRefreshTimer();
                }
                else if (e.Equals(myGroupCreatedNotification))
                {
                    // Format "ID|name". The group is appended without setting its Members here.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)\|(?<groupname>.+)");
                    if (m.Success)
                    {
                        S4BGroup g = new S4BGroup();
                        g.ID = m.Groups["id"].Value;
                        g.Name = m.Groups["groupname"].Value;

                        myGroups.Add(g);
                        ResetContactListRefreshTimer();
                    }
                }
                else if (e.Equals(myGroupRemovedNotification))
                {
                    // Only the first run of digits is taken as the group ID. The list reset is
                    // scheduled even when no group matched.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)");
                    if (m.Success)
                    {
                        S4BGroup g = myGroups.Find(g1 => g1.ID.Equals(m.Groups["id"].Value));
                        if (g != null)
                            myGroups.Remove(g);

                        ResetContactListRefreshTimer();
                    }
                }
                else if (e.Equals(myContactSearchInquireResult))
                {
                    // Each reply carries one result: the search term in double quotes, the total
                    // count, this item's number and optionally "|ID|name". For example, "ann"
                    // 2|1|100|Ann A is followed by "ann" 2|2|200|Ann B. A reply without ID and
                    // name is shown as zero results.
                    Match m = Regex.Match(e.Message.Value, @"\""(?<search>.+)\"" (?<count>\d+)\|(?<item>\d+)(\|(?<id>.+)\|(?<name>.+))?");
                    if (m.Success)
                    {
                        var count = m.Groups["count"].Value;
                        var item = m.Groups["item"].Value;
                        var name = m.Groups["name"].Value;
                        var id = m.Groups["id"].Value;

                        if (string.IsNullOrEmpty(count) || string.IsNullOrEmpty(item) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(id))
                        {
                            myCurrentList = new S4BContactListResponse();
                            myCurrentList.Type = S4BListType.InfoOnly;
                            myCurrentList.Function = S4BListFunction.Searching;
                            myCurrentList.HelpText = "Search returned Zero(0) results.";
                            myCurrentList.Add("Search returned Zero(0) results.");

                            myCurrentListSelectedItem = new S4BSelectedItem();

                            UpdateContactListChange(false);
                            UpdateContactListSelectedItemChange();
                        }
                        else
                        {
                            // Item "1" (or "0") starts a new results group with the reserved ID
                            // "-1". Later items append to it, and each ID becomes the member's
                            // dial number.
                            if (item.Equals("1") || item.Equals("0"))
                            {
                                myRecentSearches = new S4BGroup();
                                myRecentSearches.Name = "Recent Search Results";
                                myRecentSearches.ID = "-1";
                                myRecentSearches.Members = new List<S4BGroupMember>();
                            }

                            S4BGroupMember new_member = new S4BGroupMember();
                            new_member.Name = name;
                            new_member.DialNumber = id;
                            myRecentSearches.Members.Add(new_member);

                            // When the item number equals the count, the set is complete. Any
                            // older results group is replaced by the new one at the front of
                            // myGroups, the group list is rebuilt, and SelectListItem(1) opens the
                            // new group, which is now myGroups[0]. With count 2 this happens on
                            // item 2.
                            if (count.Equals(item))
                            {
                                S4BGroup g = myGroups.Find(g1 => g1.ID == "-1");
                                if (g != null)
                                    myGroups.Remove(g);

                                myGroups.Insert(0, myRecentSearches);

                                ResetList();
                                SelectListItem(1);
                            }
                        }
                    }
                }
                else if (e.Equals(myContactRemovedFromAllGroupsNotification))
                {
                    // The whole value is the dial number. In every real group, the first member
                    // with that number is removed; the search-results group is left alone.
                    Match m = Regex.Match(e.Message.Value, @"(?<who>.+)");
                    if (m.Success)
                    {
                        foreach (S4BGroup g in myGroups)
                        {
                            if (!g.ID.Equals("-1"))
                            {
                                S4BGroupMember member = g.Members.Find(c => c.DialNumber == m.Groups["who"].Value);
                                if (member != null)
                                    g.Members.Remove(member);
                            }
                        }

                        ResetContactListRefreshTimer();
                    }
                }
                else if (e.Equals(myContactRemovedFromGroupNotification))
                {
                    // Format "groupID|dialNumber". Only the first member with that number is
                    // removed, and the refresh is scheduled only if the group exists.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)\|(?<who>.+)");
                    if (m.Success)
                    {
                        S4BGroup g = myGroups.Find(g1 => g1.ID.Equals(m.Groups["id"].Value));
                        if (g != null)
                        {
                            S4BGroupMember member = g.Members.Find(m1 => m1.DialNumber.Equals(m.Groups["who"].Value));
                            if (member != null)
                                g.Members.Remove(member);

                            ResetContactListRefreshTimer();
                        }
                    }
                }
                else if (e.Equals(myContactAddedToGroupNotification))
                {
                    // Same format as the removal. A number already in the group is ignored.
                    // Otherwise a member object from another group is reused, so the same object
                    // then sits in both groups; if none exists, a new member is made with the
                    // number as its name.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+)\|(?<who>.+)");
                    if (m.Success)
                    {
                        S4BGroup g = myGroups.Find(g1 => g1.ID.Equals(m.Groups["id"].Value));
                        if (g != null)
                        {
                            string dialnumber = m.Groups["who"].Value;
                            S4BGroupMember member = g.Members.Find(m1 => m1.DialNumber.Equals(dialnumber));
                            if (member == null)
                            {
                                member = FindMember(dialnumber);
                                if (member == null)
                                {
                                    member = new S4BGroupMember();
                                    member.DialNumber = dialnumber;
                                    member.Name = dialnumber;
                                }
                                g.Members.Add(member);

                                ResetContactListRefreshTimer();
                            }
                        }
                    }
                }
                else if (e.Equals(myGroupsInquireResult))
                {
                    // Each reply carries one group as "count|item|ID|name", e.g. "2|1|4|Sales"
                    // followed by "2|2|9|Staff". Item "1" or "0" starts a new list, which also
                    // drops the search-results group. A reply without ID and name does not match,
                    // and myGroups is left as it was.
                    Match m = Regex.Match(e.Message.Value, @"(?<count>\d+)\|(?<item>\d+)\|(?<id>\d+)\|(?<name>.+)");
                    if (m.Success)
                    {
                        var count = m.Groups["count"].Value;
                        var item = m.Groups["item"].Value;
                        var name = m.Groups["name"].Value;
                        var id = m.Groups["id"].Value;

                        if (string.IsNullOrEmpty(count) || string.IsNullOrEmpty(item) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(id))
                            return;

                        if (item.Equals("1") || item.Equals("0"))
                        {
                            myGroups = new List<S4BGroup>();
                        }

                        S4BGroup g = new S4BGroup();
                        g.ID = id;
                        g.Name = name;
                        myGroups.Add(g);

                        // On the last item, a GROUP_MEMBERS query goes out for every group, with
                        // the group ID as the value.
                        if (count.Equals(item))
                        {
                            foreach (S4BGroup g1 in myGroups)
                            {
                                EPMsg e1 = new EPMsg(myGroupsMembersInquire);
                                e1.Value = g1.ID;

                                Enqueue(e1.BuildSetMsg());
                            }
                        }
                    }
                }
                else if (e.Equals(myGroupsMembersInquireResult))
                {
                    // Format: group ID, a space, then "count|item" and optionally "|number|name",
                    // e.g. "4 2|1|100|Ann". Item "1" or "0" clears that group's members. An item
                    // without a number and a name adds nothing. Replies for unknown group IDs are
                    // dropped.
                    Match m = Regex.Match(e.Message.Value, @"(?<id>\d+) (?<count>\d+)\|(?<item>\d+)(\|(?<num>.+)\|(?<name>.+))?");
                    if (m.Success)
                    {
                        var id_str = m.Groups["id"].Value;
                        var count = m.Groups["count"].Value;
                        var item = m.Groups["item"].Value;
                        var name = m.Groups["name"].Value;
                        var num = m.Groups["num"].Value;

                        if (string.IsNullOrEmpty(count) || string.IsNullOrEmpty(item) || string.IsNullOrEmpty(id_str))
                            return;

                        S4BGroup g = myGroups.Find(g1 => g1.ID.Equals(id_str));
                        if (g != null)
                        {
                            if (item.Equals("1") || item.Equals("0"))
                            {
                                g.Members = new List<S4BGroupMember>();
                            }

                            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(num))
                            {
                                S4BGroupMember new_member = new S4BGroupMember();
                                new_member.DialNumber = num;
                                new_member.Name = name;
                                g.Members.Add(new_member);
                            }

                            // When item equals count, this group is complete and the list reset is
                            // pushed out to 2000 ms. Each group's completion restarts that wait,
                            // so the reset follows the last group to finish.
                            if (count.Equals(item))
                            {
                                Debug("myGroupsInquireResult: Done");

                                ResetContactListRefreshTimer(2000); // give it a second to let contacts filter in
                            }
                        }
                    }
                }
            }
        }

        public override void ProcessResponse(ByteBuffer requestMsg, ResponseMsg response)
        {

        }

        /// <summary>
        /// Claims an EPResponseMsg only when it equals a message in myControlPoints, so messages
        /// with other endpoint names, categories or names are rejected. Before Configure the list
        /// is empty and nothing is claimed.
        /// </summary>
        public override bool IsGoodResponse(ResponseMsg Msg)
        {
            if (Msg is EPResponseMsg)
            {
                EPResponseMsg r = (EPResponseMsg)Msg;

                foreach (EPMsg m in myControlPoints)
                {
                    if (r.Equals(m))
                        return true;
                }
            }

            return false;
        }
        #endregion
    }
}
