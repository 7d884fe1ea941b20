/*
 * Checks the VoIP dialer two ways. Rig tests type "voip ..." commands, compare the KEY lines sent
 * to VoIP1_Rx, and push NOTIFICATION and INQUIRE_RESULT lines to read the printed feedback.
 * VoIPStatus tests feed EPMsg replies built by Reply and check the parsed line, forward and DND
 * state and the bool UpdateStatus returns.
 */
using TelroVo.LornedexPro2_Support;
using Xunit;

namespace TelroVo.Tests
{
    public class VoIPDialerTests
    {
        private const string EP = "EP VoIP1_Rx ";

        [Fact]
        public void KeypadDialingAndHook()
        {
            Rig rig = new Rig();
            // The VoIPLines answers leave the dialer initialized.
            Assert.Equal("1", rig.Last("voip IS_INITIALIZED"));
            // Keys append to the text and backspace drops the last character: 5, 5, # gives "55#",
            // then backspace gives "55".
            rig.Type("voip KEYPAD_5", "voip KEYPAD_5", "voip KEYPAD_POUND", "voip KEYPAD_BACKSPACE");
            Assert.Equal("55", rig.Last("voip KEYPAD_TEXT"));
            // KEYPAD_DIAL sends the text as KEY_CALL and clears it.
            Assert.Equal(new[] { EP + "KEY KEY_CALL 55" }, rig.Type("voip KEYPAD_DIAL"));
            Assert.Equal("", rig.Last("voip KEYPAD_TEXT"));
            rig.Type("voip KEYPAD_1", "voip KEYPAD_CLEAR");
            Assert.Equal("", rig.Last("voip KEYPAD_TEXT"));
            // DIALNUMBER sends its digits directly; "abc" sends nothing.
            Assert.Equal(new[] { EP + "KEY KEY_CALL 5551234" }, rig.Type("voip DIALNUMBER 5551234"));
            Assert.Empty(rig.Type("voip DIALNUMBER abc"));
            // REDIAL carries 0, and ONHOOK, OFFHOOK and HOOKTOGGLE map to KEY_HOOK 0, 1 and 2.
            Assert.Equal(new[] { EP + "KEY KEY_REDIAL 0", EP + "KEY KEY_HOOK 0", EP + "KEY KEY_HOOK 1", EP + "KEY KEY_HOOK 2" },
                rig.Type("voip REDIAL", "voip ONHOOK", "voip OFFHOOK", "voip HOOKTOGGLE"));
        }

        [Fact]
        public void LinesHoldAndTransfer()
        {
            Rig rig = new Rig();
            // The line number in the command name becomes the KEY argument, so SELECT_LINE5 gives
            // KEY_LINE 5.
            Assert.Equal(new[] { EP + "KEY KEY_LINE 1", EP + "KEY KEY_LINE 5", EP + "KEY KEY_CONFERENCE 2", EP + "KEY KEY_REJECT 3" },
                rig.Type("voip SELECT_LINE1", "voip SELECT_LINE5", "voip CONFERENCE_LINE2", "voip REJECT_LINE3"));
            // Hold and both transfers carry 0.
            Assert.Equal(new[] { EP + "KEY KEY_HOLD 0", EP + "KEY KEY_TRANSFER 0", EP + "KEY KEY_BLIND_TRANSFER 0" },
                rig.Type("voip HOLD", "voip TRANSFER", "voip BLINDTRANSFER"));
        }

        [Fact]
        public void CallForwardAndDoNotDisturb()
        {
            Rig rig = new Rig();
            // CFW_STATUS INACTIVE shows as DISABLED.
            Assert.Equal("DND_NOT_SET", rig.Last("voip DNDSTATUS_TEXT"));
            Assert.Equal("DISABLED", rig.Last("voip CALLFORWARDSTATUS_TEXT"));
            // Forward commands map disable, enable, busy and no-answer to 0 through 3; DND
            // commands map disable, call mute and call reject to 0 through 2.
            Assert.Equal(new[] { EP + "KEY KEY_CFW 0", EP + "KEY KEY_CFW 1", EP + "KEY KEY_CFW 2", EP + "KEY KEY_CFW 3" },
                rig.Type("voip CALLFORWARDDISABLE", "voip CALLFORWARDENABLE", "voip CALLFORWARDBUSY", "voip CALLFORWARDNOANSWER"));
            Assert.Equal(new[] { EP + "KEY KEY_DND 0", EP + "KEY KEY_DND 1", EP + "KEY KEY_DND 2" },
                rig.Type("voip DNDDISABLE", "voip DNDCALLMUTE", "voip DNDCALLREJECT"));
            // DND_CALL_REJECT gives feedback 2, the same number the call-reject command sends.
            rig.Notify(EP + "INQUIRE_RESULT DND_STATUS DND_CALL_REJECT");
            Assert.Equal("2", rig.Last("voip DNDSTATUS_FB"));
            Assert.Equal("DND_CALL_REJECT", rig.Last("voip DNDSTATUS_TEXT"));
            // "ACTIVE;CFW-BUSY;5551234" sets state 2 and status 2, and the text after "CFW-" gives
            // BUSY.
            rig.Notify(EP + "INQUIRE_RESULT CFW_STATUS ACTIVE;CFW-BUSY;5551234");
            Assert.Equal("2", rig.Last("voip CALLFORWARDSTATE_FB"));
            Assert.Equal("2", rig.Last("voip CALLFORWARDSTATUS_FB"));
            Assert.Equal("BUSY", rig.Last("voip CALLFORWARDSTATUS_TEXT"));
        }

        [Fact]
        public void MuteKeysAndFeedback()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { EP + "KEY KEY_MUTE 1", EP + "KEY KEY_MUTE 0", EP + "KEY KEY_MUTE 2" },
                rig.Type("voip MUTEON", "voip MUTEOFF", "voip MUTETOGGLE"));
            // "PL 1;MUTE:ON" sets mute feedback to 1.
            rig.Notify(EP + "NOTIFICATION INDICATION PL 1;MUTE:ON");
            Assert.Equal("1", rig.Last("voip MUTESTATUS_FB"));
        }

        [Fact]
        public void LineStateIndicationsAndErrors()
        {
            Rig rig = new Rig();
            rig.Notify(EP + "NOTIFICATION STATE_CHANGE PL 2;ACTIVE:Ann <5551234>");
            Assert.Equal("7", rig.Last("voip LINE2STATE_FB"));
            Assert.Equal("ACTIVE", rig.Last("voip LINE2STATE_TEXT"));
            Assert.Equal("Ann &lt;5551234&gt;", rig.Last("voip LINE2INFO_TEXT"));
            rig.Notify(EP + "NOTIFICATION INDICATION PL 2;PARTY_LINE:BLINK");
            Assert.Equal("2", rig.Last("voip LINE2LED_FB"));
            // Each indication set ON turns its own status feedback to 1.
            foreach (string indication in new[] { "HOLD", "RINGING", "RINGBACK", "BUSY", "CALL_WAITING_CALLEE", "WARNING_ERR" })
                rig.Notify(EP + "NOTIFICATION INDICATION PL 2;" + indication + ":ON");
            foreach (string output in new[] { "HOLDSTATUS_FB", "RINGINGSTATUS_FB", "RINGBACKSTATUS_FB", "BUSYSTATUS_FB", "CALLWAITING_FB", "WARNINGERRORSTATUS_FB" })
                Assert.Equal("1", rig.Last("voip " + output));
            Assert.Equal(new[] { EP + "KEY KEY_DIGIT_PRESSED 4", EP + "KEY KEY_DIGIT_RELEASED 4" }, rig.Type("voip KEYPAD_4"));
            Assert.Empty(rig.Type("voip KEYPAD_DIAL"));

            // An ERROR notice fills the first error text, and CLEARERRORS empties it.
            rig.Notify(EP + "NOTIFICATION ERROR Registration failed");
            Assert.Equal("Registration failed", rig.Last("voip ERRORTEXT1"));
            rig.Type("voip CLEARERRORS");
            Assert.Equal("", rig.Last("voip ERRORTEXT1"));
        }

        [Fact]
        public void ErrorTextsRollOverNewestFirst()
        {
            Rig rig = new Rig();
            // After five errors the newest sits in slot 1, and the four checked slots hold errors
            // 5 down to 2.
            for (int i = 1; i <= 5; i++)
                rig.Notify(EP + "NOTIFICATION ERROR error " + i);
            Assert.Equal("error 5", rig.Last("voip ERRORTEXT1"));
            Assert.Equal("error 4", rig.Last("voip ERRORTEXT2"));
            Assert.Equal("error 3", rig.Last("voip ERRORTEXT3"));
            Assert.Equal("error 2", rig.Last("voip ERRORTEXT4"));
        }

        /// <summary>
        /// Builds a VoIP1_Rx reply with its value already set, the way a parsed device line carries
        /// it.
        /// </summary>
        private static EPMsg Reply(string Block, string Parameter, string Value)
        {
            EPMsg msg = new EPMsg("VoIP1_Rx", Block, Parameter);
            msg.Value = Value;
            return msg;
        }

        [Fact]
        public void StatusParsesLineStatesAndActiveParties()
        {
            VoIPStatus status = new VoIPStatus();
            // "PL 3;RINGING" updates index 2, since PL numbers count from 1; with no colon, the
            // info stays empty.
            Assert.True(status.UpdateStatus(Reply("NOTIFICATION", "STATE_CHANGE", "PL 3;RINGING")));
            Assert.Equal((ushort)StateChangeTypes.RINGING, status.LineStatus[2].LineStatus);
            Assert.Equal("", status.LineStatus[2].LineInfo);
            Assert.True(status.UpdateStatus(Reply("INQUIRE_RESULT", "ACTIVE_PARTIES", "IDLE;ACTIVE:555;HOLD:777;IDLE;INCOMING:888;")));
            Assert.Equal((ushort)StateChangeTypes.ACTIVE, status.LineStatus[1].LineStatus);
            Assert.Equal("777", status.LineStatus[2].LineInfo);
            Assert.Equal((ushort)StateChangeTypes.INCOMING, status.LineStatus[4].LineStatus);
            Assert.False(status.UpdateStatus(Reply("INQUIRE_RESULT", "ACTIVE_PARTIES", "IDLE;ACTIVE:555;")));
        }

        [Fact]
        public void StatusParsesCallForwardInProcessAndActive()
        {
            VoIPStatus status = new VoIPStatus();
            // INPROCESS and the text after "CFW-" both parse; the later ACTIVE reply with
            // UNCONDITIONAL also sets the status.
            Assert.True(status.UpdateStatus(Reply("INQUIRE_RESULT", "CFW_STATUS", "INPROCESS;CFW-NO_REPLY;")));
            Assert.Equal((ushort)CallForwardWaitingStates.INPROCESS, status.CallForwardState);
            Assert.Equal("NO_REPLY", status.CallForwardStatusText);
            Assert.True(status.UpdateStatus(Reply("INQUIRE_RESULT", "CFW_STATUS", "ACTIVE;CFW-UNCONDITIONAL;5551234")));
            Assert.Equal((ushort)CallForwardWaitingStates.ACTIVE, status.CallForwardState);
            Assert.Equal((ushort)CallForwardWaitingStatus.UNCONDITIONAL, status.CallForwardStatus);
        }

        [Fact]
        public void StatusKeepsItsValuesWhenAValueDoesNotParse()
        {
            VoIPStatus status = new VoIPStatus();
            // An unknown state keeps the earlier ACTIVE. An unknown indication and an unparsable
            // CFW status both return false, and CallForwardState stays 0.
            status.UpdateStatus(Reply("NOTIFICATION", "STATE_CHANGE", "PL 1;ACTIVE"));
            status.UpdateStatus(Reply("NOTIFICATION", "STATE_CHANGE", "PL 1;BOGUS"));
            Assert.Equal((ushort)StateChangeTypes.ACTIVE, status.LineStatus[0].LineStatus);
            Assert.False(status.UpdateStatus(Reply("NOTIFICATION", "INDICATION", "PL 1;NOPE:ON")));
            Assert.False(status.UpdateStatus(Reply("INQUIRE_RESULT", "CFW_STATUS", "UNKNOWN")));
            Assert.Equal((ushort)0, status.CallForwardState);
        }
    }
}
