namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Turns the text of one device message into its response message.
    /// </summary>
    public static class ParserUtil
    {
        public static ResponseMsg ParseResponse(string Msg)
        {
            ResponseMsg response = new ResponseMsg(Msg);
            // Only EP and STACK get their own classes. PROMPT_ONLY, UNKNOWN and any other type
            // come back as the plain ResponseMsg.
            switch (response.Type)
            {
                case ResponseMessageType.EP:
                    return new EPResponseMsg(response);
                case ResponseMessageType.STACK:
                    return new StackResponseMsg(response);
                default:
                    return response;
            }
        }
    }
}
