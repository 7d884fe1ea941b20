namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// The latest VoIP error texts.
    /// </summary>
    public class VoIPError
    {
        public string ErrorText1 { get; private set; }
        public string ErrorText2 { get; private set; }
        public string ErrorText3 { get; private set; }
        public string ErrorText4 { get; private set; }

        public VoIPError()
        {
            ErrorText1 = string.Empty;
            ErrorText2 = string.Empty;
            ErrorText3 = string.Empty;
            ErrorText4 = string.Empty;
        }
    }
}
