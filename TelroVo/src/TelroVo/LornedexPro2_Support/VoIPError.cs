namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// The latest VoIP error texts, the newest in ErrorText1.
    /// </summary>
    public class VoIPError
    {
        public string ErrorText1 { get; private set; }
        public string ErrorText2 { get; private set; }
        public string ErrorText3 { get; private set; }
        public string ErrorText4 { get; private set; }

        public VoIPError()
        {
            Clear();
        }

        /// <summary>
        /// The newest error goes first, the oldest of four is dropped.
        /// </summary>
        public void Add(string ErrorText)
        {
            // Shifting from the oldest end keeps each text. After Add("a") then Add("b"),
            // ErrorText1 is "b", ErrorText2 is "a", and the rest are empty.
            ErrorText4 = ErrorText3;
            ErrorText3 = ErrorText2;
            ErrorText2 = ErrorText1;
            ErrorText1 = ErrorText;
        }

        public void Clear()
        {
            ErrorText1 = string.Empty;
            ErrorText2 = string.Empty;
            ErrorText3 = string.Empty;
            ErrorText4 = string.Empty;
        }
    }
}
