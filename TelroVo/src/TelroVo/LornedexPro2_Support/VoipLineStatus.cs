/*
 * Holds one phone line's status as VoIPStatus writes it: LED state, numeric state, state name and
 * HTML-encoded extra text. The ID can only be set by the constructor.
 */
using System;

namespace TelroVo.LornedexPro2_Support
{
    public class VoipLineState
    {
        public UInt16 LineLEDState { get; set; }
        public UInt16 LineStatus { get; set; }
        public String LineStatusText { get; set; }
        public String LineInfo { get; set; }
        public UInt16 LineID { get; private set; }

        /// <summary>
        /// This constructor leaves LineID at 0; VoIPStatus uses the numbered form.
        /// </summary>
        public VoipLineState()
        {
            LineLEDState = 0;
            LineStatus = 0;
            LineStatusText = String.Empty;
            LineInfo = String.Empty;
            LineID = 0;
        }

        public VoipLineState(UInt16 LineID)
        {
            LineLEDState = 0;
            LineStatus = 0;
            LineStatusText = String.Empty;
            LineInfo = String.Empty;
            this.LineID = LineID;   
        }
    }
}
