namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// Caller ID from a CALLER_ID value: &lt;name&gt;|&lt;phone number&gt;, or the number alone.
    /// </summary>
    public class CallerID
    {
        public string Name { get; private set; }
        public string PhoneNumber { get; private set; }

        public CallerID(string Value)
        {
            string[] parts = (Value ?? string.Empty).Split('|');
            // "Desk|100" gives name "Desk" and number "100". "100" alone, or null, leaves the name
            // empty.
            Name = parts.Length > 1 ? parts[0] : string.Empty;
            PhoneNumber = parts[parts.Length - 1];
        }
    }
}
