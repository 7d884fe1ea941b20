/*
 * Drives the dialer instance through a Rig and checks two things: the commands each input sends,
 * all on endpoint 1_Rx, and the feedback outputs after device notifications. On hook, keypad
 * digits only build local text, which KEYPAD_DIAL then sends as one KEY_CALL. Off hook, each digit
 * is sent at once as a press and release pair, and dialing is refused. Invalid input, such as a
 * dash in a number or a ring count of 4, sends nothing.
 */
using Xunit;

namespace TelroVo.Tests
{
    public class AnalogDialerTests
    {
        [Fact]
        public void KeypadBuildsTextAndDialsIt()
        {
            Rig rig = new Rig();
            Assert.Equal("1", rig.Last("dialer IS_INITIALIZED"));
            rig.Type("dialer KEYPAD_5", "dialer KEYPAD_STAR", "dialer KEYPAD_1");
            Assert.Equal("5*1", rig.Last("dialer KEYPAD_TEXT"));
            rig.Type("dialer KEYPAD_BACKSPACE");
            Assert.Equal("5*", rig.Last("dialer KEYPAD_TEXT"));
            // Dialing sends the built text exactly as it stands, 5* with the star kept.
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_CALL 5*" }, rig.Type("dialer KEYPAD_DIAL"));
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_CALL 5551234" }, rig.Type("dialer DIALNUMBER 5551234"));
            // A number with a dash is refused outright: no command is sent, not even a stripped
            // 5551234.
            Assert.Empty(rig.Type("dialer DIALNUMBER 555-1234"));
            rig.Type("dialer KEYPAD_9", "dialer KEYPAD_CLEAR");
            Assert.Equal("", rig.Last("dialer KEYPAD_TEXT"));
        }

        [Fact]
        public void HookKeysAndFeedback()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_HOOK 1" }, rig.Type("dialer OFFHOOK"));
            // OFFHOOK_FB and ONHOOK_FB are checked only after the device reports HOOK 1, so the
            // feedback follows that notification.
            rig.Notify("EP 1_Rx NOTIFICATION HOOK 1");
            Assert.Equal("1", rig.Last("dialer OFFHOOK_FB"));
            Assert.Equal("0", rig.Last("dialer ONHOOK_FB"));
            // Once off hook, a keypad digit goes to the device as a press followed by a release of
            // the same digit.
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_DIGIT_PRESSED 7", "EP 1_Rx KEY KEY_DIGIT_RELEASED 7" }, rig.Type("dialer KEYPAD_7"));
            // Flash and redial both carry a fixed value of 0.
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_HOOK_FLASH 0" }, rig.Type("dialer FLASH"));
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_REDIAL 0" }, rig.Type("dialer REDIAL"));
            Assert.Equal(new[] { "EP 1_Rx KEY KEY_HOOK 0" }, rig.Type("dialer ONHOOK"));
            rig.Notify("EP 1_Rx NOTIFICATION HOOK 0");
            Assert.Equal("1", rig.Last("dialer ONHOOK_FB"));
        }

        [Fact]
        public void CallFeedbackFollowsNotificationsAndSettings()
        {
            Rig rig = new Rig();
            rig.Notify("EP 1_Rx NOTIFICATION INCOMING_CALL 1");
            rig.Notify("EP 1_Rx NOTIFICATION RING 1");
            // CALLER_ID carries the name and the number split at the bar, here Ann Lee and
            // 5551234.
            rig.Notify("EP 1_Rx NOTIFICATION CALLER_ID Ann Lee|5551234");
            rig.Notify("EP 1_Rx NOTIFICATION CALL_DURATION 42");
            // SETTINGS lines feed their text outputs just as NOTIFICATION lines feed theirs.
            rig.Notify("EP 1_Rx SETTINGS LOCAL_NUMBER 5550000");
            rig.Notify("EP 1_Rx SETTINGS LAST_DIALED_DIGITS 5559999");
            Assert.Equal("1", rig.Last("dialer INCOMINGCALL_FB"));
            Assert.Equal("1", rig.Last("dialer INCOMINGRING_FB"));
            Assert.Equal("Ann Lee", rig.Last("dialer CALLERIDNAME_TEXT"));
            Assert.Equal("5551234", rig.Last("dialer CALLERIDNUMBER_TEXT"));
            Assert.Equal("42", rig.Last("dialer CALLDURATION_FB"));
            Assert.Equal("5550000", rig.Last("dialer LOCALNUMBER_TEXT"));
            Assert.Equal("5559999", rig.Last("dialer LASTNUMBERDIALED_TEXT"));
        }

        [Fact]
        public void AutoAnswerRingCountZeroToThree()
        {
            Rig rig = new Rig();
            // A count of 3 also turns AUTOANSWERENABLED_FB on. A count of 4 is above the accepted
            // 0 to 3 and sends nothing.
            Assert.Equal(new[] { "EP 1_Rx SETTINGS AUTO_ANSWER_RINGS 3" }, rig.Type("dialer AUTOANSWERRINGCOUNT 3"));
            Assert.Equal("3", rig.Last("dialer AUTOANSWERRINGCOUNT_FB"));
            Assert.Equal("1", rig.Last("dialer AUTOANSWERENABLED_FB"));
            Assert.Empty(rig.Type("dialer AUTOANSWERRINGCOUNT 4"));
        }

        [Fact]
        public void DialingWhileOffHookIsRefusedAndDigitsStayLocalOnHook()
        {
            Rig rig = new Rig();
            // On hook, a digit sends nothing to the device.
            Assert.Empty(rig.Type("dialer KEYPAD_3"));
            rig.Notify("EP 1_Rx NOTIFICATION HOOK 1");
            // Once the device reports HOOK 1, KEYPAD_DIAL sends no KEY_CALL, even after a digit
            // has been typed.
            rig.Type("dialer KEYPAD_3");
            Assert.Empty(rig.Type("dialer KEYPAD_DIAL"));
        }
    }
}
