/*
 * Exercises the Skype component through Rig on RS232. It types "skype ..." lines and compares the
 * SFB commands that leave, and it pushes device lines with Notify and reads the printed outputs.
 * It covers registration gating, the grouped contact list with filter and search, keypad and call
 * keys, sessions, and group editing.
 */
using Xunit;

namespace TelroVo.Tests
{
    public class SkypeTests
    {
        /// <summary>
        /// Prefix of every command and reply for the SFB endpoint.
        /// </summary>
        private const string EP = "EP SFB ";

        [Fact]
        public void RegistrationAndInitializationFromTheDevice()
        {
            Rig rig = new Rig();
            // The SkypeLines answers leave the component registered and initialized.
            Assert.Equal("{State: REGISTERED}", rig.Last("skype OnRegistrationStatusChange"));
            Assert.Equal("1", rig.Last("skype OnInitializeChange"));
            // With no keypad text, backspace and dial send nothing.
            Assert.Empty(rig.Type("skype KeypadBackspace", "skype KeypadDial"));
            Assert.Equal(new[] { EP + "KEY KEY_HOOK 1" }, rig.Type("skype OffHook"));
            // Once NOT_REGISTERED arrives, hook, meet-now, keypad and dial commands all send
            // nothing.
            rig.Notify(EP + "INQUIRE_RESULT REG_STATUS NOT_REGISTERED");
            Assert.Equal("{State: NOT_REGISTERED}", rig.Last("skype OnRegistrationStatusChange"));
            Assert.Empty(rig.Type("skype OffHook", "skype MeetNow", "skype KeypadPress 5", "skype KeypadDial"));
        }

        [Fact]
        public void ContactListSelectFilterSearchAndReset()
        {
            Rig rig = new Rig();
            // The top level lists groups with member counts; "&gt;" is the escaped ">" printed
            // after a group name.
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Friends (1) &gt;"));
            // Item 1 at the top level opens Friends and lists Ann Lee; item 1 again selects her as
            // the contact.
            rig.Type("skype SelectListItem 1");
            Assert.Contains("Ann Lee", rig.Last("skype OnContactListUpdate"));
            rig.Type("skype SelectListItem 1");
            Assert.Contains("DisplayName: Ann Lee, Group: Friends", rig.Last("skype OnSelectedItemChange"));
            // The filter narrows the open list regardless of case: "lee" keeps Ann Lee and "zz"
            // keeps nothing. ResetList returns to the group level.
            rig.Type("skype SetFilterSearchText lee");
            Assert.Contains("Count: 1", rig.Last("skype OnContactListUpdate"));
            rig.Type("skype SetFilterSearchText zz");
            Assert.Contains("Count: 0", rig.Last("skype OnContactListUpdate"));
            rig.Type("skype ResetList");
            Assert.Contains("Friends (1) &gt;", rig.Last("skype OnContactListUpdate"));
            // Setting the filter sends nothing; PerformSearch sends its text quoted as a
            // CONTACT_SEARCH inquiry.
            Assert.Equal(new[] { EP + "INQUIRE CONTACT_SEARCH \"bob\"" }, rig.Type("skype SetFilterSearchText bob", "skype PerformSearch"));
            // A result for that text lists its contacts and selects a "Recent Search Results"
            // entry.
            rig.Notify(EP + "INQUIRE_RESULT CONTACT_SEARCH \"bob\" 1|1|sip:bob@example.com|Bob Stone");
            Assert.Contains("Bob Stone", rig.Last("skype OnContactListUpdate"));
            Assert.Contains("Recent Search Results", rig.Last("skype OnSelectedItemChange"));

            // Replies for two groups and one member of the second rebuild the list with a Work
            // group.
            rig.Notify(EP + "INQUIRE_RESULT GROUPS 2|1|1|Friends");
            rig.Notify(EP + "INQUIRE_RESULT GROUPS 2|2|2|Work");
            rig.Notify(EP + "INQUIRE_RESULT GROUP_MEMBERS 2 1|1|sip:cat@example.com|Cat Jones");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Work (1) &gt;"));
            // Filtered by "n", selecting item 2 and then item 5 ends on Cat Jones in Work.
            rig.Type("skype SetFilterSearchText n", "skype SelectListItem 2", "skype SelectListItem 5");
            Assert.Contains("DisplayName: Cat Jones, Group: Work", rig.Last("skype OnSelectedItemChange"));

            // After Disconnect the list is empty, so neither the filter nor ResetList brings
            // contacts back.
            rig.Type("processor Disconnect", "skype SetFilterSearchText ann", "skype ResetList");
            Assert.Contains("Count: 0", rig.Last("skype OnContactListUpdate"));
        }

        [Fact]
        public void CallsAndSessions()
        {
            Rig rig = new Rig();
            // With no session, KeypadPress only builds text, and dial sends "51" as KEY_CALL and
            // clears it. OnHook, OffHook and HookToggle map to KEY_HOOK 0, 1 and 2, and the
            // meeting and conference commands pass their link on.
            Assert.Equal(new[] { EP + "KEY KEY_CALL 51", EP + "KEY KEY_HOOK 0", EP + "KEY KEY_HOOK 2", EP + "KEY KEY_HOLD", EP + "KEY KEY_RESUME",
                    EP + "KEY KEY_ACCEPT", EP + "KEY KEY_REJECT", EP + "KEY KEY_LEAVE_SESSION", EP + "KEY KEY_MEET_NOW",
                    EP + "KEY KEY_JOIN_MEETING https://meet/x", EP + "KEY KEY_JOIN_CONFERENCE https://conf/y" },
                rig.Type("skype KeypadPress 5", "skype KeypadPress 1", "skype KeypadDial", "skype OnHook", "skype HookToggle", "skype Hold", "skype Resume",
                    "skype Accept", "skype Reject", "skype Leave", "skype MeetNow", "skype JoinMeeting https://meet/x", "skype JoinConference https://conf/y"));
            Assert.Equal("", rig.Last("skype OnKeypadTextChange"));
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Friends (1) &gt;"));
            rig.Type("skype SelectListItem 1", "skype SelectListItem 1");
            // With Ann Lee selected, both DialContact and AddContactActiveSession send her SIP
            // address.
            Assert.Equal(new[] { EP + "KEY KEY_CALL sip:ann@example.com", EP + "KEY KEY_ADD_PARTICIPANT_TO_SESSION sip:ann@example.com" },
                rig.Type("skype DialContact", "skype AddContactActiveSession"));

            // SESSION_CREATED, a call-state change to ACTIVE and an ACTIVE_SESSION notice make
            // session 7 the active item of a one-session list.
            rig.Notify(EP + "NOTIFICATION SESSION_CREATED 7|0|sip:ann@example.com|Ann Lee");
            rig.Notify(EP + "NOTIFICATION SESSION_CALL_STATE_CHANGE 7|sip:ann@example.com|ACTIVE");
            rig.Notify(EP + "NOTIFICATION ACTIVE_SESSION 7");
            Assert.True(rig.WaitForText("skype OnActiveSessionInfoUpdate", "StatusText: ACTIVE"));
            Assert.Contains("ActiveItem: 1, Count: 1", rig.Last("skype OnSessionListUpdate"));
            // SelectSession 1 sends session id 7; with a session active, a keypad press and
            // release each go out as digit events.
            Assert.Equal(new[] { EP + "KEY KEY_SET_ACTIVE_SESSION 7", EP + "KEY KEY_DIGIT_PRESSED 9", EP + "KEY KEY_DIGIT_RELEASED 9" },
                rig.Type("skype SelectSession 1", "skype KeypadPress 9", "skype KeypadRelease 9"));
            // SESSION_ENDED removes the session, and the list empties.
            rig.Notify(EP + "NOTIFICATION SESSION_ENDED 7");
            Assert.True(rig.WaitForText("skype OnSessionListUpdate", "ActiveItem: 0, Count: 0"));

            rig.Notify(EP + "NOTIFICATION SESSION_CREATED 9|0|sip:bob@example.com|Bob Stone");
            Assert.True(rig.WaitForText("skype OnSessionListUpdate", "Count: 1"));
            rig.Notify(EP + "NOTIFICATION ACTIVE_SESSION 9");
            // Disconnect clears the session list.
            rig.Type("processor Disconnect");
            Assert.True(rig.WaitForText("skype OnSessionListUpdate", "Count: 0"));
        }

        [Fact]
        public void GroupsCreateDeleteAddAndRemoveContacts()
        {
            Rig rig = new Rig();
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Friends (1) &gt;"));
            // CreateGroup with no name sends nothing; with a name it sends the name quoted.
            Assert.Empty(rig.Type("skype CreateGroup"));
            Assert.Equal(new[] { EP + "KEY KEY_CREATE_GROUP \"Team\"" }, rig.Type("skype CreateGroup Team"));
            // GROUP_CREATED carries id and name, and the new group shows with no members.
            rig.Notify(EP + "NOTIFICATION GROUP_CREATED 3|Team");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Team (0) &gt;"));
            // Selecting the group at item 2 and deleting it sends its id 3.
            Assert.Equal(new[] { EP + "KEY KEY_DELETE_GROUP 3" }, rig.Type("skype SelectListItem 2", "skype DeleteGroup"));
            rig.Notify(EP + "NOTIFICATION GROUP_REMOVED 3");
            rig.Notify(EP + "NOTIFICATION GROUP_CREATED 4|Work");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Work (0) &gt;"));

            // Adding takes two steps: with Ann selected, AddContactToGroup, then a group's list
            // item, which sends group id 4 and her address.
            Assert.Equal(new[] { EP + "KEY KEY_ADD_TO_GROUP 4|sip:ann@example.com" },
                rig.Type("skype ResetList", "skype SelectListItem 1", "skype SelectListItem 1", "skype AddContactToGroup", "skype SelectListItem 2"));
            rig.Notify(EP + "NOTIFICATION CONTACT_ADDED_TO_GROUP 4|sip:ann@example.com");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Work (1) &gt;"));

            // Inside Work, selecting Ann and removing her sends the same id and address pair.
            Assert.Equal(new[] { EP + "KEY KEY_REMOVE_FROM_GROUP 4|sip:ann@example.com" },
                rig.Type("skype ResetList", "skype SelectListItem 2", "skype SelectListItem 1", "skype RemoveContactFromGroup"));
            rig.Notify(EP + "NOTIFICATION CONTACT_REMOVED_FROM_GROUP 4|sip:ann@example.com");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Work (0) &gt;"));

            // Removing from all groups sends only the address, and the notice leaves Friends
            // empty.
            Assert.Equal(new[] { EP + "KEY KEY_REMOVE_FROM_ALL_GROUPS sip:ann@example.com" },
                rig.Type("skype ResetList", "skype SelectListItem 1", "skype SelectListItem 1", "skype RemoveContactFromAllGroups"));
            rig.Notify(EP + "NOTIFICATION CONTACT_REMOVED_FROM_ALL_GROUPS sip:ann@example.com");
            Assert.True(rig.WaitForText("skype OnContactListUpdate", "Friends (0) &gt;"));
        }

        [Fact]
        public void SearchWithZeroResultsSaysSo()
        {
            Rig rig = new Rig();
            rig.Type("skype SetFilterSearchText nobody", "skype PerformSearch");
            // A CONTACT_SEARCH result of "0|0" shows a zero-results message in the list.
            rig.Notify(EP + "INQUIRE_RESULT CONTACT_SEARCH \"nobody\" 0|0");
            Assert.Contains("Search returned Zero(0) results.", rig.Last("skype OnContactListUpdate"));
        }

        [Fact]
        public void SessionCallStateThatDoesNotParseIsUnknown()
        {
            Rig rig = new Rig();
            rig.Notify(EP + "NOTIFICATION SESSION_CREATED 8|0|sip:ann@example.com|Ann Lee");
            rig.Notify(EP + "NOTIFICATION SESSION_CALL_STATE_CHANGE 8|sip:ann@example.com|DANCING");
            rig.Notify(EP + "NOTIFICATION ACTIVE_SESSION 8");
            // A call state that is not a known name leaves Status 0 and shows UNKNOWN.
            Assert.True(rig.WaitForText("skype OnActiveSessionInfoUpdate", "Status: 0, StatusText: UNKNOWN"));
        }
    }
}
