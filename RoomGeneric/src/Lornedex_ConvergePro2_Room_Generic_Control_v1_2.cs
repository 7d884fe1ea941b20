/*
 * Connects control-system signals to a room component object: each input event is checked against
 * the SIGNAL_TYPE parameter and forwarded as a digital, analog or serial command, and the
 * component's change callbacks are written back to the feedback outputs. LogosSimplSharpInitialize
 * creates the component, and LogosSplusInitialize creates every signal and attaches the input
 * handlers. FunctionMain then waits for initialization, clears all outputs, assigns the four
 * callbacks and finally calls Configure with the parameter values. The only state the handlers
 * share is COMPONENT, the input signals they read and CURRENT_ANALOG_VALUE, which is both written
 * by a callback and compared on ANALOG_SET release.
 */
using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.Lighting;
using Crestron.SimplSharpPro.Fusion;
using Crestron.SimplSharpPro.Cameras;
using Crestron.SimplSharpPro.UI;
using Crestron.SimplSharp.Reflection;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

using TelroVo;
using TelroVo.Components;

namespace UserModule_LORNEDEX_CONVERGEPRO2_ROOM_GENERIC_CONTROL_V1_2
{
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_ROOM_GENERIC_CONTROL_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each signal is registered in its list under one of these indices, so the numbers set its
        /// position. Digital inputs run 0 to 5, and the one analog input and one string input take
        /// 0 and 1 in their shared numbering.
        /// </summary>
        const uint POLL__DigitalInput__ = 0;
        const uint DIGITAL_ON__DigitalInput__ = 1;
        const uint DIGITAL_OFF__DigitalInput__ = 2;
        const uint DIGITAL_TOGGLE__DigitalInput__ = 3;
        const uint ANALOG_SET__DigitalInput__ = 4;
        const uint ANALOG_VALUE__AnalogSerialInput__ = 0;
        const uint SERIAL_SET__DigitalInput__ = 5;
        const uint SERIAL_VALUE__AnalogSerialInput__ = 1;
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint DIGITAL_IS_ON__DigitalOutput__ = 1;
        const uint DIGITAL_IS_OFF__DigitalOutput__ = 2;
        const uint CURRENT_ANALOG_VALUE__AnalogSerialOutput__ = 0;
        const uint CURRENT_SERIAL_VALUE__AnalogSerialOutput__ = 1;
        /// <summary>
        /// Parameter indices begin at 10, apart from the signal indices above.
        /// </summary>
        const uint ROOM_NUMBER__Parameter__ = 10;
        const uint OPTION__Parameter__ = 11;
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 12;
        const uint SIGNAL_TYPE__Parameter__ = 13;
        const uint P1__Parameter__ = 14;
        
        DigitalInput POLL;
        DigitalInput DIGITAL_ON;
        DigitalInput DIGITAL_OFF;
        DigitalInput DIGITAL_TOGGLE;
        DigitalInput ANALOG_SET;
        AnalogInput ANALOG_VALUE;
        DigitalInput SERIAL_SET;
        StringInput SERIAL_VALUE;
        DigitalOutput IS_INITIALIZED;
        DigitalOutput DIGITAL_IS_ON;
        DigitalOutput DIGITAL_IS_OFF;
        AnalogOutput CURRENT_ANALOG_VALUE;
        StringOutput CURRENT_SERIAL_VALUE;
        UShortParameter ROOM_NUMBER;
        UShortParameter OPTION;
        UShortParameter COMMAND_PROCESSOR_ID;
        /// <summary>
        /// SIGNAL_TYPE is passed to Configure and also chooses which input handlers act: 0 for the
        /// digital ones, 1 for the analog ones and 2 for the serial ones.
        /// </summary>
        UShortParameter SIGNAL_TYPE;
        StringParameter P1;
        
        SplusNVRAM _SplusNVRAM;
        
/// <summary>
/// Created in LogosSimplSharpInitialize and used by every input handler and by FunctionMain.
/// </summary>
RoomGenericComponent COMPONENT;

/// <summary>
/// Callback from the component, assigned in FunctionMain. STATE is copied to IS_INITIALIZED as is,
/// so any nonzero value drives the output high.
/// </summary>
public void ONINITIALIZECHANGE (ushort STATE)
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 170;
        IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
    }
    finally
    { ObjectFinallyHandler(); }
}

/// <summary>
/// Sets the two feedback outputs from the component's digital state. Only an exact 1 sets
/// DIGITAL_IS_ON and only an exact 0 sets DIGITAL_IS_OFF, so a value such as 2 drives both low.
/// </summary>
public void ONDIGITALCHANGE (ushort STATE)
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 175;
        DIGITAL_IS_ON  .Value = (ushort) ( Functions.BoolToInt ( STATE == 1 ) ) ; 
        __context__.SourceCodeLine = 176;
        DIGITAL_IS_OFF  .Value = (ushort) ( Functions.BoolToInt ( STATE == 0 ) ) ; 
    }
    finally
    { ObjectFinallyHandler(); }
}

/// <summary>
/// The signed value is cast to ushort, which keeps its bit pattern, so negative levels wrap: -1
/// appears on the output as 65535 and -10 as 65526.
/// </summary>
public void ONANALOGCHANGESIGNED (short VALUE)
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 181;
        CURRENT_ANALOG_VALUE  .Value = (ushort) ( VALUE ) ; 
    }
    finally
    { ObjectFinallyHandler(); }
}

/// <summary>
/// Formats the component's message into CURRENT_SERIAL_VALUE through a single placeholder.
/// </summary>
public void ONSERIALCHANGE (SimplSharpString MESSAGE)
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 186;
        MakeString ( CURRENT_SERIAL_VALUE , "{0}", MESSAGE.ToString() ) ; 
    }
    finally
    { ObjectFinallyHandler(); }
}

/// <summary>
/// POLL is the one input that does not check SIGNAL_TYPE: a push always calls Poll on the
/// component.
/// </summary>
object POLL_OnPush_0 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 195;
        COMPONENT.Poll ( ) ;
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends an on command only when SIGNAL_TYPE is 0. For any other type the push does nothing.
/// </summary>
object DIGITAL_ON_OnPush_1 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 204;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 206;
            COMPONENT.SetDigital ( (ushort)(1) ) ;
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Same check as DIGITAL_ON: an off command is sent only when SIGNAL_TYPE is 0.
/// </summary>
object DIGITAL_OFF_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 212;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 214;
            COMPONENT.SetDigital ( (ushort)(0) ) ;
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The toggle is handed to the component, so the handler reads no state of its own. It acts only
/// when SIGNAL_TYPE is 0.
/// </summary>
object DIGITAL_TOGGLE_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 220;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 0 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 222;
            COMPONENT.ToggleDigital ( ) ;
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends analog levels live, but only while ANALOG_SET is held and SIGNAL_TYPE is 1. Changes made
/// while ANALOG_SET is low are not sent, and ANALOG_SET_OnRelease_5 sends the final level.
/// </summary>
object ANALOG_VALUE_OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 232;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 1 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 234;
            if ( Functions.TestForTrue  ( ( ANALOG_SET  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 236;
                // ShortValue reads the input as signed, which matches SetAnalog taking a short.
                COMPONENT.SetAnalog ( (short)(ANALOG_VALUE  .ShortValue) ) ;
                __context__.SourceCodeLine = 237;
                // The handler does not return until this delay has passed after each send.
                Functions.Delay (  (int) ( 30 ) ) ; 
                } 
            
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// When ANALOG_SET is released, the latest input level is sent once more if it differs from the
/// feedback. For example, with feedback at 100 and ANALOG_VALUE at 120, SetAnalog(120) is called;
/// if both are 120, nothing is sent.
/// </summary>
object ANALOG_SET_OnRelease_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 244;
        // Both values are compared as raw ushort, the form ONANALOGCHANGESIGNED writes, so
        // negative levels match their wrapped feedback.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ( Functions.TestForTrue  ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 1 ) )  ) && ( Functions.TestForTrue  ( Functions.BoolToInt ( !( CURRENT_ANALOG_VALUE  .Value == ANALOG_VALUE  .UshortValue )) )  )) )  ) ) 
            { 
            __context__.SourceCodeLine = 246;
            COMPONENT.SetAnalog ( (short)(ANALOG_VALUE  .ShortValue) ) ;
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The serial version of the analog handler: a new string is forwarded only while SERIAL_SET is
/// high and SIGNAL_TYPE is 2, with the same delay after each send.
/// </summary>
object SERIAL_VALUE_OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 256;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 2 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 258;
            if ( Functions.TestForTrue  ( ( SERIAL_SET  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 260;
                COMPONENT.SetSerial ( SERIAL_VALUE.ToString() ) ;
                __context__.SourceCodeLine = 261;
                Functions.Delay (  (int) ( 30 ) ) ; 
                } 
            
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// A push of SERIAL_SET sends the current SERIAL_VALUE at once, without checking feedback. Changes
/// that follow while it is held go through SERIAL_VALUE_OnChange_6.
/// </summary>
object SERIAL_SET_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 268;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNAL_TYPE  .Value == 2 ) )  ) ) 
            { 
            __context__.SourceCodeLine = 270;
            COMPONENT.SetSerial ( SERIAL_VALUE.ToString() ) ;
            } 
        
    }
    catch (System.Exception e)
    { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Startup sequence, run once the module is running.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
            
            __context__.SourceCodeLine = 282;
            // Nothing below runs until initialization has completed.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 285;
            // All feedback outputs are cleared so they read off, zero and empty until the
            // component reports real state.
            IS_INITIALIZED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 286;
            DIGITAL_IS_ON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 287;
            DIGITAL_IS_OFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 288;
            CURRENT_ANALOG_VALUE  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 289;
            MakeString ( CURRENT_SERIAL_VALUE , "") ; 
            __context__.SourceCodeLine = 291;
            // The callbacks are assigned before Configure, so changes the component reports once
            // it is configured reach the outputs.
            COMPONENT.OnInitializeChange = new TelroVo.IntegerCallback(ONINITIALIZECHANGE) ; 
            __context__.SourceCodeLine = 292;
            COMPONENT.OnDigitalChange = new TelroVo.IntegerCallback(ONDIGITALCHANGE) ; 
            __context__.SourceCodeLine = 293;
            COMPONENT.OnAnalogChangeSigned = new TelroVo.SignedIntegerCallback(ONANALOGCHANGESIGNED) ; 
            __context__.SourceCodeLine = 294;
            COMPONENT.OnSerialChange = new TelroVo.StringCallback(ONSERIALCHANGE) ; 
            __context__.SourceCodeLine = 296;
            // The numeric parameters are passed as ushort and P1 as a string.
            COMPONENT.Configure ( (ushort) ( COMMAND_PROCESSOR_ID  .Value ), (ushort) ( SIGNAL_TYPE  .Value ), (ushort) ( ROOM_NUMBER  .Value ), (ushort) ( OPTION  .Value ), P1.ToString() , ( "" ) ) ; 
            
            
        
    }
    catch(System.Exception e) { ObjectCatchHandler(e); }
    finally
    { ObjectFinallyHandler(); }
    return __obj__;
    }
    

/// <summary>
/// Creates each signal under its index constant and registers it in the matching list. Handlers are
/// attached only after every signal exists.
/// </summary>
public override void LogosSplusInitialize()
    {
    _SplusNVRAM = new SplusNVRAM( this );
    
    POLL  = new DigitalInput( POLL__DigitalInput__, this );
    m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
    
    DIGITAL_ON  = new DigitalInput( DIGITAL_ON__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_ON__DigitalInput__, DIGITAL_ON );
    
    DIGITAL_OFF  = new DigitalInput( DIGITAL_OFF__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_OFF__DigitalInput__, DIGITAL_OFF );
    
    DIGITAL_TOGGLE  = new DigitalInput( DIGITAL_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_TOGGLE__DigitalInput__, DIGITAL_TOGGLE );
    
    ANALOG_SET  = new DigitalInput( ANALOG_SET__DigitalInput__, this );
    m_DigitalInputList.Add( ANALOG_SET__DigitalInput__, ANALOG_SET );
    
    SERIAL_SET  = new DigitalInput( SERIAL_SET__DigitalInput__, this );
    m_DigitalInputList.Add( SERIAL_SET__DigitalInput__, SERIAL_SET );
    
    IS_INITIALIZED = new DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
    
    DIGITAL_IS_ON = new DigitalOutput( DIGITAL_IS_ON__DigitalOutput__, this );
    m_DigitalOutputList.Add( DIGITAL_IS_ON__DigitalOutput__, DIGITAL_IS_ON );
    
    DIGITAL_IS_OFF = new DigitalOutput( DIGITAL_IS_OFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( DIGITAL_IS_OFF__DigitalOutput__, DIGITAL_IS_OFF );
    
    ANALOG_VALUE = new AnalogInput( ANALOG_VALUE__AnalogSerialInput__, this );
    m_AnalogInputList.Add( ANALOG_VALUE__AnalogSerialInput__, ANALOG_VALUE );
    
    CURRENT_ANALOG_VALUE = new AnalogOutput( CURRENT_ANALOG_VALUE__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CURRENT_ANALOG_VALUE__AnalogSerialOutput__, CURRENT_ANALOG_VALUE );
    
    // SERIAL_VALUE holds at most 255 characters.
    SERIAL_VALUE = new StringInput( SERIAL_VALUE__AnalogSerialInput__, 255, this );
    m_StringInputList.Add( SERIAL_VALUE__AnalogSerialInput__, SERIAL_VALUE );
    
    CURRENT_SERIAL_VALUE = new StringOutput( CURRENT_SERIAL_VALUE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CURRENT_SERIAL_VALUE__AnalogSerialOutput__, CURRENT_SERIAL_VALUE );
    
    ROOM_NUMBER = new UShortParameter( ROOM_NUMBER__Parameter__, this );
    m_ParameterList.Add( ROOM_NUMBER__Parameter__, ROOM_NUMBER );
    
    OPTION = new UShortParameter( OPTION__Parameter__, this );
    m_ParameterList.Add( OPTION__Parameter__, OPTION );
    
    COMMAND_PROCESSOR_ID = new UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
    m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
    
    SIGNAL_TYPE = new UShortParameter( SIGNAL_TYPE__Parameter__, this );
    m_ParameterList.Add( SIGNAL_TYPE__Parameter__, SIGNAL_TYPE );
    
    P1 = new StringParameter( P1__Parameter__, this );
    m_ParameterList.Add( P1__Parameter__, P1 );
    
    // Most inputs act on push. ANALOG_SET acts only on release, and SERIAL_SET only on push, so
    // the two set inputs behave differently.
    POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_0, true ) );
    DIGITAL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_ON_OnPush_1, true ) );
    DIGITAL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_OFF_OnPush_2, true ) );
    DIGITAL_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_TOGGLE_OnPush_3, true ) );
    ANALOG_VALUE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOG_VALUE_OnChange_4, true ) );
    ANALOG_SET.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ANALOG_SET_OnRelease_5, true ) );
    SERIAL_VALUE.OnSerialChange.Add( new InputChangeHandlerWrapper( SERIAL_VALUE_OnChange_6, true ) );
    SERIAL_SET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SERIAL_SET_OnPush_7, true ) );
    
    // The NVRAM structure declares no fields, so no values persist.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
    }
    
/// <summary>
/// COMPONENT must exist before FunctionMain and the input handlers use it.
/// </summary>
public override void LogosSimplSharpInitialize()
    {
    COMPONENT = new TelroVo.Components.RoomGenericComponent();
    
    }
    
/// <summary>
/// All arguments are passed unchanged to the base constructor.
/// </summary>
public UserModuleClass_LORNEDEX_CONVERGEPRO2_ROOM_GENERIC_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    /// <summary>
    /// Declares no members, so there is no persisted data.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps the event so that Reset, Set and Wait return 1 or 0 in place of true or false.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset() { return base.Reset() ? 1 : 0; }
        public new int Set() { return base.Set() ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Mutex wrapper with the same bool-to-int conversion for WaitForMutex.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
