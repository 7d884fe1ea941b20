/*
 * Connects a control module's buttons, text input and parameters to a VoIP dialer component held
 * in DIALER, and sends the dialer's reports back out as feedback signals. Each digital input
 * handler makes one call on DIALER with a fixed argument, such as a line number from 1 to 5 or a
 * keypad character, and DIALNUMBER passes its whole string. The dialer reports back through four
 * callbacks that FunctionMain registers, and these copy the initialization flag, keypad text,
 * error texts and line, forward and do-not-disturb status onto outputs. LogosSplusInitialize
 * creates and wires every signal, and LogosSimplSharpInitialize creates DIALER. FunctionMain seeds
 * the outputs, waits for initialization, registers the callbacks and only then calls Configure.
 * Most status outputs are rewritten only when their numeric value differs from what the output
 * already holds, so the paired text outputs change only together with their number.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_LORNEDEX_CONVERGEPRO2_VOIPDIALER_CONTROL_V1_2
{
    /// <summary>
    /// One instance of this class serves one module in the program, and it owns one dialer
    /// component. Inputs arrive as signal events and are forwarded to DIALER. Results arrive as
    /// delegate calls from DIALER and are written to outputs. Nothing else is kept between calls
    /// except the values already sitting on the output signals, which the status callback reads
    /// back to decide what changed.
    /// </summary>
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_VOIPDIALER_CONTROL_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each digital input below is bound in LogosSplusInitialize to its index constant and to
        /// one push handler. The keypad digit, star and pound inputs also get a release handler.
        /// POLL sends DIALER.Poll each time it goes high.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput POLL;
        /// <summary>
        /// SELECT_LINE1 to SELECT_LINE5 send SelectLine with 1 to 5. These 1-based numbers line up
        /// with LineStatus indexes 0 to 4, which the status callback reads for the LINE1 to LINE5
        /// outputs.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput SELECT_LINE1;
        Crestron.Logos.SplusObjects.DigitalInput SELECT_LINE2;
        Crestron.Logos.SplusObjects.DigitalInput SELECT_LINE3;
        Crestron.Logos.SplusObjects.DigitalInput SELECT_LINE4;
        Crestron.Logos.SplusObjects.DigitalInput SELECT_LINE5;
        /// <summary>
        /// CONFERENCE_LINE1 to CONFERENCE_LINE5 send Conference with the same 1-to-5 numbering that
        /// the select inputs use.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CONFERENCE_LINE1;
        Crestron.Logos.SplusObjects.DigitalInput CONFERENCE_LINE2;
        Crestron.Logos.SplusObjects.DigitalInput CONFERENCE_LINE3;
        Crestron.Logos.SplusObjects.DigitalInput CONFERENCE_LINE4;
        Crestron.Logos.SplusObjects.DigitalInput CONFERENCE_LINE5;
        /// <summary>
        /// REJECT_LINE1 to REJECT_LINE5 send Reject with line numbers 1 to 5.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput REJECT_LINE1;
        Crestron.Logos.SplusObjects.DigitalInput REJECT_LINE2;
        Crestron.Logos.SplusObjects.DigitalInput REJECT_LINE3;
        Crestron.Logos.SplusObjects.DigitalInput REJECT_LINE4;
        Crestron.Logos.SplusObjects.DigitalInput REJECT_LINE5;
        /// <summary>
        /// KEYPAD_0 to KEYPAD_9, KEYPAD_STAR and KEYPAD_POUND each send a one-character string: "0"
        /// to "9", "*" or "#". The character goes to DigitPressed on push and to DigitReleased on
        /// release.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_0;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_1;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_2;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_3;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_4;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_5;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_6;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_7;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_8;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_9;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_STAR;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_POUND;
        /// <summary>
        /// KEYPAD_DIAL, KEYPAD_CLEAR and KEYPAD_BACKSPACE react to push only and call Dial,
        /// ClearKeypadText and BackSpaceKeypadText, none of which takes an argument.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_DIAL;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_CLEAR;
        Crestron.Logos.SplusObjects.DigitalInput KEYPAD_BACKSPACE;
        /// <summary>
        /// Call-handling inputs each map to one argument-free DIALER method of matching name: HOLD,
        /// TRANSFER, BLINDTRANSFER, ONHOOK, OFFHOOK, HOOKTOGGLE and REDIAL.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput HOLD;
        Crestron.Logos.SplusObjects.DigitalInput TRANSFER;
        Crestron.Logos.SplusObjects.DigitalInput BLINDTRANSFER;
        Crestron.Logos.SplusObjects.DigitalInput ONHOOK;
        Crestron.Logos.SplusObjects.DigitalInput OFFHOOK;
        Crestron.Logos.SplusObjects.DigitalInput HOOKTOGGLE;
        Crestron.Logos.SplusObjects.DigitalInput REDIAL;
        /// <summary>
        /// Call-forward inputs map to CallForwardDisable, CallForwardEnable, CallForwardBusy and
        /// CallForwardNoAnswer. The result only shows once the dialer reports a status through
        /// ONVOIPSTATUSCHANGE.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CALLFORWARDDISABLE;
        Crestron.Logos.SplusObjects.DigitalInput CALLFORWARDENABLE;
        Crestron.Logos.SplusObjects.DigitalInput CALLFORWARDBUSY;
        Crestron.Logos.SplusObjects.DigitalInput CALLFORWARDNOANSWER;
        /// <summary>
        /// Do-not-disturb inputs map to DNDDisable, DNDCallMute and DNDCallReject. DNDSTATUS_FB and
        /// DNDSTATUS_TEXT reflect the outcome only through the status callback.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput DNDDISABLE;
        Crestron.Logos.SplusObjects.DigitalInput DNDCALLMUTE;
        Crestron.Logos.SplusObjects.DigitalInput DNDCALLREJECT;
        /// <summary>
        /// MUTEON, MUTEOFF and MUTETOGGLE each call their own DIALER method. MUTESTATUS_FB is set
        /// only from the status callback, never by these handlers directly.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput MUTEON;
        Crestron.Logos.SplusObjects.DigitalInput MUTEOFF;
        Crestron.Logos.SplusObjects.DigitalInput MUTETOGGLE;
        /// <summary>
        /// CLEARERRORS calls DIALER.ClearErrors. The ERRORTEXT outputs change only when
        /// ONVOIPERRORCHANGE is called.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CLEARERRORS;
        /// <summary>
        /// DIALNUMBER is created with a maximum length of 50 characters. Every change passes the
        /// whole current string to DIALER.DialNumber.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput DIALNUMBER;
        /// <summary>
        /// IS_INITIALIZED is written only by ONINITIALIZECHANGE, with the value the dialer passes
        /// in.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
        /// <summary>
        /// These seven digital feedbacks are rewritten on every status callback, with no change
        /// check. Each gets the matching flag from the VoIPStatus object.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput HOLDSTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput MUTESTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput RINGBACKSTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput RINGINGSTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput BUSYSTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput WARNINGERRORSTATUS_FB;
        Crestron.Logos.SplusObjects.DigitalOutput CALLWAITING_FB;
        /// <summary>
        /// LINE1LED_FB to LINE5LED_FB take LineLEDState from LineStatus[0] to LineStatus[4]. Each
        /// is written only when the new value differs from the one the output already holds.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput LINE1LED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE2LED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE3LED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE4LED_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE5LED_FB;
        /// <summary>
        /// LINE1STATE_FB to LINE5STATE_FB hold each line's numeric state. A change here is the only
        /// trigger that also refreshes the matching LINEnSTATE_TEXT and LINEnINFO_TEXT.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput LINE1STATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE2STATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE3STATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE4STATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput LINE5STATE_FB;
        /// <summary>
        /// CALLFORWARDSTATE_FB and CALLFORWARDSTATUS_FB are updated as a pair, together with
        /// CALLFORWARDSTATUS_TEXT, whenever either number changes. FunctionMain seeds only the
        /// status output, with -1.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput CALLFORWARDSTATE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput CALLFORWARDSTATUS_FB;
        /// <summary>
        /// DNDSTATUS_FB is seeded with -1 in FunctionMain. It is rewritten, along with
        /// DNDSTATUS_TEXT, only when the reported DNDStatus differs from it.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput DNDSTATUS_FB;
        /// <summary>
        /// KEYPAD_TEXT is written only by ONKEYPADTEXTCHANGE. Digit, clear and backspace presses
        /// show here only after the dialer reports the new text.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput KEYPAD_TEXT;
        /// <summary>
        /// Each line's state text starts as "UNKNOWN" from FunctionMain. It keeps that value until
        /// the first report whose numeric line state differs from the matching LINEnSTATE_FB.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput LINE1STATE_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE2STATE_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE3STATE_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE4STATE_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE5STATE_TEXT;
        /// <summary>
        /// Line info texts are not seeded in FunctionMain. They are written only alongside a change
        /// in the matching numeric line state.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput LINE1INFO_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE2INFO_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE3INFO_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE4INFO_TEXT;
        Crestron.Logos.SplusObjects.StringOutput LINE5INFO_TEXT;
        Crestron.Logos.SplusObjects.StringOutput CALLFORWARDSTATUS_TEXT;
        Crestron.Logos.SplusObjects.StringOutput DNDSTATUS_TEXT;
        /// <summary>
        /// ERRORTEXT1 to ERRORTEXT4 start empty from FunctionMain. All four are overwritten
        /// together on every error callback.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput ERRORTEXT1;
        Crestron.Logos.SplusObjects.StringOutput ERRORTEXT2;
        Crestron.Logos.SplusObjects.StringOutput ERRORTEXT3;
        Crestron.Logos.SplusObjects.StringOutput ERRORTEXT4;
        /// <summary>
        /// COMMAND_PROCESSOR_ID is passed, cast to ushort, as the first argument of
        /// DIALER.Configure in FunctionMain.
        /// </summary>
        UShortParameter COMMAND_PROCESSOR_ID;
        /// <summary>
        /// CHANNEL_NAME is converted to a string and passed as the second argument of
        /// DIALER.Configure.
        /// </summary>
        StringParameter CHANNEL_NAME;
        
        /// <summary>
        /// DIALER is created in LogosSimplSharpInitialize. Every handler and FunctionMain
        /// dereference it, so a push that arrives while it is still null throws, and the exception
        /// goes to ObjectCatchHandler.
        /// </summary>
        private TelroVo.Components.VoIPDialerComponent DIALER;
        
        /// <summary>
        /// Called by the dialer through the IntegerCallback that FunctionMain registers. It copies
        /// STATE straight onto IS_INITIALIZED. There is no catch block, so an exception thrown here
        /// passes back to the dialer after ObjectFinallyHandler runs.
        /// </summary>
        public void ONINITIALIZECHANGE(ushort STATE ) 
            { 
            try 
            { 
                // Callbacks from the component enter through
                // SplusSimplSharpDelegateThreadStartCode rather than SplusThreadStartCode, because
                // no signal event argument exists for them.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 114;
                IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
                
            
            }
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Called by the dialer whenever its keypad text changes. It converts the SimplSharpString
        /// to a plain string and replaces KEYPAD_TEXT in full, so an empty text clears the output.
        /// </summary>
        public void ONKEYPADTEXTCHANGE(SimplSharpString TEXT ) 
            { 
            try 
            { 
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 119;
                KEYPAD_TEXT  .UpdateValue ( TEXT .ToString()  ) ; 
                
            
            }
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Called by the dialer with a VoIPError object. All four error texts are written each
        /// time, with no comparison, so a report with empty fields blanks the matching outputs. A
        /// null ERRORS throws at the first access, and that exception passes back to the caller
        /// because there is no catch.
        /// </summary>
        public void ONVOIPERRORCHANGE(TelroVo.LornedexPro2_Support.VoIPError ERRORS ) 
            { 
            try 
            { 
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 124;
                // The four texts are written in a fixed order. If one field access throws, the
                // outputs already written keep their new values and the rest keep their old ones.
                ERRORTEXT1  .UpdateValue ( ERRORS . ErrorText1  ) ; 
                __context__.SourceCodeLine = 125;
                ERRORTEXT2  .UpdateValue ( ERRORS . ErrorText2  ) ; 
                __context__.SourceCodeLine = 126;
                ERRORTEXT3  .UpdateValue ( ERRORS . ErrorText3  ) ; 
                __context__.SourceCodeLine = 127;
                ERRORTEXT4  .UpdateValue ( ERRORS . ErrorText4  ) ; 
                
            
            }
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Called by the dialer with a full VoIPStatus snapshot. Simple flags are copied every
        /// time, while grouped values (do-not-disturb, call forward, and each line's LED and state)
        /// are compared with the values already on the outputs. Text outputs are refreshed only
        /// when their number changes. Outputs are written in order, so an exception partway through
        /// leaves earlier outputs updated; for example, a LineStatus with fewer than five entries
        /// throws at the first missing index.
        /// </summary>
        public void ONVOIPSTATUSCHANGE(TelroVo.LornedexPro2_Support.VoIPStatus STATUS ) 
            { 
            try 
            { 
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 132;
                // The seven flags are written unconditionally. Repeated identical reports
                // therefore rewrite them every time, unlike the grouped values below.
                HOLDSTATUS_FB  .Value = (ushort) ( STATUS.HoldStatus ) ; 
                __context__.SourceCodeLine = 133;
                MUTESTATUS_FB  .Value = (ushort) ( STATUS.MuteStatus ) ; 
                __context__.SourceCodeLine = 134;
                RINGBACKSTATUS_FB  .Value = (ushort) ( STATUS.RingBackStatus ) ; 
                __context__.SourceCodeLine = 135;
                RINGINGSTATUS_FB  .Value = (ushort) ( STATUS.RingingStatus ) ; 
                __context__.SourceCodeLine = 136;
                BUSYSTATUS_FB  .Value = (ushort) ( STATUS.BusyStatus ) ; 
                __context__.SourceCodeLine = 137;
                WARNINGERRORSTATUS_FB  .Value = (ushort) ( STATUS.WarningErrorStatus ) ; 
                __context__.SourceCodeLine = 138;
                CALLWAITING_FB  .Value = (ushort) ( STATUS.CallWaiting ) ; 
                __context__.SourceCodeLine = 140;
                // The output's current value serves as the last-known DND state. With the -1 seed
                // from FunctionMain, the first report updates both number and text unless
                // DNDStatus equals the seed. If only DNDStatusText changes while DNDStatus stays
                // the same, DNDSTATUS_TEXT keeps its old text.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DNDSTATUS_FB  .Value != STATUS.DNDStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 142;
                    // The number is stored before the text, so the next comparison sees the value
                    // just written even if the text update throws.
                    DNDSTATUS_FB  .Value = STATUS.DNDStatus ; 
                    __context__.SourceCodeLine = 143;
                    DNDSTATUS_TEXT  .UpdateValue ( STATUS . DNDStatusText  ) ; 
                    } 
                
                __context__.SourceCodeLine = 146;
                // Either number changing triggers all three writes. Example: the outputs hold
                // state 1 and status 0, and a report brings state 1 and status 2. The second
                // comparison is true, so state 1, status 2 and the new text are all written. A
                // report with both numbers unchanged leaves the text untouched even if
                // CallForwardStatusText differs.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( CALLFORWARDSTATUS_FB  .Value != STATUS.CallForwardStatus )) || Functions.TestForTrue( Functions.BoolToInt( CALLFORWARDSTATE_FB  .Value != STATUS.CallForwardState )) ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 148;
                    // The state is written before the status and the text, matching the order the
                    // outputs are compared in on the next call.
                    CALLFORWARDSTATE_FB  .Value = STATUS.CallForwardState ; 
                    __context__.SourceCodeLine = 149;
                    CALLFORWARDSTATUS_FB  .Value = STATUS.CallForwardStatus ; 
                    __context__.SourceCodeLine = 150;
                    CALLFORWARDSTATUS_TEXT  .UpdateValue ( STATUS . CallForwardStatusText  ) ; 
                    } 
                
                __context__.SourceCodeLine = 153;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE1LED_FB  .Value != STATUS.LineStatus[ 0 ].LineLEDState ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 154;
                    LINE1LED_FB  .Value = STATUS.LineStatus[ 0 ].LineLEDState ; 
                    } 
                
                __context__.SourceCodeLine = 156;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE2LED_FB  .Value != STATUS.LineStatus[ 1 ].LineLEDState ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 157;
                    LINE2LED_FB  .Value = STATUS.LineStatus[ 1 ].LineLEDState ; 
                    } 
                
                __context__.SourceCodeLine = 159;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE3LED_FB  .Value != STATUS.LineStatus[ 2 ].LineLEDState ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 160;
                    LINE3LED_FB  .Value = STATUS.LineStatus[ 2 ].LineLEDState ; 
                    } 
                
                __context__.SourceCodeLine = 162;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE4LED_FB  .Value != STATUS.LineStatus[ 3 ].LineLEDState ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 163;
                    LINE4LED_FB  .Value = STATUS.LineStatus[ 3 ].LineLEDState ; 
                    } 
                
                __context__.SourceCodeLine = 165;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE5LED_FB  .Value != STATUS.LineStatus[ 4 ].LineLEDState ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 166;
                    LINE5LED_FB  .Value = STATUS.LineStatus[ 4 ].LineLEDState ; 
                    } 
                
                __context__.SourceCodeLine = 168;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE1STATE_FB  .Value != STATUS.LineStatus[ 0 ].LineStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 170;
                    // The number is written first so that the next report compares against it. The
                    // state text and info text follow from the same LineStatus entry.
                    LINE1STATE_FB  .Value = STATUS.LineStatus[ 0 ].LineStatus ; 
                    __context__.SourceCodeLine = 171;
                    LINE1STATE_TEXT  .UpdateValue ( STATUS . LineStatus [ 0 ] . LineStatusText  ) ; 
                    __context__.SourceCodeLine = 172;
                    LINE1INFO_TEXT  .UpdateValue ( STATUS . LineStatus [ 0 ] . LineInfo  ) ; 
                    } 
                
                __context__.SourceCodeLine = 175;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE2STATE_FB  .Value != STATUS.LineStatus[ 1 ].LineStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 177;
                    LINE2STATE_FB  .Value = STATUS.LineStatus[ 1 ].LineStatus ; 
                    __context__.SourceCodeLine = 178;
                    LINE2STATE_TEXT  .UpdateValue ( STATUS . LineStatus [ 1 ] . LineStatusText  ) ; 
                    __context__.SourceCodeLine = 179;
                    LINE2INFO_TEXT  .UpdateValue ( STATUS . LineStatus [ 1 ] . LineInfo  ) ; 
                    } 
                
                __context__.SourceCodeLine = 182;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE3STATE_FB  .Value != STATUS.LineStatus[ 2 ].LineStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 184;
                    LINE3STATE_FB  .Value = STATUS.LineStatus[ 2 ].LineStatus ; 
                    __context__.SourceCodeLine = 185;
                    LINE3STATE_TEXT  .UpdateValue ( STATUS . LineStatus [ 2 ] . LineStatusText  ) ; 
                    __context__.SourceCodeLine = 186;
                    LINE3INFO_TEXT  .UpdateValue ( STATUS . LineStatus [ 2 ] . LineInfo  ) ; 
                    } 
                
                __context__.SourceCodeLine = 189;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE4STATE_FB  .Value != STATUS.LineStatus[ 3 ].LineStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 191;
                    LINE4STATE_FB  .Value = STATUS.LineStatus[ 3 ].LineStatus ; 
                    __context__.SourceCodeLine = 192;
                    LINE4STATE_TEXT  .UpdateValue ( STATUS . LineStatus [ 3 ] . LineStatusText  ) ; 
                    __context__.SourceCodeLine = 193;
                    LINE4INFO_TEXT  .UpdateValue ( STATUS . LineStatus [ 3 ] . LineInfo  ) ; 
                    } 
                
                __context__.SourceCodeLine = 196;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LINE5STATE_FB  .Value != STATUS.LineStatus[ 4 ].LineStatus ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 198;
                    LINE5STATE_FB  .Value = STATUS.LineStatus[ 4 ].LineStatus ; 
                    __context__.SourceCodeLine = 199;
                    LINE5STATE_TEXT  .UpdateValue ( STATUS . LineStatus [ 4 ] . LineStatusText  ) ; 
                    __context__.SourceCodeLine = 200;
                    LINE5INFO_TEXT  .UpdateValue ( STATUS . LineStatus [ 4 ] . LineInfo  ) ; 
                    } 
                
            
            }
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Runs on each rising edge of POLL and asks the dialer to poll. Any status or error that
        /// results returns only through the registered callbacks.
        /// </summary>
        object POLL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            // The cast sits outside the try block. An argument that is not a SignalEventArgs would
            // throw InvalidCastException before the catch and finally below take effect.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // The event argument is handed to SplusThreadStartCode here and to
                // ObjectFinallyHandler in the finally block, so each signal-event handler pairs
                // the two calls.
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 211;
                DIALER . Poll ( ) ; 
                
                
            }
            
            catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Every signal handler returns the module object itself, whether or not the DIALER
            // call threw, because the catch swallows the exception after passing it to
            // ObjectCatchHandler.
            return this;
            
        }
        
    object SELECT_LINE1_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 219;
            DIALER . SelectLine ( (ushort)( 1 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends line number 2. Feedback for this line comes from LineStatus[1].
/// </summary>
object SELECT_LINE2_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 224;
        DIALER . SelectLine ( (ushort)( 2 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Sends line number 3. Feedback comes from LineStatus[2].
    /// </summary>
    object SELECT_LINE3_OnPush_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 229;
            DIALER . SelectLine ( (ushort)( 3 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends line number 4. Feedback comes from LineStatus[3].
/// </summary>
object SELECT_LINE4_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 234;
        DIALER . SelectLine ( (ushort)( 4 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Sends line number 5, the highest number these handlers use. Feedback comes from
    /// LineStatus[4].
    /// </summary>
    object SELECT_LINE5_OnPush_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 239;
            DIALER . SelectLine ( (ushort)( 5 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object CONFERENCE_LINE1_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 247;
        DIALER . Conference ( (ushort)( 1 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    object CONFERENCE_LINE2_OnPush_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 252;
            DIALER . Conference ( (ushort)( 2 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object CONFERENCE_LINE3_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 257;
        DIALER . Conference ( (ushort)( 3 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    object CONFERENCE_LINE4_OnPush_9 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 262;
            DIALER . Conference ( (ushort)( 4 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object CONFERENCE_LINE5_OnPush_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 267;
        DIALER . Conference ( (ushort)( 5 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    object REJECT_LINE1_OnPush_11 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 275;
            DIALER . Reject ( (ushort)( 1 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object REJECT_LINE2_OnPush_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 280;
        DIALER . Reject ( (ushort)( 2 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    object REJECT_LINE3_OnPush_13 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 285;
            DIALER . Reject ( (ushort)( 3 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object REJECT_LINE4_OnPush_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 290;
        DIALER . Reject ( (ushort)( 4 ) ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    object REJECT_LINE5_OnPush_15 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 295;
            DIALER . Reject ( (ushort)( 5 ) ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Key presses are split into press and release calls carrying the same character. A tap of
/// KEYPAD_0 therefore reaches the dialer as DigitPressed("0") followed by DigitReleased("0").
/// </summary>
object KEYPAD_0_OnPush_16 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 303;
        DIALER . DigitPressed ( "0" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// The release handler for "0" is wired to OnDigitalRelease, so it runs on the falling edge of
    /// KEYPAD_0.
    /// </summary>
    object KEYPAD_0_OnRelease_17 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 307;
            DIALER . DigitReleased ( "0" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "1".
/// </summary>
object KEYPAD_1_OnPush_18 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 312;
        DIALER . DigitPressed ( "1" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "1", paired with the push handler above.
    /// </summary>
    object KEYPAD_1_OnRelease_19 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 316;
            DIALER . DigitReleased ( "1" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "2".
/// </summary>
object KEYPAD_2_OnPush_20 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 321;
        DIALER . DigitPressed ( "2" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "2".
    /// </summary>
    object KEYPAD_2_OnRelease_21 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 325;
            DIALER . DigitReleased ( "2" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "3".
/// </summary>
object KEYPAD_3_OnPush_22 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 330;
        DIALER . DigitPressed ( "3" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "3".
    /// </summary>
    object KEYPAD_3_OnRelease_23 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 334;
            DIALER . DigitReleased ( "3" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "4".
/// </summary>
object KEYPAD_4_OnPush_24 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 339;
        DIALER . DigitPressed ( "4" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "4".
    /// </summary>
    object KEYPAD_4_OnRelease_25 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 343;
            DIALER . DigitReleased ( "4" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "5".
/// </summary>
object KEYPAD_5_OnPush_26 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 348;
        DIALER . DigitPressed ( "5" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "5".
    /// </summary>
    object KEYPAD_5_OnRelease_27 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 352;
            DIALER . DigitReleased ( "5" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "6".
/// </summary>
object KEYPAD_6_OnPush_28 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 357;
        DIALER . DigitPressed ( "6" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "6".
    /// </summary>
    object KEYPAD_6_OnRelease_29 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 361;
            DIALER . DigitReleased ( "6" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "7".
/// </summary>
object KEYPAD_7_OnPush_30 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 366;
        DIALER . DigitPressed ( "7" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "7".
    /// </summary>
    object KEYPAD_7_OnRelease_31 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 370;
            DIALER . DigitReleased ( "7" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "8".
/// </summary>
object KEYPAD_8_OnPush_32 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 375;
        DIALER . DigitPressed ( "8" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "8".
    /// </summary>
    object KEYPAD_8_OnRelease_33 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 379;
            DIALER . DigitReleased ( "8" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Press of key "9".
/// </summary>
object KEYPAD_9_OnPush_34 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 384;
        DIALER . DigitPressed ( "9" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of key "9".
    /// </summary>
    object KEYPAD_9_OnRelease_35 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 388;
            DIALER . DigitReleased ( "9" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Star is passed as the one-character string "*", in the same form as the digits.
/// </summary>
object KEYPAD_STAR_OnPush_36 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 393;
        DIALER . DigitPressed ( "*" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of the star key, sending "*" again.
    /// </summary>
    object KEYPAD_STAR_OnRelease_37 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 397;
            DIALER . DigitReleased ( "*" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Pound is passed as "#".
/// </summary>
object KEYPAD_POUND_OnPush_38 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 402;
        DIALER . DigitPressed ( "#" ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Release of the pound key, sending "#" again.
    /// </summary>
    object KEYPAD_POUND_OnRelease_39 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 406;
            DIALER . DigitReleased ( "#" ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Dial takes no argument, unlike DIALNUMBER, which passes the number itself as a string.
/// </summary>
object KEYPAD_DIAL_OnPush_40 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 411;
        DIALER . Dial ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Clearing is requested from the dialer. KEYPAD_TEXT is left alone here and changes only when
    /// ONKEYPADTEXTCHANGE is called.
    /// </summary>
    object KEYPAD_CLEAR_OnPush_41 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 416;
            DIALER . ClearKeypadText ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Backspace is requested from the dialer. As with clear, the displayed text updates only through
/// the keypad-text callback.
/// </summary>
object KEYPAD_BACKSPACE_OnPush_42 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 421;
        DIALER . BackSpaceKeypadText ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// On-hook request with no argument. Hook state is not mirrored by any output in this module
    /// other than the line state and status feedbacks.
    /// </summary>
    object ONHOOK_OnPush_43 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 429;
            DIALER . OnHook ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Off-hook request with no argument.
/// </summary>
object OFFHOOK_OnPush_44 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 434;
        DIALER . OffHook ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Hook toggle request. The module keeps no hook state of its own; it only forwards the push.
    /// </summary>
    object HOOKTOGGLE_OnPush_45 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 439;
            DIALER . HookToggle ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Redial request with no argument.
/// </summary>
object REDIAL_OnPush_46 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 444;
        DIALER . Redial ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Runs on every serial change of DIALNUMBER and forwards the whole current string, up to the
    /// 50-character limit. A change to an empty string is forwarded as well.
    /// </summary>
    object DIALNUMBER_OnChange_47 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 449;
            DIALER . DialNumber ( DIALNUMBER .ToString() ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Hold request. HOLDSTATUS_FB follows only from the next status callback, where it is copied every
/// time.
/// </summary>
object HOLD_OnPush_48 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 454;
        DIALER . Hold ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Transfer request with no argument.
    /// </summary>
    object TRANSFER_OnPush_49 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 459;
            DIALER . Transfer ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Blind transfer request with no argument.
/// </summary>
object BLINDTRANSFER_OnPush_50 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 464;
        DIALER . BlindTransfer ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Disables call forwarding. The result appears on the three call-forward outputs only if the
    /// next reported state or status number differs from the current one.
    /// </summary>
    object CALLFORWARDDISABLE_OnPush_51 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 472;
            DIALER . CallForwardDisable ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Enables call forwarding.
/// </summary>
object CALLFORWARDENABLE_OnPush_52 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 477;
        DIALER . CallForwardEnable ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Requests call forward on busy.
    /// </summary>
    object CALLFORWARDBUSY_OnPush_53 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 482;
            DIALER . CallForwardBusy ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Requests call forward on no answer.
/// </summary>
object CALLFORWARDNOANSWER_OnPush_54 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 487;
        DIALER . CallForwardNoAnswer ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Turns do-not-disturb off in the dialer. DNDSTATUS_FB changes only when a later report
    /// carries a different DNDStatus.
    /// </summary>
    object DNDDISABLE_OnPush_55 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 495;
            DIALER . DNDDisable ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Requests the DND call-mute mode.
/// </summary>
object DNDCALLMUTE_OnPush_56 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 500;
        DIALER . DNDCallMute ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Requests the DND call-reject mode.
    /// </summary>
    object DNDCALLREJECT_OnPush_57 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 505;
            DIALER . DNDCallReject ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Mute off. MUTEOFF's handler is registered before MUTEON's, but each input has its own handler,
/// so the order of registration has no effect on which call is made.
/// </summary>
object MUTEOFF_OnPush_58 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 513;
        DIALER . MuteOff ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Mute on.
    /// </summary>
    object MUTEON_OnPush_59 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 518;
            DIALER . MuteOn ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Mute toggle. The current mute state lives in the dialer and is read back through MUTESTATUS_FB.
/// </summary>
object MUTETOGGLE_OnPush_60 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        __context__.SourceCodeLine = 523;
        DIALER . MuteToggle ( ) ; 
        
        
    }
    
    catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}
    
    /// <summary>
    /// Clear-errors request. The error outputs keep their texts until the dialer calls
    /// ONVOIPERRORCHANGE again.
    /// </summary>
    object CLEARERRORS_OnPush_61 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            __context__.SourceCodeLine = 531;
            DIALER . ClearErrors ( ) ; 
            
            
        }
        
        catch(System.Exception __e__) { ObjectCatchHandler(__e__); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Puts the outputs into a known starting state, waits until initialization completes, then
/// connects and configures the dialer. The callbacks are registered before Configure is called, so
/// any report raised during or after configuration reaches this module. Any exception is passed to
/// ObjectCatchHandler, and the remaining steps after the failing one are skipped.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 542;
        // Line state texts start as "UNKNOWN". Because the status callback writes them only when
        // the numeric state changes, this text remains until a differing state is reported.
        LINE1STATE_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 543;
        LINE2STATE_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 544;
        LINE3STATE_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 545;
        LINE4STATE_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 546;
        LINE5STATE_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 548;
        // Seeding with -1 gives the change test in ONVOIPSTATUSCHANGE a value to compare against.
        // A first report with any other status number then writes the status, the state and the
        // text. Only the status is seeded; CALLFORWARDSTATE_FB is left as it was.
        CALLFORWARDSTATUS_FB  .Value = Functions.ToInteger( -( 1 ) ) ; 
        __context__.SourceCodeLine = 549;
        CALLFORWARDSTATUS_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 551;
        // The same -1 seed for do-not-disturb makes the first report that carries a different
        // DNDStatus update both DNDSTATUS_FB and DNDSTATUS_TEXT.
        DNDSTATUS_FB  .Value = Functions.ToInteger( -( 1 ) ) ; 
        __context__.SourceCodeLine = 552;
        DNDSTATUS_TEXT  .UpdateValue ( "UNKNOWN"  ) ; 
        __context__.SourceCodeLine = 554;
        // All four error texts start empty, matching the form that ONVOIPERRORCHANGE writes when
        // the dialer reports blank fields.
        ERRORTEXT1  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 555;
        ERRORTEXT2  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 556;
        ERRORTEXT3  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 557;
        ERRORTEXT4  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 559;
        // Blocks until initialization completes. Everything that talks to the dialer happens after
        // this point, while the output seeding above it runs first.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 561;
        // Each assignment replaces any delegate DIALER held before. The four callbacks route the
        // initialized flag, keypad text, status and errors to the methods at the top of this
        // class.
        DIALER . OnInitializeChange = new TelroVo.IntegerCallback( ONINITIALIZECHANGE ) ; 
        __context__.SourceCodeLine = 562;
        DIALER . OnKeypadTextChange = new TelroVo.StringCallback( ONKEYPADTEXTCHANGE ) ; 
        __context__.SourceCodeLine = 563;
        DIALER . OnVoIPStatusChange = new TelroVo.Components.VoIPStatusCallback( ONVOIPSTATUSCHANGE ) ; 
        __context__.SourceCodeLine = 564;
        DIALER . OnVoIPErrorChange = new TelroVo.Components.VoIPErrorCallback( ONVOIPERRORCHANGE ) ; 
        __context__.SourceCodeLine = 566;
        // Configure is the last step and receives the processor ID parameter cast to ushort and
        // the channel name as a string. Everything it may report back is already wired at this
        // point.
        DIALER . Configure ( (ushort)( COMMAND_PROCESSOR_ID  .Value ) , CHANNEL_NAME .ToString() ) ; 
        
        
    }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        // Returns the object it was given, whether or not an exception was caught.
        return __obj__;
        
    }
    /// <summary>
    /// Builds every signal object, registers it in the base class's list under its index constant,
    /// and attaches the event handlers. The index constants decide which signal slot each field
    /// binds to. Digital inputs, digital outputs, analog and serial outputs, string inputs and
    /// parameters each have their own numbering.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // The NVRAM structure is created first and, after the handlers are attached, populated and
        // stored in NVRAM. It declares no members.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each input is created with its slot index and this module, then added to
        // m_DigitalInputList under the same index. For example, POLL is slot 0 and CLEARERRORS is
        // slot 48, which accounts for all 49 digital inputs.
        POLL = new Crestron.Logos.SplusObjects.DigitalInput( POLL__DigitalInput__, this );
        m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
        
        SELECT_LINE1 = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_LINE1__DigitalInput__, this );
        m_DigitalInputList.Add( SELECT_LINE1__DigitalInput__, SELECT_LINE1 );
        
        SELECT_LINE2 = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_LINE2__DigitalInput__, this );
        m_DigitalInputList.Add( SELECT_LINE2__DigitalInput__, SELECT_LINE2 );
        
        SELECT_LINE3 = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_LINE3__DigitalInput__, this );
        m_DigitalInputList.Add( SELECT_LINE3__DigitalInput__, SELECT_LINE3 );
        
        SELECT_LINE4 = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_LINE4__DigitalInput__, this );
        m_DigitalInputList.Add( SELECT_LINE4__DigitalInput__, SELECT_LINE4 );
        
        SELECT_LINE5 = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_LINE5__DigitalInput__, this );
        m_DigitalInputList.Add( SELECT_LINE5__DigitalInput__, SELECT_LINE5 );
        
        CONFERENCE_LINE1 = new Crestron.Logos.SplusObjects.DigitalInput( CONFERENCE_LINE1__DigitalInput__, this );
        m_DigitalInputList.Add( CONFERENCE_LINE1__DigitalInput__, CONFERENCE_LINE1 );
        
        CONFERENCE_LINE2 = new Crestron.Logos.SplusObjects.DigitalInput( CONFERENCE_LINE2__DigitalInput__, this );
        m_DigitalInputList.Add( CONFERENCE_LINE2__DigitalInput__, CONFERENCE_LINE2 );
        
        CONFERENCE_LINE3 = new Crestron.Logos.SplusObjects.DigitalInput( CONFERENCE_LINE3__DigitalInput__, this );
        m_DigitalInputList.Add( CONFERENCE_LINE3__DigitalInput__, CONFERENCE_LINE3 );
        
        CONFERENCE_LINE4 = new Crestron.Logos.SplusObjects.DigitalInput( CONFERENCE_LINE4__DigitalInput__, this );
        m_DigitalInputList.Add( CONFERENCE_LINE4__DigitalInput__, CONFERENCE_LINE4 );
        
        CONFERENCE_LINE5 = new Crestron.Logos.SplusObjects.DigitalInput( CONFERENCE_LINE5__DigitalInput__, this );
        m_DigitalInputList.Add( CONFERENCE_LINE5__DigitalInput__, CONFERENCE_LINE5 );
        
        REJECT_LINE1 = new Crestron.Logos.SplusObjects.DigitalInput( REJECT_LINE1__DigitalInput__, this );
        m_DigitalInputList.Add( REJECT_LINE1__DigitalInput__, REJECT_LINE1 );
        
        REJECT_LINE2 = new Crestron.Logos.SplusObjects.DigitalInput( REJECT_LINE2__DigitalInput__, this );
        m_DigitalInputList.Add( REJECT_LINE2__DigitalInput__, REJECT_LINE2 );
        
        REJECT_LINE3 = new Crestron.Logos.SplusObjects.DigitalInput( REJECT_LINE3__DigitalInput__, this );
        m_DigitalInputList.Add( REJECT_LINE3__DigitalInput__, REJECT_LINE3 );
        
        REJECT_LINE4 = new Crestron.Logos.SplusObjects.DigitalInput( REJECT_LINE4__DigitalInput__, this );
        m_DigitalInputList.Add( REJECT_LINE4__DigitalInput__, REJECT_LINE4 );
        
        REJECT_LINE5 = new Crestron.Logos.SplusObjects.DigitalInput( REJECT_LINE5__DigitalInput__, this );
        m_DigitalInputList.Add( REJECT_LINE5__DigitalInput__, REJECT_LINE5 );
        
        KEYPAD_0 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_0__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_0__DigitalInput__, KEYPAD_0 );
        
        KEYPAD_1 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_1__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_1__DigitalInput__, KEYPAD_1 );
        
        KEYPAD_2 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_2__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_2__DigitalInput__, KEYPAD_2 );
        
        KEYPAD_3 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_3__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_3__DigitalInput__, KEYPAD_3 );
        
        KEYPAD_4 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_4__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_4__DigitalInput__, KEYPAD_4 );
        
        KEYPAD_5 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_5__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_5__DigitalInput__, KEYPAD_5 );
        
        KEYPAD_6 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_6__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_6__DigitalInput__, KEYPAD_6 );
        
        KEYPAD_7 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_7__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_7__DigitalInput__, KEYPAD_7 );
        
        KEYPAD_8 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_8__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_8__DigitalInput__, KEYPAD_8 );
        
        KEYPAD_9 = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_9__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_9__DigitalInput__, KEYPAD_9 );
        
        KEYPAD_STAR = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_STAR__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_STAR__DigitalInput__, KEYPAD_STAR );
        
        KEYPAD_POUND = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_POUND__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_POUND__DigitalInput__, KEYPAD_POUND );
        
        KEYPAD_DIAL = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_DIAL__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_DIAL__DigitalInput__, KEYPAD_DIAL );
        
        KEYPAD_CLEAR = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_CLEAR__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_CLEAR__DigitalInput__, KEYPAD_CLEAR );
        
        KEYPAD_BACKSPACE = new Crestron.Logos.SplusObjects.DigitalInput( KEYPAD_BACKSPACE__DigitalInput__, this );
        m_DigitalInputList.Add( KEYPAD_BACKSPACE__DigitalInput__, KEYPAD_BACKSPACE );
        
        HOLD = new Crestron.Logos.SplusObjects.DigitalInput( HOLD__DigitalInput__, this );
        m_DigitalInputList.Add( HOLD__DigitalInput__, HOLD );
        
        TRANSFER = new Crestron.Logos.SplusObjects.DigitalInput( TRANSFER__DigitalInput__, this );
        m_DigitalInputList.Add( TRANSFER__DigitalInput__, TRANSFER );
        
        BLINDTRANSFER = new Crestron.Logos.SplusObjects.DigitalInput( BLINDTRANSFER__DigitalInput__, this );
        m_DigitalInputList.Add( BLINDTRANSFER__DigitalInput__, BLINDTRANSFER );
        
        ONHOOK = new Crestron.Logos.SplusObjects.DigitalInput( ONHOOK__DigitalInput__, this );
        m_DigitalInputList.Add( ONHOOK__DigitalInput__, ONHOOK );
        
        OFFHOOK = new Crestron.Logos.SplusObjects.DigitalInput( OFFHOOK__DigitalInput__, this );
        m_DigitalInputList.Add( OFFHOOK__DigitalInput__, OFFHOOK );
        
        HOOKTOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( HOOKTOGGLE__DigitalInput__, this );
        m_DigitalInputList.Add( HOOKTOGGLE__DigitalInput__, HOOKTOGGLE );
        
        REDIAL = new Crestron.Logos.SplusObjects.DigitalInput( REDIAL__DigitalInput__, this );
        m_DigitalInputList.Add( REDIAL__DigitalInput__, REDIAL );
        
        CALLFORWARDDISABLE = new Crestron.Logos.SplusObjects.DigitalInput( CALLFORWARDDISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( CALLFORWARDDISABLE__DigitalInput__, CALLFORWARDDISABLE );
        
        CALLFORWARDENABLE = new Crestron.Logos.SplusObjects.DigitalInput( CALLFORWARDENABLE__DigitalInput__, this );
        m_DigitalInputList.Add( CALLFORWARDENABLE__DigitalInput__, CALLFORWARDENABLE );
        
        CALLFORWARDBUSY = new Crestron.Logos.SplusObjects.DigitalInput( CALLFORWARDBUSY__DigitalInput__, this );
        m_DigitalInputList.Add( CALLFORWARDBUSY__DigitalInput__, CALLFORWARDBUSY );
        
        CALLFORWARDNOANSWER = new Crestron.Logos.SplusObjects.DigitalInput( CALLFORWARDNOANSWER__DigitalInput__, this );
        m_DigitalInputList.Add( CALLFORWARDNOANSWER__DigitalInput__, CALLFORWARDNOANSWER );
        
        DNDDISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DNDDISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DNDDISABLE__DigitalInput__, DNDDISABLE );
        
        DNDCALLMUTE = new Crestron.Logos.SplusObjects.DigitalInput( DNDCALLMUTE__DigitalInput__, this );
        m_DigitalInputList.Add( DNDCALLMUTE__DigitalInput__, DNDCALLMUTE );
        
        DNDCALLREJECT = new Crestron.Logos.SplusObjects.DigitalInput( DNDCALLREJECT__DigitalInput__, this );
        m_DigitalInputList.Add( DNDCALLREJECT__DigitalInput__, DNDCALLREJECT );
        
        MUTEON = new Crestron.Logos.SplusObjects.DigitalInput( MUTEON__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEON__DigitalInput__, MUTEON );
        
        MUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( MUTEOFF__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEOFF__DigitalInput__, MUTEOFF );
        
        MUTETOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( MUTETOGGLE__DigitalInput__, this );
        m_DigitalInputList.Add( MUTETOGGLE__DigitalInput__, MUTETOGGLE );
        
        CLEARERRORS = new Crestron.Logos.SplusObjects.DigitalInput( CLEARERRORS__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARERRORS__DigitalInput__, CLEARERRORS );
        
        // Digital outputs use their own numbering, from IS_INITIALIZED at 0 to CALLWAITING_FB at
        // 7.
        IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
        
        HOLDSTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( HOLDSTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( HOLDSTATUS_FB__DigitalOutput__, HOLDSTATUS_FB );
        
        MUTESTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( MUTESTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTESTATUS_FB__DigitalOutput__, MUTESTATUS_FB );
        
        RINGBACKSTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RINGBACKSTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( RINGBACKSTATUS_FB__DigitalOutput__, RINGBACKSTATUS_FB );
        
        RINGINGSTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RINGINGSTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( RINGINGSTATUS_FB__DigitalOutput__, RINGINGSTATUS_FB );
        
        BUSYSTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( BUSYSTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSYSTATUS_FB__DigitalOutput__, BUSYSTATUS_FB );
        
        WARNINGERRORSTATUS_FB = new Crestron.Logos.SplusObjects.DigitalOutput( WARNINGERRORSTATUS_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( WARNINGERRORSTATUS_FB__DigitalOutput__, WARNINGERRORSTATUS_FB );
        
        CALLWAITING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CALLWAITING_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CALLWAITING_FB__DigitalOutput__, CALLWAITING_FB );
        
        // Analog outputs take indexes 0 to 12 from the AnalogSerialOutput numbering. String
        // outputs continue the same numbering, from KEYPAD_TEXT at 13 to ERRORTEXT4 at 29.
        LINE1LED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE1LED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE1LED_FB__AnalogSerialOutput__, LINE1LED_FB );
        
        LINE2LED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE2LED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE2LED_FB__AnalogSerialOutput__, LINE2LED_FB );
        
        LINE3LED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE3LED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE3LED_FB__AnalogSerialOutput__, LINE3LED_FB );
        
        LINE4LED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE4LED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE4LED_FB__AnalogSerialOutput__, LINE4LED_FB );
        
        LINE5LED_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE5LED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE5LED_FB__AnalogSerialOutput__, LINE5LED_FB );
        
        LINE1STATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE1STATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE1STATE_FB__AnalogSerialOutput__, LINE1STATE_FB );
        
        LINE2STATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE2STATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE2STATE_FB__AnalogSerialOutput__, LINE2STATE_FB );
        
        LINE3STATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE3STATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE3STATE_FB__AnalogSerialOutput__, LINE3STATE_FB );
        
        LINE4STATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE4STATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE4STATE_FB__AnalogSerialOutput__, LINE4STATE_FB );
        
        LINE5STATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LINE5STATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LINE5STATE_FB__AnalogSerialOutput__, LINE5STATE_FB );
        
        CALLFORWARDSTATE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CALLFORWARDSTATE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CALLFORWARDSTATE_FB__AnalogSerialOutput__, CALLFORWARDSTATE_FB );
        
        CALLFORWARDSTATUS_FB = new Crestron.Logos.SplusObjects.AnalogOutput( CALLFORWARDSTATUS_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CALLFORWARDSTATUS_FB__AnalogSerialOutput__, CALLFORWARDSTATUS_FB );
        
        DNDSTATUS_FB = new Crestron.Logos.SplusObjects.AnalogOutput( DNDSTATUS_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( DNDSTATUS_FB__AnalogSerialOutput__, DNDSTATUS_FB );
        
        // The 50 passed here is the longest string DIALNUMBER accepts, and so the longest number
        // DialNumber can receive from this input.
        DIALNUMBER = new Crestron.Logos.SplusObjects.StringInput( DIALNUMBER__AnalogSerialInput__, 50, this );
        m_StringInputList.Add( DIALNUMBER__AnalogSerialInput__, DIALNUMBER );
        
        // String outputs are registered in m_StringOutputList. Their index constants follow on
        // from the analog outputs in the shared AnalogSerialOutput numbering.
        KEYPAD_TEXT = new Crestron.Logos.SplusObjects.StringOutput( KEYPAD_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( KEYPAD_TEXT__AnalogSerialOutput__, KEYPAD_TEXT );
        
        LINE1STATE_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE1STATE_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE1STATE_TEXT__AnalogSerialOutput__, LINE1STATE_TEXT );
        
        LINE2STATE_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE2STATE_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE2STATE_TEXT__AnalogSerialOutput__, LINE2STATE_TEXT );
        
        LINE3STATE_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE3STATE_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE3STATE_TEXT__AnalogSerialOutput__, LINE3STATE_TEXT );
        
        LINE4STATE_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE4STATE_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE4STATE_TEXT__AnalogSerialOutput__, LINE4STATE_TEXT );
        
        LINE5STATE_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE5STATE_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE5STATE_TEXT__AnalogSerialOutput__, LINE5STATE_TEXT );
        
        LINE1INFO_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE1INFO_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE1INFO_TEXT__AnalogSerialOutput__, LINE1INFO_TEXT );
        
        LINE2INFO_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE2INFO_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE2INFO_TEXT__AnalogSerialOutput__, LINE2INFO_TEXT );
        
        LINE3INFO_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE3INFO_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE3INFO_TEXT__AnalogSerialOutput__, LINE3INFO_TEXT );
        
        LINE4INFO_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE4INFO_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE4INFO_TEXT__AnalogSerialOutput__, LINE4INFO_TEXT );
        
        LINE5INFO_TEXT = new Crestron.Logos.SplusObjects.StringOutput( LINE5INFO_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( LINE5INFO_TEXT__AnalogSerialOutput__, LINE5INFO_TEXT );
        
        CALLFORWARDSTATUS_TEXT = new Crestron.Logos.SplusObjects.StringOutput( CALLFORWARDSTATUS_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CALLFORWARDSTATUS_TEXT__AnalogSerialOutput__, CALLFORWARDSTATUS_TEXT );
        
        DNDSTATUS_TEXT = new Crestron.Logos.SplusObjects.StringOutput( DNDSTATUS_TEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( DNDSTATUS_TEXT__AnalogSerialOutput__, DNDSTATUS_TEXT );
        
        ERRORTEXT1 = new Crestron.Logos.SplusObjects.StringOutput( ERRORTEXT1__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORTEXT1__AnalogSerialOutput__, ERRORTEXT1 );
        
        ERRORTEXT2 = new Crestron.Logos.SplusObjects.StringOutput( ERRORTEXT2__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORTEXT2__AnalogSerialOutput__, ERRORTEXT2 );
        
        ERRORTEXT3 = new Crestron.Logos.SplusObjects.StringOutput( ERRORTEXT3__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORTEXT3__AnalogSerialOutput__, ERRORTEXT3 );
        
        ERRORTEXT4 = new Crestron.Logos.SplusObjects.StringOutput( ERRORTEXT4__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERRORTEXT4__AnalogSerialOutput__, ERRORTEXT4 );
        
        // Parameters are registered under indexes 10 and 11. FunctionMain reads both when it calls
        // Configure.
        COMMAND_PROCESSOR_ID = new Crestron.Logos.SplusObjects.UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
        m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
        
        CHANNEL_NAME = new Crestron.Logos.SplusObjects.StringParameter( CHANNEL_NAME__Parameter__, this );
        m_ParameterList.Add( CHANNEL_NAME__Parameter__, CHANNEL_NAME );
        
        
        // Every handler is attached to a push event except the keypad releases and DIALNUMBER.
        // Holding any other input therefore produces exactly one call per rising edge.
        POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_0, true ) );
        SELECT_LINE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_LINE1_OnPush_1, true ) );
        SELECT_LINE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_LINE2_OnPush_2, true ) );
        SELECT_LINE3.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_LINE3_OnPush_3, true ) );
        SELECT_LINE4.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_LINE4_OnPush_4, true ) );
        SELECT_LINE5.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_LINE5_OnPush_5, true ) );
        CONFERENCE_LINE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFERENCE_LINE1_OnPush_6, true ) );
        CONFERENCE_LINE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFERENCE_LINE2_OnPush_7, true ) );
        CONFERENCE_LINE3.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFERENCE_LINE3_OnPush_8, true ) );
        CONFERENCE_LINE4.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFERENCE_LINE4_OnPush_9, true ) );
        CONFERENCE_LINE5.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFERENCE_LINE5_OnPush_10, true ) );
        REJECT_LINE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( REJECT_LINE1_OnPush_11, true ) );
        REJECT_LINE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( REJECT_LINE2_OnPush_12, true ) );
        REJECT_LINE3.OnDigitalPush.Add( new InputChangeHandlerWrapper( REJECT_LINE3_OnPush_13, true ) );
        REJECT_LINE4.OnDigitalPush.Add( new InputChangeHandlerWrapper( REJECT_LINE4_OnPush_14, true ) );
        REJECT_LINE5.OnDigitalPush.Add( new InputChangeHandlerWrapper( REJECT_LINE5_OnPush_15, true ) );
        // Each keypad character gets both a push and a release handler, so the dialer sees both
        // edges. Dial, clear and backspace only have push handlers.
        KEYPAD_0.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_0_OnPush_16, true ) );
        KEYPAD_0.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_0_OnRelease_17, true ) );
        KEYPAD_1.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_1_OnPush_18, true ) );
        KEYPAD_1.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_1_OnRelease_19, true ) );
        KEYPAD_2.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_2_OnPush_20, true ) );
        KEYPAD_2.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_2_OnRelease_21, true ) );
        KEYPAD_3.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_3_OnPush_22, true ) );
        KEYPAD_3.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_3_OnRelease_23, true ) );
        KEYPAD_4.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_4_OnPush_24, true ) );
        KEYPAD_4.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_4_OnRelease_25, true ) );
        KEYPAD_5.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_5_OnPush_26, true ) );
        KEYPAD_5.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_5_OnRelease_27, true ) );
        KEYPAD_6.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_6_OnPush_28, true ) );
        KEYPAD_6.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_6_OnRelease_29, true ) );
        KEYPAD_7.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_7_OnPush_30, true ) );
        KEYPAD_7.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_7_OnRelease_31, true ) );
        KEYPAD_8.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_8_OnPush_32, true ) );
        KEYPAD_8.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_8_OnRelease_33, true ) );
        KEYPAD_9.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_9_OnPush_34, true ) );
        KEYPAD_9.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_9_OnRelease_35, true ) );
        KEYPAD_STAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_STAR_OnPush_36, true ) );
        KEYPAD_STAR.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_STAR_OnRelease_37, true ) );
        KEYPAD_POUND.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_POUND_OnPush_38, true ) );
        KEYPAD_POUND.OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_POUND_OnRelease_39, true ) );
        KEYPAD_DIAL.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_DIAL_OnPush_40, true ) );
        KEYPAD_CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_CLEAR_OnPush_41, true ) );
        KEYPAD_BACKSPACE.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_BACKSPACE_OnPush_42, true ) );
        ONHOOK.OnDigitalPush.Add( new InputChangeHandlerWrapper( ONHOOK_OnPush_43, true ) );
        OFFHOOK.OnDigitalPush.Add( new InputChangeHandlerWrapper( OFFHOOK_OnPush_44, true ) );
        HOOKTOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HOOKTOGGLE_OnPush_45, true ) );
        REDIAL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REDIAL_OnPush_46, true ) );
        // DIALNUMBER is attached to OnSerialChange rather than a push event, so it reacts to new
        // text rather than to an edge.
        DIALNUMBER.OnSerialChange.Add( new InputChangeHandlerWrapper( DIALNUMBER_OnChange_47, true ) );
        HOLD.OnDigitalPush.Add( new InputChangeHandlerWrapper( HOLD_OnPush_48, true ) );
        TRANSFER.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRANSFER_OnPush_49, true ) );
        BLINDTRANSFER.OnDigitalPush.Add( new InputChangeHandlerWrapper( BLINDTRANSFER_OnPush_50, true ) );
        CALLFORWARDDISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CALLFORWARDDISABLE_OnPush_51, true ) );
        CALLFORWARDENABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CALLFORWARDENABLE_OnPush_52, true ) );
        CALLFORWARDBUSY.OnDigitalPush.Add( new InputChangeHandlerWrapper( CALLFORWARDBUSY_OnPush_53, true ) );
        CALLFORWARDNOANSWER.OnDigitalPush.Add( new InputChangeHandlerWrapper( CALLFORWARDNOANSWER_OnPush_54, true ) );
        DNDDISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DNDDISABLE_OnPush_55, true ) );
        DNDCALLMUTE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DNDCALLMUTE_OnPush_56, true ) );
        DNDCALLREJECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( DNDCALLREJECT_OnPush_57, true ) );
        MUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEOFF_OnPush_58, true ) );
        MUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEON_OnPush_59, true ) );
        MUTETOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTETOGGLE_OnPush_60, true ) );
        CLEARERRORS.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARERRORS_OnPush_61, true ) );
        // Populates the NVRAM structure's attribute list. The structure is then published through
        // the base class's NVRAM field.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates a separate dialer component for each module instance. Handlers and FunctionMain
    /// depend on this assignment having run before they use DIALER.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        DIALER  = new TelroVo.Components.VoIPDialerComponent();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base class, and
    /// does no other work.
    /// </summary>
    public UserModuleClass_LORNEDEX_CONVERGEPRO2_VOIPDIALER_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Slot indexes for the digital inputs, from 0 to 48. Changing one rebinds its field to a
    /// different signal slot.
    /// </summary>
    const uint POLL__DigitalInput__ = 0;
    const uint SELECT_LINE1__DigitalInput__ = 1;
    const uint SELECT_LINE2__DigitalInput__ = 2;
    const uint SELECT_LINE3__DigitalInput__ = 3;
    const uint SELECT_LINE4__DigitalInput__ = 4;
    const uint SELECT_LINE5__DigitalInput__ = 5;
    const uint CONFERENCE_LINE1__DigitalInput__ = 6;
    const uint CONFERENCE_LINE2__DigitalInput__ = 7;
    const uint CONFERENCE_LINE3__DigitalInput__ = 8;
    const uint CONFERENCE_LINE4__DigitalInput__ = 9;
    const uint CONFERENCE_LINE5__DigitalInput__ = 10;
    const uint REJECT_LINE1__DigitalInput__ = 11;
    const uint REJECT_LINE2__DigitalInput__ = 12;
    const uint REJECT_LINE3__DigitalInput__ = 13;
    const uint REJECT_LINE4__DigitalInput__ = 14;
    const uint REJECT_LINE5__DigitalInput__ = 15;
    const uint KEYPAD_0__DigitalInput__ = 16;
    const uint KEYPAD_1__DigitalInput__ = 17;
    const uint KEYPAD_2__DigitalInput__ = 18;
    const uint KEYPAD_3__DigitalInput__ = 19;
    const uint KEYPAD_4__DigitalInput__ = 20;
    const uint KEYPAD_5__DigitalInput__ = 21;
    const uint KEYPAD_6__DigitalInput__ = 22;
    const uint KEYPAD_7__DigitalInput__ = 23;
    const uint KEYPAD_8__DigitalInput__ = 24;
    const uint KEYPAD_9__DigitalInput__ = 25;
    const uint KEYPAD_STAR__DigitalInput__ = 26;
    const uint KEYPAD_POUND__DigitalInput__ = 27;
    const uint KEYPAD_DIAL__DigitalInput__ = 28;
    const uint KEYPAD_CLEAR__DigitalInput__ = 29;
    const uint KEYPAD_BACKSPACE__DigitalInput__ = 30;
    const uint HOLD__DigitalInput__ = 31;
    const uint TRANSFER__DigitalInput__ = 32;
    const uint BLINDTRANSFER__DigitalInput__ = 33;
    const uint ONHOOK__DigitalInput__ = 34;
    const uint OFFHOOK__DigitalInput__ = 35;
    const uint HOOKTOGGLE__DigitalInput__ = 36;
    const uint REDIAL__DigitalInput__ = 37;
    const uint CALLFORWARDDISABLE__DigitalInput__ = 38;
    const uint CALLFORWARDENABLE__DigitalInput__ = 39;
    const uint CALLFORWARDBUSY__DigitalInput__ = 40;
    const uint CALLFORWARDNOANSWER__DigitalInput__ = 41;
    const uint DNDDISABLE__DigitalInput__ = 42;
    const uint DNDCALLMUTE__DigitalInput__ = 43;
    const uint DNDCALLREJECT__DigitalInput__ = 44;
    const uint MUTEON__DigitalInput__ = 45;
    const uint MUTEOFF__DigitalInput__ = 46;
    const uint MUTETOGGLE__DigitalInput__ = 47;
    const uint CLEARERRORS__DigitalInput__ = 48;
    /// <summary>
    /// The single string input uses the AnalogSerialInput numbering, which starts again at 0.
    /// </summary>
    const uint DIALNUMBER__AnalogSerialInput__ = 0;
    /// <summary>
    /// Digital output slots, from 0 to 7.
    /// </summary>
    const uint IS_INITIALIZED__DigitalOutput__ = 0;
    const uint HOLDSTATUS_FB__DigitalOutput__ = 1;
    const uint MUTESTATUS_FB__DigitalOutput__ = 2;
    const uint RINGBACKSTATUS_FB__DigitalOutput__ = 3;
    const uint RINGINGSTATUS_FB__DigitalOutput__ = 4;
    const uint BUSYSTATUS_FB__DigitalOutput__ = 5;
    const uint WARNINGERRORSTATUS_FB__DigitalOutput__ = 6;
    const uint CALLWAITING_FB__DigitalOutput__ = 7;
    /// <summary>
    /// Analog and string outputs share this numbering. The analog outputs take 0 to 12 and the
    /// string outputs take 13 to 29, so inserting an output means shifting every index after it.
    /// </summary>
    const uint LINE1LED_FB__AnalogSerialOutput__ = 0;
    const uint LINE2LED_FB__AnalogSerialOutput__ = 1;
    const uint LINE3LED_FB__AnalogSerialOutput__ = 2;
    const uint LINE4LED_FB__AnalogSerialOutput__ = 3;
    const uint LINE5LED_FB__AnalogSerialOutput__ = 4;
    const uint LINE1STATE_FB__AnalogSerialOutput__ = 5;
    const uint LINE2STATE_FB__AnalogSerialOutput__ = 6;
    const uint LINE3STATE_FB__AnalogSerialOutput__ = 7;
    const uint LINE4STATE_FB__AnalogSerialOutput__ = 8;
    const uint LINE5STATE_FB__AnalogSerialOutput__ = 9;
    const uint CALLFORWARDSTATE_FB__AnalogSerialOutput__ = 10;
    const uint CALLFORWARDSTATUS_FB__AnalogSerialOutput__ = 11;
    const uint DNDSTATUS_FB__AnalogSerialOutput__ = 12;
    const uint KEYPAD_TEXT__AnalogSerialOutput__ = 13;
    const uint LINE1STATE_TEXT__AnalogSerialOutput__ = 14;
    const uint LINE2STATE_TEXT__AnalogSerialOutput__ = 15;
    const uint LINE3STATE_TEXT__AnalogSerialOutput__ = 16;
    const uint LINE4STATE_TEXT__AnalogSerialOutput__ = 17;
    const uint LINE5STATE_TEXT__AnalogSerialOutput__ = 18;
    const uint LINE1INFO_TEXT__AnalogSerialOutput__ = 19;
    const uint LINE2INFO_TEXT__AnalogSerialOutput__ = 20;
    const uint LINE3INFO_TEXT__AnalogSerialOutput__ = 21;
    const uint LINE4INFO_TEXT__AnalogSerialOutput__ = 22;
    const uint LINE5INFO_TEXT__AnalogSerialOutput__ = 23;
    const uint CALLFORWARDSTATUS_TEXT__AnalogSerialOutput__ = 24;
    const uint DNDSTATUS_TEXT__AnalogSerialOutput__ = 25;
    const uint ERRORTEXT1__AnalogSerialOutput__ = 26;
    const uint ERRORTEXT2__AnalogSerialOutput__ = 27;
    const uint ERRORTEXT3__AnalogSerialOutput__ = 28;
    const uint ERRORTEXT4__AnalogSerialOutput__ = 29;
    /// <summary>
    /// Parameter indexes, 10 for the processor ID and 11 for the channel name.
    /// </summary>
    const uint COMMAND_PROCESSOR_ID__Parameter__ = 10;
    const uint CHANNEL_NAME__Parameter__ = 11;
    
    /// <summary>
    /// Reports null as 1 and anything else as 0, using an integer rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// The NVRAM structure declares no fields, so it holds no data for this module.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false. Close just
    /// forwards to the base class.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        
        public int Reset() { return base.Reset() ? 1 : 0; }
        
        public int Set() { return base.Set() ? 1 : 0; }
        
        /// <summary>
        /// Passes the timeout in milliseconds to CEvent.Wait and turns its boolean result into 1 or
        /// 0.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
    }
    /// <summary>
    /// Wraps CMutex in the same way. WaitForMutex returns 1 or 0, while Close and ReleaseMutex just
    /// forward to the base class.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        
        public void ReleaseMutex() { base.ReleaseMutex(); }
        
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        
    }
}
}
