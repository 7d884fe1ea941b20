namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Mode Type for BDG, DIG and SGEN
    /// </summary>
    public enum ModeType
    {
        /// <summary>
        /// Normal operation
        /// </summary>
        Normal = 0,
        /// <summary>
        /// GPIO Operation
        /// </summary>
        GPIO = 1
    }
}
