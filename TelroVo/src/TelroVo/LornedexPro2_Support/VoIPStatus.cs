/*
 * Keeps the latest phone status parsed from EPMsg messages: five line records plus hold, mute,
 * ringing, busy, DND, call forward and other indicators. UpdateStatus branches on BlockNumber and
 * ParameterName, extracts tokens with regular expressions and parses them case-insensitively into
 * enums. It stores each enum's numeric value as a UInt16, and also its name for DND, call forward
 * and line state. It returns true once a message has been parsed and stored, and false when no
 * branch accepts it. ClearStatus resets every value and builds fresh line records.
 */
using System;
using System.Text.RegularExpressions;
using Crestron.SimplSharp.Net;

namespace TelroVo.LornedexPro2_Support
{
    public class VoIPStatus : IStatusParser
    {
        public UInt16 HoldStatus { get; private set; }
        public UInt16 MuteStatus { get; private set; }
        public UInt16 RingBackStatus { get; private set; }
        public UInt16 RingingStatus { get; private set; }
        public UInt16 CallForwardState { get; private set; }
        public UInt16 CallForwardStatus { get; private set; }
        public string CallForwardStatusText { get; private set; }
        public UInt16 DNDStatus { get; private set; }
        public string DNDStatusText { get; private set; }
        public UInt16 BusyStatus { get; private set; }
        public UInt16 WarningErrorStatus { get; private set; }
        public UInt16 CallWaiting { get; private set; }
        /// <summary>
        /// Holds five entries; line N is stored at index N-1.
        /// </summary>
        public VoipLineState[] LineStatus { get; private set; }

        /// <summary>
        /// Line IDs are 1 through 5, matching the indices UpdateLineStatus accepts.
        /// </summary>
        public VoIPStatus()
        {
            LineStatus = new VoipLineState[5];
            for (int i = 0; i < LineStatus.Length; i++)
                LineStatus[i] = new VoipLineState((UInt16)(i + 1));
        }

        /// <summary>
        /// Splits a "NAME:data" value at the colon: for "NAME:101", NAME is parsed into
        /// StateChangeTypes and "101" becomes LineInfo after HTML encoding. Without a colon the
        /// whole string is parsed and LineInfo becomes empty. A line outside 1..5 is ignored. Any
        /// parse failure is swallowed, so the line keeps its old values.
        /// </summary>
        private void UpdateLineStatus(UInt16 Line, string State)
        {        
            try
            {
                string _stateInfo = String.Empty;      
                StateChangeTypes _stateChange = StateChangeTypes.UNKNOWN;          
                Match _match = Regex.Match(State, @"(?<state>\w+):(?<data>.+)");
                if (_match.Success)
                {
                    State = _match.Groups["state"].Value;
                    _stateInfo = _match.Groups["data"].Value;
                    _stateChange = (StateChangeTypes)Enum.Parse(typeof(StateChangeTypes), State, true); 
                }
                else
                    _stateChange = (StateChangeTypes)Enum.Parse(typeof(StateChangeTypes), State, true);

                if (Line > 0 && Line <= 5)
                {
                    LineStatus[Line - 1].LineStatus = (UInt16)_stateChange;
                    LineStatus[Line - 1].LineStatusText = State;
                    LineStatus[Line - 1].LineInfo = HttpUtility.HtmlEncode(_stateInfo);
                }
                
            }
            catch  
            {
               
            }
        }

        public bool UpdateStatus(EPMsg statusMsg)
        {
            if (statusMsg != null)
            {
                Match _match;

                // Parse Active Lines
                if (statusMsg.BlockNumber.Equals("INQUIRE_RESULT") && statusMsg.ParameterName.Equals("ACTIVE_PARTIES"))
                {                  
                    _match = Regex.Match(statusMsg.Value, @"(?<line1>.+);(?<line2>.+);(?<line3>.+);(?<line4>.+);(?<line5>.+);");
                    if (_match.Success)
                    {                     
                        UpdateLineStatus(1, _match.Groups["line1"].Value);
                        UpdateLineStatus(2, _match.Groups["line2"].Value);
                        UpdateLineStatus(3, _match.Groups["line3"].Value);
                        UpdateLineStatus(4, _match.Groups["line4"].Value);
                        UpdateLineStatus(5, _match.Groups["line5"].Value);                        

                        return true;
                    }
                }
                // Parse Inquire Results
                else if (statusMsg.BlockNumber.Equals("INQUIRE_RESULT"))
                {
                    // DND
                    if(statusMsg.ParameterName.Equals("DND_STATUS"))
                    {
                        // This branch has no catch, so a token that is not in DND_Status throws
                        // out of UpdateStatus to the caller.
                        DND_Status _enum = (DND_Status)Enum.Parse(typeof(DND_Status), statusMsg.Value, true);
                        DNDStatus = (UInt16)_enum;
                        DNDStatusText = _enum.ToString();
                        return true;
                    }
                    // Call Forward/Waiting
                    else if(statusMsg.ParameterName.Equals("CFW_STATUS"))
                    {                        
                        // Takes the first of the three state words found anywhere in the value;
                        // the status is then read according to that state.
                        _match = Regex.Match(statusMsg.Value, @"(?<state>(INACTIVE|INPROCESS|ACTIVE))");
                        if (_match.Success)
                        {
                            CallForwardWaitingStates _state = (CallForwardWaitingStates)Enum.Parse(typeof(CallForwardWaitingStates), _match.Groups["state"].Value, true);
                            CallForwardState = (UInt16)_state;

                            switch (_state)
                            {
                                case CallForwardWaitingStates.INACTIVE:
                                    {                                        
                                        CallForwardStatus = (UInt16)CallForwardWaitingStatus.DISABLED;
                                        CallForwardStatusText = CallForwardWaitingStatus.DISABLED.ToString();
                                    }
                                    break;
                                case CallForwardWaitingStates.INPROCESS:
                                    {
                                        // The greedy state group leaves the last semicolon field
                                        // as status, for example "CFW-X" from "INPROCESS;CFW-X;".
                                        // The prefix is then removed before parsing, leaving "X".
                                        _match = Regex.Match(statusMsg.Value, @"(?<state>.+);(?<status>.+);");
                                        if (_match.Success)
                                        {
                                            string _cfwStatus = _match.Groups["status"].Value;
                                            _cfwStatus = _cfwStatus.Replace("CFW-","");
                                            CallForwardWaitingStatus _enum = (CallForwardWaitingStatus)Enum.Parse(typeof(CallForwardWaitingStatus), _cfwStatus, true);
                                            CallForwardStatus = (UInt16)_enum;
                                            CallForwardStatusText = _enum.ToString();
                                        }       
                                    }
                                    break;
                                case CallForwardWaitingStates.ACTIVE:
                                    {
                                        // Status is the second-to-last semicolon field, and the
                                        // info group is matched but not stored.
                                        _match = Regex.Match(statusMsg.Value, @"(?<state>.+);(?<status>.+);(?<info>.+)");
                                        if (_match.Success)
                                        {
                                            string _cfwStatus = _match.Groups["status"].Value;
                                            _cfwStatus = _cfwStatus.Replace("CFW-", "");
                                            CallForwardWaitingStatus _enum = (CallForwardWaitingStatus)Enum.Parse(typeof(CallForwardWaitingStatus), _cfwStatus, true);
                                            CallForwardStatus = (UInt16)_enum;
                                            CallForwardStatusText = _enum.ToString();                                         
                                        }
                                    }                                    
                                    break;
                            }

                            // Returns true whenever a state word was found, even if the status
                            // pattern did not match and CallForwardStatus kept its old value.
                            return true;
                        }
                    }
                }
                // Parse Notifications
                else if (statusMsg.BlockNumber.Equals("NOTIFICATION"))
                {
                    if (statusMsg.ParameterName.Equals("STATE_CHANGE"))
                    {
                        _match = Regex.Match(statusMsg.Value, @"PL (?<line>.+);(?<state>.+)");
                        if (_match.Success)
                        {
                            try
                            {
                                UInt16 _line = UInt16.Parse(_match.Groups["line"].Value);
                                String _state = _match.Groups["state"].Value;
                                UpdateLineStatus(_line, _state);
                                return true;
                            }
                            catch 
                            { }
                        }
                    }
                    else if (statusMsg.ParameterName.Equals("INDICATION"))
                    {
                        // For "PL 2;TYPE:STATE" the party number is used only by PARTY_LINE.
                        // Because the type group is greedy, it splits at the last colon.
                        _match = Regex.Match(statusMsg.Value, @"PL (?<party>.+);(?<type>.+):(?<state>.+)");
                        if (_match.Success)
                        {
                            try
                            {
                                NotificationIndicationTypes _type = (NotificationIndicationTypes)Enum.Parse(typeof(NotificationIndicationTypes), _match.Groups["type"].Value, true);
                                NotificationIndicationStatusTypes _status = (NotificationIndicationStatusTypes)Enum.Parse(typeof(NotificationIndicationStatusTypes), _match.Groups["state"].Value, true);
                                switch (_type)
                                {                                        
                                    case NotificationIndicationTypes.BUSY:
                                        BusyStatus = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.CALL_WAITING_CALLEE:
                                        CallWaiting = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.HOLD:
                                        HoldStatus = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.MUTE:
                                        MuteStatus = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.PARTY_LINE:
                                        {
                                            UInt16 _id = UInt16.Parse(_match.Groups["party"].Value);
                                            // A party outside 1..5 is ignored, but the message
                                            // still counts as handled.
                                            if(_id > 0 && _id <=5)
                                                LineStatus[_id - 1].LineLEDState = (UInt16)_status;
                                        }
                                        break;
                                    case NotificationIndicationTypes.RINGBACK:
                                        RingBackStatus = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.RINGING:
                                        RingingStatus = (UInt16)_status;
                                        break;
                                    case NotificationIndicationTypes.WARNING_ERR:
                                        WarningErrorStatus = (UInt16)_status;
                                        break;
                                }
                                return true;
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the array and its elements, so references held to the old LineStatus array no
        /// longer receive updates.
        /// </summary>
        public void ClearStatus()
        {
            HoldStatus = 0;
            MuteStatus = 0;
            RingBackStatus = 0;
            RingingStatus = 0;
            CallForwardState = 0;
            CallForwardStatus = 0;
            CallForwardStatusText = String.Empty;
            DNDStatus = 0;
            DNDStatusText = string.Empty;
            BusyStatus = 0;
            WarningErrorStatus = 0;
            CallWaiting = 0;
            LineStatus = new VoipLineState[5];
            for (int i = 0; i < LineStatus.Length; i++)
                LineStatus[i] = new VoipLineState((UInt16)(i + 1));
        }

    }


}
