/*
 * Checks the response parser and caller-ID splitting on literal device lines. ParseResponse picks
 * a message type from the first word. EP replies keep the text after the parameter as their value.
 * An EP reply's Equals compares it with an EPMsg query point made of point, block and parameter.
 */
using TelroVo.LornedexPro2_Support;
using Xunit;

namespace TelroVo.Tests
{
    public class ParserTests
    {
        [Fact]
        public void EpReplyMatchesItsPointOnly()
        {
            // The line splits into point 1_Rx, block NOTIFICATION and parameter CALLER_ID, and the
            // rest stays whole as the value, inner space included.
            EPResponseMsg reply = Assert.IsType<EPResponseMsg>(ParserUtil.ParseResponse("EP 1_Rx NOTIFICATION CALLER_ID Ann Lee|555"));
            Assert.Equal("Ann Lee|555", reply.Message.Value);
            // A match needs point, block and parameter to agree; each of the next three lines
            // changes one of them and gets false.
            Assert.True(reply.Equals(new EPMsg("1_Rx", "NOTIFICATION", "CALLER_ID")));
            Assert.False(reply.Equals(new EPMsg("2_Rx", "NOTIFICATION", "CALLER_ID")));
            Assert.False(reply.Equals(new EPMsg("1_Rx", "INQUIRE", "CALLER_ID")));
            Assert.False(reply.Equals(new EPMsg("1_Rx", "NOTIFICATION", "HOOK")));
        }

        [Fact]
        public void InquireResultMatchesInquirePointButNotTheReverse()
        {
            // An INQUIRE_RESULT reply also equals the INQUIRE query for the same point and
            // parameter; the plain INQUIRE reply below does not equal an INQUIRE_RESULT query, and
            // its value is empty.
            EPResponseMsg result = (EPResponseMsg)ParserUtil.ParseResponse("EP SFB INQUIRE_RESULT GROUP_MEMBERS 5 1|1|sip:a|A");
            Assert.True(result.Equals(new EPMsg("SFB", "INQUIRE", "GROUP_MEMBERS")));
            Assert.True(result.Equals(new EPMsg("SFB", "INQUIRE_RESULT", "GROUP_MEMBERS")));
            Assert.Equal("5 1|1|sip:a|A", result.Message.Value);
            EPResponseMsg inquire = (EPResponseMsg)ParserUtil.ParseResponse("EP SFB INQUIRE GROUP_MEMBERS");
            Assert.False(inquire.Equals(new EPMsg("SFB", "INQUIRE_RESULT", "GROUP_MEMBERS")));
            Assert.Equal("", inquire.Message.Value);
        }

        [Fact]
        public void PromptAloneAndUnknownWords()
        {
            // An empty line is a bare prompt. Text whose first word is no message word is UNKNOWN,
            // and that includes the type name itself and a leading number.
            Assert.Equal(ResponseMessageType.PROMPT_ONLY, ParserUtil.ParseResponse("").Type);
            Assert.Equal(ResponseMessageType.UNKNOWN, ParserUtil.ParseResponse("Login failed").Type);
            Assert.Equal(ResponseMessageType.UNKNOWN, ParserUtil.ParseResponse("PROMPT_ONLY x").Type);
            Assert.Equal(ResponseMessageType.UNKNOWN, ParserUtil.ParseResponse("3 1 2").Type);
            StackResponseMsg stack = Assert.IsType<StackResponseMsg>(ParserUtil.ParseResponse("STACK 1 NAME Main room"));
            Assert.Equal("Main room", stack.Message.Value);
        }

        [Fact]
        public void CallerIdNameAndNumber()
        {
            // With a bar, the text before it is the name and the text after it is the number;
            // without one, the whole text is the number and the name is empty.
            CallerID both = new CallerID("Ann Lee|5551234");
            Assert.Equal("Ann Lee", both.Name);
            Assert.Equal("5551234", both.PhoneNumber);
            CallerID number = new CallerID("5551234");
            Assert.Equal("", number.Name);
            Assert.Equal("5551234", number.PhoneNumber);
        }
    }
}
