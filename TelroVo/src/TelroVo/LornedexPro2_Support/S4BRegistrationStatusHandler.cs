namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// S4B Reg handler
    /// </summary>
    /// <param name="reg">S4BRegistrationStatus</param>
    public delegate void S4BRegistrationStatusHandler(S4BRegistrationStatus reg);
}
