namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Response message types
    /// </summary>
    public enum ResponseMessageType
    {
        /// <summary>
        /// STACK is 0, so a default ResponseMessageType reads as STACK, not UNKNOWN.
        /// </summary>
        STACK = 0,
        BOX = 1,
        ROOM = 2,
        EP = 3,
        MT = 4,
        MCCF = 5,
        /// <summary>
        /// Messages with an inital two EOL response messages and then no tag message (i.e #DISTANCE RESET RESULT 0)
        /// </summary>
        PROMPT_ONLY = 6,
        UNKNOWN = 7
    }
}
