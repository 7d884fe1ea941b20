/*
 * Bridges a control system's signals to one TelroVo.Components.EPGenericComponent, which carries a
 * single digital, analog or serial value. LogosSplusInitialize builds the input, output and
 * parameter signals and attaches the event handlers, and LogosSimplSharpInitialize creates
 * COMPONENT. FunctionMain then waits for initialization, clears the outputs, hooks the component's
 * callbacks to the output writers and calls Configure. The SIGNAL_TYPE parameter decides which
 * input handlers forward anything: 0 enables the digital on, off and toggle inputs, 1 the analog
 * inputs and 2 the serial inputs, while POLL works for every type. Component callbacks come back
 * through the four ON* methods, which write the current state to the outputs.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using TelroVo;

namespace UserModule_LORNEDEX_CONVERGEPRO2_EP_GENERIC_CONTROL_V1_2
{
    /// <summary>
    /// Module class whose signal objects are held in fields and placed in the base class's per-kind
    /// lists by index, so a handler reaches a signal through its field while the base class reaches
    /// it through those lists.
    /// </summary>
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_EP_GENERIC_CONTROL_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool, the integer
        /// form the rest of this class uses for flags.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() { }
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait(int timeOutInMs) { return base.Wait(timeOutInMs) ? 1 : 0; }
        };
        /// <summary>
        /// Wraps CMutex in the same way, so WaitForMutex reports success as 1 and failure as 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        };
        
        /// <summary>
        /// NVRAM structure with no fields, so the module keeps no values in it;
        /// LogosSplusInitialize creates it and assigns it to NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Returns 1 when obj is null and 0 otherwise, an integer flag rather than a bool.
        /// </summary>
        public int IsNull( object obj )
        {
            return (obj == null) ? 1 : 0;
        }
        
        // class declarations
        const uint POLL__DigitalInput__ = 0;
        /// <summary>
        /// Digital inputs are indexed 0 to 5 in the digital input list; each index must match the
        /// one used when the signal is registered in LogosSplusInitialize.
        /// </summary>
        const uint DIGITAL_ON__DigitalInput__ = 1;
        const uint DIGITAL_OFF__DigitalInput__ = 2;
        const uint DIGITAL_TOGGLE__DigitalInput__ = 3;
        const uint ANALOG_SET__DigitalInput__ = 4;
        const uint SERIAL_SET__DigitalInput__ = 5;
        /// <summary>
        /// Analog and serial inputs share one index sequence, so ANALOG_VALUE is 0 and SERIAL_VALUE
        /// is 1, even though they go into separate analog and string lists.
        /// </summary>
        const uint ANALOG_VALUE__AnalogSerialInput__ = 0;
        const uint SERIAL_VALUE__AnalogSerialInput__ = 1;
        /// <summary>
        /// Digital outputs are indexed 0 to 2, separate from the input indices.
        /// </summary>
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint DIGITAL_IS_ON__DigitalOutput__ = 1;
        const uint DIGITAL_IS_OFF__DigitalOutput__ = 2;
        /// <summary>
        /// Analog and serial outputs also share one sequence: CURRENT_ANALOG_VALUE is 0 and
        /// CURRENT_SERIAL_VALUE is 1.
        /// </summary>
        const uint CURRENT_ANALOG_VALUE__AnalogSerialOutput__ = 0;
        const uint CURRENT_SERIAL_VALUE__AnalogSerialOutput__ = 1;
        /// <summary>
        /// Parameters are indexed from 10 to 14, so they do not overlap the signal indices above.
        /// </summary>
        const uint CHANNEL_NAME__Parameter__ = 10;
        const uint BLOCK_NUMBER__Parameter__ = 11;
        const uint PARAMETER_NAME__Parameter__ = 12;
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 13;
        const uint SIGNAL_TYPE__Parameter__ = 14;
        
        Crestron.Logos.SplusObjects.DigitalInput POLL;
        Crestron.Logos.SplusObjects.DigitalInput DIGITAL_ON;
        Crestron.Logos.SplusObjects.DigitalInput DIGITAL_OFF;
        Crestron.Logos.SplusObjects.DigitalInput DIGITAL_TOGGLE;
        Crestron.Logos.SplusObjects.DigitalInput ANALOG_SET;
        Crestron.Logos.SplusObjects.AnalogInput ANALOG_VALUE;
        Crestron.Logos.SplusObjects.DigitalInput SERIAL_SET;
        Crestron.Logos.SplusObjects.StringInput SERIAL_VALUE;
        Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
        Crestron.Logos.SplusObjects.DigitalOutput DIGITAL_IS_ON;
        Crestron.Logos.SplusObjects.DigitalOutput DIGITAL_IS_OFF;
        Crestron.Logos.SplusObjects.AnalogOutput CURRENT_ANALOG_VALUE;
        Crestron.Logos.SplusObjects.StringOutput CURRENT_SERIAL_VALUE;
        StringParameter CHANNEL_NAME;
        StringParameter BLOCK_NUMBER;
        StringParameter PARAMETER_NAME;
        UShortParameter COMMAND_PROCESSOR_ID;
        UShortParameter SIGNAL_TYPE;
        /// <summary>
        /// Created in LogosSimplSharpInitialize; every push and change handler calls into it, and
        /// FunctionMain assigns its callbacks and configures it.
        /// </summary>
        TelroVo.Components.EPGenericComponent COMPONENT;
        
        /// <summary>
        /// Passes MSG as the argument of a "{0}" format rather than as the format itself, so braces
        /// inside the message are printed as text and never read as format items.
        /// </summary>
        public void SENDDEBUG ( SimplSharpString MSG ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 159;
                Trace( "{0}", MSG ); 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Callback assigned to COMPONENT.OnInitializeChange in FunctionMain; it copies the
        /// reported state straight to IS_INITIALIZED.
        /// </summary>
        public void ONINITIALIZECHANGE ( ushort STATE )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
    __context__.SourceCodeLine = 164;
        IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Drives the two outputs as exact matches: STATE 1 gives on=1 and off=0, STATE 0 gives on=0 and
/// off=1, and any other value such as 2 leaves both at 0.
/// </summary>
public void ONDIGITALCHANGE ( ushort STATE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
    __context__.SourceCodeLine = 169;
        DIGITAL_IS_ON  .Value = (ushort) ( Functions.BoolToInt (STATE == 1) ) ; 
    __context__.SourceCodeLine = 170;
        DIGITAL_IS_OFF  .Value = (ushort) ( Functions.BoolToInt (STATE == 0) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Casting the signed value to ushort keeps its bit pattern, so -1 is written as 65535 and -10 as
/// 65526; ANALOG_SET_OnRelease_5 compares against this unsigned form.
/// </summary>
public void ONANALOGCHANGESIGNED ( short VALUE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
    __context__.SourceCodeLine = 175;
        CURRENT_ANALOG_VALUE  .Value = (ushort) ( VALUE ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Copies the component's message to CURRENT_SERIAL_VALUE through the "{0}" format, so braces in
/// the message are not read as format items.
/// </summary>
public void ONSERIALCHANGE ( SimplSharpString MESSAGE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
    __context__.SourceCodeLine = 180;
        MakeString ( CURRENT_SERIAL_VALUE , "{0}", MESSAGE ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Asks the component to poll whatever SIGNAL_TYPE is; errors go to ObjectCatchHandler rather than
/// leaving the handler.
/// </summary>
object POLL_OnPush_0 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 190;
            COMPONENT . Poll ( ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

object DIGITAL_ON_OnPush_1 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 199;
            // Acts only when the module is configured for a digital signal (type 0); on an analog
            // or serial module the push is ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 201;
                COMPONENT . SetDigital ( (ushort) ( 1 ) ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Same guard as DIGITAL_ON, sending 0 instead of 1.
/// </summary>
object DIGITAL_OFF_OnPush_2 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 207;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 209;
                COMPONENT . SetDigital ( (ushort) ( 0 ) ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Same guard as DIGITAL_ON, leaving the choice of the new state to the component's ToggleDigital.
/// </summary>
object DIGITAL_TOGGLE_OnPush_3 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 215;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 217;
                COMPONENT . ToggleDigital ( ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Forwards analog changes only on an analog module (type 1) and only while ANALOG_SET is held
/// high; changes arriving while it is low are dropped, and the release handler sends the final
/// value.
/// </summary>
object ANALOG_VALUE_OnChange_4 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 227;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 229;
                // ANALOG_SET.Value is nonzero while the set input is held, so continuous changes
                // during that time stream to the component.
                if ( Functions.TestForTrue  ( ANALOG_SET  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 231;
                    COMPONENT . SetAnalog ( (short) ( ANALOG_VALUE  .ShortValue ) ) ; 
                    __context__.SourceCodeLine = 232;
                    // Pauses this handler after each send while the set input is held; in the S+
                    // delay units of hundredths of a second, 30 is 0.3 s.
                    Functions.Delay (  (int) ( 30 ) ) ; 
                    } 
                
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// On release of ANALOG_SET, sends the analog input once more unless the component has already
/// reported that same value, so the last value given is applied even if a change was dropped.
/// </summary>
object ANALOG_SET_OnRelease_5 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 239;
            // Both sides are compared unsigned: an input of -10 reads as 65526, and a reported -10
            // was written as 65526 by ONANALOGCHANGESIGNED, so they match and nothing is sent.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (  Functions.TestForTrue  ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 1)  )  && Functions.TestForTrue  ( Functions.BoolToInt ( Functions.BoolToInt (CURRENT_ANALOG_VALUE  .Value == ANALOG_VALUE  .UshortValue) == 0 )  )  )  )  ) 
                { 
                __context__.SourceCodeLine = 241;
                COMPONENT . SetAnalog ( (short) ( ANALOG_VALUE  .ShortValue ) ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Forwards serial changes only on a serial module (type 2) and only while SERIAL_SET is held, then
/// pauses 30 delay units as the analog path does.
/// </summary>
object SERIAL_VALUE_OnChange_6 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 251;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 2))  ) ) 
                { 
                __context__.SourceCodeLine = 253;
                if ( Functions.TestForTrue  ( SERIAL_SET  .Value)  ) 
                    { 
                    __context__.SourceCodeLine = 255;
                    COMPONENT . SetSerial ( SERIAL_VALUE  .ToString() ) ; 
                    __context__.SourceCodeLine = 256;
                    Functions.Delay (  (int) ( 30 ) ) ; 
                    } 
                
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Sends the current SERIAL_VALUE once on the rising edge of SERIAL_SET; unlike the analog path,
/// the serial set acts on push rather than release and skips the comparison with the reported
/// value.
/// </summary>
object SERIAL_SET_OnPush_7 ( Object __EventInfo__ )
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
            __context__.SourceCodeLine = 263;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNAL_TYPE  .Value == 2))  ) ) 
                { 
                __context__.SourceCodeLine = 265;
                COMPONENT . SetSerial ( SERIAL_VALUE  .ToString() ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

/// <summary>
/// Runs once after the signals are built: waits for initialization, resets the outputs, connects
/// the callbacks and configures the component.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 277;
        // Blocks until initialization completes, so the parameter values read by Configure below
        // are set before they are used.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 280;
        // Resets every output to 0 or empty, so the outputs show nothing until the component
        // reports a value through a callback.
        IS_INITIALIZED  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 281;
        DIGITAL_IS_ON  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 282;
        DIGITAL_IS_OFF  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 283;
        CURRENT_ANALOG_VALUE  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 284;
        MakeString ( CURRENT_SERIAL_VALUE , "") ; 
        __context__.SourceCodeLine = 286;
        // The callbacks are assigned before Configure, so they are in place when configuration
        // starts and state reported from then on reaches the outputs.
        COMPONENT . OnInitializeChange = ONINITIALIZECHANGE; 
        __context__.SourceCodeLine = 287;
        COMPONENT . OnDigitalChange = ONDIGITALCHANGE; 
        __context__.SourceCodeLine = 288;
        COMPONENT . OnAnalogChangeSigned = ONANALOGCHANGESIGNED; 
        __context__.SourceCodeLine = 289;
        COMPONENT . OnSerialChange = ONSERIALCHANGE; 
        __context__.SourceCodeLine = 291;
        // Hands the component its processor id, signal type and the three name strings as given in
        // the parameters; the same SIGNAL_TYPE value gates the input handlers.
        COMPONENT . Configure ( (ushort) ( COMMAND_PROCESSOR_ID  .Value ) , (ushort) ( SIGNAL_TYPE  .Value ) , CHANNEL_NAME  .ToString() , BLOCK_NUMBER  .ToString() , PARAMETER_NAME  .ToString() ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    

/// <summary>
/// Creates each signal with its index constant, adds it to the base class's list for its kind, then
/// attaches the handlers; every signal must exist before its handler is added.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    POLL = new Crestron.Logos.SplusObjects.DigitalInput( POLL__DigitalInput__, this );
    m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
    
    DIGITAL_ON = new Crestron.Logos.SplusObjects.DigitalInput( DIGITAL_ON__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_ON__DigitalInput__, DIGITAL_ON );
    
    DIGITAL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( DIGITAL_OFF__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_OFF__DigitalInput__, DIGITAL_OFF );
    
    DIGITAL_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( DIGITAL_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( DIGITAL_TOGGLE__DigitalInput__, DIGITAL_TOGGLE );
    
    ANALOG_SET = new Crestron.Logos.SplusObjects.DigitalInput( ANALOG_SET__DigitalInput__, this );
    m_DigitalInputList.Add( ANALOG_SET__DigitalInput__, ANALOG_SET );
    
    SERIAL_SET = new Crestron.Logos.SplusObjects.DigitalInput( SERIAL_SET__DigitalInput__, this );
    m_DigitalInputList.Add( SERIAL_SET__DigitalInput__, SERIAL_SET );
    
    IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
    
    DIGITAL_IS_ON = new Crestron.Logos.SplusObjects.DigitalOutput( DIGITAL_IS_ON__DigitalOutput__, this );
    m_DigitalOutputList.Add( DIGITAL_IS_ON__DigitalOutput__, DIGITAL_IS_ON );
    
    DIGITAL_IS_OFF = new Crestron.Logos.SplusObjects.DigitalOutput( DIGITAL_IS_OFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( DIGITAL_IS_OFF__DigitalOutput__, DIGITAL_IS_OFF );
    
    CURRENT_ANALOG_VALUE = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_ANALOG_VALUE__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CURRENT_ANALOG_VALUE__AnalogSerialOutput__, CURRENT_ANALOG_VALUE );
    
    ANALOG_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( ANALOG_VALUE__AnalogSerialInput__, this );
    m_AnalogInputList.Add( ANALOG_VALUE__AnalogSerialInput__, ANALOG_VALUE );
    
    // The serial input holds at most 255 characters.
    SERIAL_VALUE = new Crestron.Logos.SplusObjects.StringInput( SERIAL_VALUE__AnalogSerialInput__, 255, this );
    m_StringInputList.Add( SERIAL_VALUE__AnalogSerialInput__, SERIAL_VALUE );
    
    CURRENT_SERIAL_VALUE = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_SERIAL_VALUE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( CURRENT_SERIAL_VALUE__AnalogSerialOutput__, CURRENT_SERIAL_VALUE );
    
    COMMAND_PROCESSOR_ID = new Crestron.Logos.SplusObjects.UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
    m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
    
    SIGNAL_TYPE = new Crestron.Logos.SplusObjects.UShortParameter( SIGNAL_TYPE__Parameter__, this );
    m_ParameterList.Add( SIGNAL_TYPE__Parameter__, SIGNAL_TYPE );
    
    CHANNEL_NAME = new Crestron.Logos.SplusObjects.StringParameter( CHANNEL_NAME__Parameter__, this );
    m_ParameterList.Add( CHANNEL_NAME__Parameter__, CHANNEL_NAME );
    
    BLOCK_NUMBER = new Crestron.Logos.SplusObjects.StringParameter( BLOCK_NUMBER__Parameter__, this );
    m_ParameterList.Add( BLOCK_NUMBER__Parameter__, BLOCK_NUMBER );
    
    PARAMETER_NAME = new Crestron.Logos.SplusObjects.StringParameter( PARAMETER_NAME__Parameter__, this );
    m_ParameterList.Add( PARAMETER_NAME__Parameter__, PARAMETER_NAME );
    
    
    // Digital inputs fire on push (rising edge) only, except ANALOG_SET below, which fires on
    // release; ANALOG_VALUE and SERIAL_VALUE fire on every change.
    POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_0, true ) );
    DIGITAL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_ON_OnPush_1, true ) );
    DIGITAL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_OFF_OnPush_2, true ) );
    DIGITAL_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITAL_TOGGLE_OnPush_3, true ) );
    ANALOG_VALUE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOG_VALUE_OnChange_4, true ) );
    ANALOG_SET.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ANALOG_SET_OnRelease_5, true ) );
    SERIAL_VALUE.OnSerialChange.Add( new InputChangeHandlerWrapper( SERIAL_VALUE_OnChange_6, true ) );
    SERIAL_SET.OnDigitalPush.Add( new InputChangeHandlerWrapper( SERIAL_SET_OnPush_7, true ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Exposes the field-less NVRAM structure through the base class's NVRAM property.
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Creates the component that every handler and FunctionMain use.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    COMPONENT = new TelroVo.Components.EPGenericComponent();
    
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding to SplusObject and sets up nothing
/// else; the signals and component are built in the two initialize methods.
/// </summary>
public UserModuleClass_LORNEDEX_CONVERGEPRO2_EP_GENERIC_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

}
}
