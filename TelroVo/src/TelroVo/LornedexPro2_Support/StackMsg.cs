/*
 * Holds the three fields of a STACK message as strings. The constructor sets each field to empty,
 * so none of them starts null.
 */
using System;

namespace TelroVo.LornedexPro2_Support
{
    /// <summary>
    /// STACK &lt;block&gt; &lt;parameter&gt; [&lt;value&gt;].
    /// </summary>
    public class StackMsg
    {
        public string BlockNumber { get; set; }
        public string ParameterName { get; set; }
        public string Value { get; set; }

        public StackMsg()
        {
            BlockNumber = String.Empty;
            ParameterName = String.Empty;
            Value = String.Empty;
        }
    }
}
