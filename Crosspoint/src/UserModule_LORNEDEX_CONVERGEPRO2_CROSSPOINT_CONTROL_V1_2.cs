/*
 * Bridges one mixer crosspoint component to control-system signals: digital presses and analog
 * levels arriving on inputs become calls on a single shared MTComponent, and the component reports
 * changes back through four callbacks that drive the feedback outputs. LogosSplusInitialize
 * creates and registers every signal and attaches the event handlers, LogosSimplSharpInitialize
 * creates the component, and FunctionMain, once initialization completes, assigns the callbacks
 * and then calls Configure with the module parameters. Attenuation can be ramped with up/down, or
 * set directly in dB or percent while a matching enable input is held, with a final send when that
 * input is released.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_LORNEDEX_CONVERGEPRO2_CROSSPOINT_CONTROL_V1_2
{
    /// <summary>
    /// Each input event runs in its own handler method; the component object is the only state
    /// those handlers and the callbacks share.
    /// </summary>
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_CROSSPOINT_CONTROL_V1_2 : SplusObject
    {
        
        /// <summary>
        /// Digital inputs; the handlers react to their push or release edges, except
        /// SET_ATTENUATIONDB and SET_ATTENUATIONPERCENT, whose level is also read as an enable flag
        /// by the analog change handlers.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput POLL;
        Crestron.Logos.SplusObjects.DigitalInput ATTENUATION_UP;
        Crestron.Logos.SplusObjects.DigitalInput ATTENUATION_DOWN;
        Crestron.Logos.SplusObjects.DigitalInput SET_ATTENUATIONDB;
        Crestron.Logos.SplusObjects.DigitalInput SET_ATTENUATIONPERCENT;
        Crestron.Logos.SplusObjects.DigitalInput CROSSPOINT_ON;
        Crestron.Logos.SplusObjects.DigitalInput CROSSPOINT_OFF;
        Crestron.Logos.SplusObjects.DigitalInput CROSSPOINT_TOGGLE;
        Crestron.Logos.SplusObjects.DigitalInput CROSSPOINT_CLEAR;
        /// <summary>
        /// Analog inputs carrying the requested attenuation; the dB input is read through
        /// ShortValue, so it is treated as a signed number.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput ATTENUATIONDB_VALUE;
        Crestron.Logos.SplusObjects.AnalogInput ATTENUATIONPERCENT_VALUE;
        /// <summary>
        /// Outputs written only from the component's callbacks, never directly by the input
        /// handlers.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
        Crestron.Logos.SplusObjects.DigitalOutput CROSSPOINT_ON_FB;
        Crestron.Logos.SplusObjects.DigitalOutput CROSSPOINT_OFF_FB;
        Crestron.Logos.SplusObjects.AnalogOutput ATTENUATIONDB_FB;
        Crestron.Logos.SplusObjects.AnalogOutput ATTENUATIONPERCENT_FB;
        /// <summary>
        /// Module parameters, read once in FunctionMain and passed to Configure.
        /// </summary>
        StringParameter INPUT_CHANNEL_NAME;
        StringParameter OUTPUT_CHANNEL_NAME;
        UShortParameter CROSSPOINT_TYPE;
        UShortParameter STEP_VALUE;
        UShortParameter COMMAND_PROCESSOR_ID;
        /// <summary>
        /// Created in LogosSimplSharpInitialize and used by every handler and by FunctionMain.
        /// </summary>
        TelroVo.Components.MTComponent CROSSPOINT;
        
        #region FUNCTIONS
        
        /// <summary>
        /// Callback registered with the component for its initialize-change event; copies the
        /// reported state straight to IS_INITIALIZED. It has no catch block, so an exception here
        /// propagates back to the component that invoked it.
        /// </summary>
        public void ONINITIALIZECHANGE ( ushort STATE )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 128;
                IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        
        /// <summary>
        /// Receives a signed dB level and stores its 16-bit pattern in an unsigned analog output,
        /// so -20 becomes 65516. The release handler for SET_ATTENUATIONDB compares against this
        /// same unsigned pattern.
        /// </summary>
        public void ONATTENUTATIONDBCHANGE ( short LEVEL )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 133;
                ATTENUATIONDB_FB  .Value = (ushort) ( LEVEL ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        
        /// <summary>
        /// Percent-level callback; the value is copied unchanged to ATTENUATIONPERCENT_FB.
        /// </summary>
        public void ONATTENUTATIONPERCENTCHANGE ( ushort LEVEL )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 138;
                ATTENUATIONPERCENT_FB  .Value = (ushort) ( LEVEL ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        
        /// <summary>
        /// Maps the reported crosspoint state onto two complementary feedback outputs.
        /// </summary>
        public void ONCROSSPOINTCHANGE ( ushort STATE )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 143;
                // A state of 1 raises ON and a state of 0 raises OFF; any other value, such as 2,
                // drives both outputs low.
                CROSSPOINT_ON_FB  .Value = (ushort) ( Functions.BoolToInt ( STATE == 1 ) ) ; 
                __context__.SourceCodeLine = 144;
                CROSSPOINT_OFF_FB  .Value = (ushort) ( Functions.BoolToInt ( STATE == 0 ) ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        #endregion
        
        /// <summary>
        /// Input handlers share one pattern: start an execution context for the event, pass any
        /// exception to ObjectCatchHandler, always finish in ObjectFinallyHandler, and return this.
        /// </summary>
        object POLL_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
            
            try
            {
                #region CODESECTION
                __context__.SourceCodeLine = 153;
                CROSSPOINT . Poll ( ) ; 
                #endregion
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            
        }
        
    /// <summary>
    /// Holding ATTENUATION_UP starts a raise on the component; it continues until a release calls
    /// Stop.
    /// </summary>
    object ATTENUATION_UP_OnPush_1 ( Object __EventInfo__ )

        { 
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        try
        {
            #region CODESECTION 
            // Catch all signal object #0 Pushed, starts RAISE
            __context__.SourceCodeLine = 161;
            CROSSPOINT.Raise ( ) ; 
            #endregion
            } 
        
        catch(Exception e) { ObjectCatchHandler(e); }
	    finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        
    }
    
/// <summary>
/// Starts a lower on the component; ATTENUATION_DOWN's release is routed to the same stop handler
/// as ATTENUATION_UP.
/// </summary>
object ATTENUATION_DOWN_OnPush_2 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // Catch all signal object #0 Pushed, starts LOWER
        __context__.SourceCodeLine = 166;
        CROSSPOINT.Lower ( ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Registered for the release of both ATTENUATION_UP and ATTENUATION_DOWN, so either release calls
/// Stop no matter which direction was active.
/// </summary>
object ATTENUATION_UP_OnRelease_3 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // Catch all signal object #0 Released, stops both RAISE and LOWER
        __context__.SourceCodeLine = 171;
        CROSSPOINT.Stop ( ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}
    
/// <summary>
/// Fires on every change of ATTENUATIONDB_VALUE but forwards it only while SET_ATTENUATIONDB is
/// high, so a level that moves while the enable input is low is ignored here.
/// </summary>
object ATTENUATIONDB_VALUE_OnChange_4 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // ATTENUATION INPUT CATCH
        __context__.SourceCodeLine = 176;
        if ( Functions.TestForTrue  ( ( SET_ATTENUATIONDB  .Value)  ) ) 
            { 
            // Set the attenuation
            __context__.SourceCodeLine = 178;
            // ShortValue reads the raw analog pattern as signed, so 65516 is sent as -20.
            CROSSPOINT.SetAttenutionDB ( (short)( ATTENUATIONDB_VALUE  .ShortValue ) ) ; 
            __context__.SourceCodeLine = 179;
            // Pauses inside this handler after each send, before the event completes.
            Functions.Delay (  (int) ( 30 ) ) ; 
            } 
        
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// When the enable input is released, sends the current dB value once more unless it already
/// matches the feedback. This catches a final value whose change event was never forwarded.
/// </summary>
object SET_ATTENUATIONDB_OnRelease_5 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // Check the attenuation input for change
        __context__.SourceCodeLine = 185;
        // Both sides are compared as unsigned patterns: with the input at 65516 and feedback at
        // 65516, meaning -20 dB, nothing is sent.
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( !( ATTENUATIONDB_VALUE  .UshortValue == ATTENUATIONDB_FB .Value ) ) ) ) 
            { 
            __context__.SourceCodeLine = 186;
            CROSSPOINT.SetAttenutionDB ( (short)( ATTENUATIONDB_VALUE  .ShortValue ) ) ; 
            } 
        
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}
    
/// <summary>
/// Percent counterpart of the dB change handler; it forwards ATTENUATIONPERCENT_VALUE only while
/// SET_ATTENUATIONPERCENT is high.
/// </summary>
object ATTENUATIONPERCENT_VALUE_OnChange_6 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // PERCENT INPUT CATCH
        __context__.SourceCodeLine = 191;
        if ( Functions.TestForTrue  ( ( SET_ATTENUATIONPERCENT  .Value)  ) ) 
            { 
            // Set the percent
            __context__.SourceCodeLine = 193;
            CROSSPOINT.SetAttenutionPercent ( (ushort)( ATTENUATIONPERCENT_VALUE  .UshortValue ) ) ; 
            __context__.SourceCodeLine = 194;
            // Same pause as the dB path, taken after each forwarded percent value.
            Functions.Delay (  (int) ( 30 ) ) ; 
            } 
        
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// On release of SET_ATTENUATIONPERCENT, sends the percent value if it differs from
/// ATTENUATIONPERCENT_FB, for example input 50 against feedback 40.
/// </summary>
object SET_ATTENUATIONPERCENT_OnRelease_7 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        // Check the percent input for change
        __context__.SourceCodeLine = 200;
        if ( Functions.TestForTrue  ( Functions.BoolToInt ( !( ATTENUATIONPERCENT_VALUE  .UshortValue == ATTENUATIONPERCENT_FB .Value ) ) ) ) 
            { 
            __context__.SourceCodeLine = 201;
            CROSSPOINT.SetAttenutionPercent ( (ushort)( ATTENUATIONPERCENT_VALUE  .UshortValue ) ) ; 
            } 
        
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}
    
/// <summary>
/// Sets the crosspoint with state 1; the feedback outputs change only when the component reports
/// back through ONCROSSPOINTCHANGE.
/// </summary>
object CROSSPOINT_ON_OnPush_8 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        __context__.SourceCodeLine = 209;
        CROSSPOINT.SetCrosspoint ( (ushort)( 1 ) ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Sets the crosspoint with state 0, the value ONCROSSPOINTCHANGE maps to CROSSPOINT_OFF_FB.
/// </summary>
object CROSSPOINT_OFF_OnPush_9 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        __context__.SourceCodeLine = 214;
        CROSSPOINT.SetCrosspoint ( (ushort)( 0 ) ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Delegates the toggle to the component, which decides the new state; this module does not read
/// its own feedback to do so.
/// </summary>
object CROSSPOINT_TOGGLE_OnPush_10 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        __context__.SourceCodeLine = 219;
        CROSSPOINT.ToggleCrosspoint ( ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Passes a clear request to the component with no argument.
/// </summary>
object CROSSPOINT_CLEAR_OnPush_11 ( Object __EventInfo__ )

    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
    try
    {
        #region CODESECTION 
        __context__.SourceCodeLine = 224;
        CROSSPOINT.ClearCrosspoint ( ) ; 
        #endregion
        } 
    
    catch(Exception e) { ObjectCatchHandler(e); }
	finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Runs after the signal setup; wires the component to this module and configures it from the
/// parameters.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    try
    {
        __context__.SourceCodeLine = 236;
        // Blocks until the module's initialization is complete, so the parameters read below hold
        // their values.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 237;
        // The callbacks are assigned before Configure runs, so they are already in place when the
        // component is configured.
        CROSSPOINT . OnInitializeChange  = new TelroVo.IntegerCallback( ONINITIALIZECHANGE ); 
        __context__.SourceCodeLine = 238;
        // The dB callback takes a signed value, which is why it uses the signed delegate type
        // while the others use IntegerCallback.
        CROSSPOINT . OnAttenutationDBChange  = new TelroVo.SignedIntegerCallback( ONATTENUTATIONDBCHANGE ); 
        __context__.SourceCodeLine = 239;
        CROSSPOINT . OnAttenutationPercentChange  = new TelroVo.IntegerCallback( ONATTENUTATIONPERCENTCHANGE ); 
        __context__.SourceCodeLine = 240;
        CROSSPOINT . OnCrosspointChange  = new TelroVo.IntegerCallback( ONCROSSPOINTCHANGE ); 
        __context__.SourceCodeLine = 242;
        // Parameter order is processor id, input channel name, output channel name, crosspoint
        // type, and step value; the string parameters are converted with ToString first.
        CROSSPOINT . Configure ( (ushort)( COMMAND_PROCESSOR_ID  .Value ), INPUT_CHANNEL_NAME .ToString ( ) , OUTPUT_CHANNEL_NAME .ToString ( ) , (ushort)( CROSSPOINT_TYPE  .Value ), (ushort)( STEP_VALUE  .Value )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    /// <summary>
    /// Builds every signal and parameter object and registers it in its list under its index
    /// constant; all objects exist before any handler is attached.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        POLL = new Crestron.Logos.SplusObjects.DigitalInput( POLL__DigitalInput__, this );
        m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
        
        ATTENUATION_UP = new Crestron.Logos.SplusObjects.DigitalInput( ATTENUATION_UP__DigitalInput__, this );
        m_DigitalInputList.Add( ATTENUATION_UP__DigitalInput__, ATTENUATION_UP );
        
        ATTENUATION_DOWN = new Crestron.Logos.SplusObjects.DigitalInput( ATTENUATION_DOWN__DigitalInput__, this );
        m_DigitalInputList.Add( ATTENUATION_DOWN__DigitalInput__, ATTENUATION_DOWN );
        
        SET_ATTENUATIONDB = new Crestron.Logos.SplusObjects.DigitalInput( SET_ATTENUATIONDB__DigitalInput__, this );
        m_DigitalInputList.Add( SET_ATTENUATIONDB__DigitalInput__, SET_ATTENUATIONDB );
        
        SET_ATTENUATIONPERCENT = new Crestron.Logos.SplusObjects.DigitalInput( SET_ATTENUATIONPERCENT__DigitalInput__, this );
        m_DigitalInputList.Add( SET_ATTENUATIONPERCENT__DigitalInput__, SET_ATTENUATIONPERCENT );
        
        CROSSPOINT_ON = new Crestron.Logos.SplusObjects.DigitalInput( CROSSPOINT_ON__DigitalInput__, this );
        m_DigitalInputList.Add( CROSSPOINT_ON__DigitalInput__, CROSSPOINT_ON );
        
        CROSSPOINT_OFF = new Crestron.Logos.SplusObjects.DigitalInput( CROSSPOINT_OFF__DigitalInput__, this );
        m_DigitalInputList.Add( CROSSPOINT_OFF__DigitalInput__, CROSSPOINT_OFF );
        
        CROSSPOINT_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( CROSSPOINT_TOGGLE__DigitalInput__, this );
        m_DigitalInputList.Add( CROSSPOINT_TOGGLE__DigitalInput__, CROSSPOINT_TOGGLE );
        
        CROSSPOINT_CLEAR = new Crestron.Logos.SplusObjects.DigitalInput( CROSSPOINT_CLEAR__DigitalInput__, this );
        m_DigitalInputList.Add( CROSSPOINT_CLEAR__DigitalInput__, CROSSPOINT_CLEAR );
        
        IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
        
        CROSSPOINT_ON_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CROSSPOINT_ON_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CROSSPOINT_ON_FB__DigitalOutput__, CROSSPOINT_ON_FB );
        
        CROSSPOINT_OFF_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CROSSPOINT_OFF_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CROSSPOINT_OFF_FB__DigitalOutput__, CROSSPOINT_OFF_FB );
        
        ATTENUATIONDB_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( ATTENUATIONDB_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ATTENUATIONDB_VALUE__AnalogSerialInput__, ATTENUATIONDB_VALUE );
        
        ATTENUATIONPERCENT_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( ATTENUATIONPERCENT_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ATTENUATIONPERCENT_VALUE__AnalogSerialInput__, ATTENUATIONPERCENT_VALUE );
        
        ATTENUATIONDB_FB = new Crestron.Logos.SplusObjects.AnalogOutput( ATTENUATIONDB_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ATTENUATIONDB_FB__AnalogSerialOutput__, ATTENUATIONDB_FB );
        
        ATTENUATIONPERCENT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( ATTENUATIONPERCENT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ATTENUATIONPERCENT_FB__AnalogSerialOutput__, ATTENUATIONPERCENT_FB );
        
        CROSSPOINT_TYPE = new UShortParameter( CROSSPOINT_TYPE__Parameter__, this );
        m_ParameterList.Add( CROSSPOINT_TYPE__Parameter__, CROSSPOINT_TYPE );
        
        STEP_VALUE = new UShortParameter( STEP_VALUE__Parameter__, this );
        m_ParameterList.Add( STEP_VALUE__Parameter__, STEP_VALUE );
        
        COMMAND_PROCESSOR_ID = new UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
        m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
        
        INPUT_CHANNEL_NAME = new StringParameter( INPUT_CHANNEL_NAME__Parameter__, this );
        m_ParameterList.Add( INPUT_CHANNEL_NAME__Parameter__, INPUT_CHANNEL_NAME );
        
        OUTPUT_CHANNEL_NAME = new StringParameter( OUTPUT_CHANNEL_NAME__Parameter__, this );
        m_ParameterList.Add( OUTPUT_CHANNEL_NAME__Parameter__, OUTPUT_CHANNEL_NAME );
        
        
        // Event wiring: pushes drive the commands, analog changes drive the level handlers, and
        // releases drive the stop and final-send handlers.
        POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_0, true ) );
        ATTENUATION_UP.OnDigitalPush.Add( new InputChangeHandlerWrapper( ATTENUATION_UP_OnPush_1, true ) );
        ATTENUATION_DOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( ATTENUATION_DOWN_OnPush_2, true ) );
        ATTENUATION_UP.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ATTENUATION_UP_OnRelease_3, true ) );
        // ATTENUATION_DOWN's release deliberately reuses the ATTENUATION_UP release handler, since
        // both only need to call Stop.
        ATTENUATION_DOWN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ATTENUATION_UP_OnRelease_3, true ) );
        ATTENUATIONDB_VALUE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ATTENUATIONDB_VALUE_OnChange_4, true ) );
        SET_ATTENUATIONDB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( SET_ATTENUATIONDB_OnRelease_5, true ) );
        ATTENUATIONPERCENT_VALUE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ATTENUATIONPERCENT_VALUE_OnChange_6, true ) );
        SET_ATTENUATIONPERCENT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( SET_ATTENUATIONPERCENT_OnRelease_7, true ) );
        CROSSPOINT_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( CROSSPOINT_ON_OnPush_8, true ) );
        CROSSPOINT_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( CROSSPOINT_OFF_OnPush_9, true ) );
        CROSSPOINT_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CROSSPOINT_TOGGLE_OnPush_10, true ) );
        CROSSPOINT_CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CROSSPOINT_CLEAR_OnPush_11, true ) );
        // The NVRAM structure declares no fields, so it persists nothing beyond its attribute
        // list.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the single component instance that FunctionMain and all handlers use.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        CROSSPOINT = new TelroVo.Components.MTComponent();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id, and string encoding unchanged to the base class.
    /// </summary>
    public UserModuleClass_LORNEDEX_CONVERGEPRO2_CROSSPOINT_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    /// <summary>
    /// Signal indices are numbered separately for each kind, so digital input 0 and analog input 0
    /// are different signals; parameters use indices 10 through 14.
    /// </summary>
    const uint POLL__DigitalInput__ = 0;
    const uint ATTENUATION_UP__DigitalInput__ = 1;
    const uint ATTENUATION_DOWN__DigitalInput__ = 2;
    const uint SET_ATTENUATIONDB__DigitalInput__ = 3;
    const uint SET_ATTENUATIONPERCENT__DigitalInput__ = 4;
    const uint CROSSPOINT_ON__DigitalInput__ = 5;
    const uint CROSSPOINT_OFF__DigitalInput__ = 6;
    const uint CROSSPOINT_TOGGLE__DigitalInput__ = 7;
    const uint CROSSPOINT_CLEAR__DigitalInput__ = 8;
    const uint ATTENUATIONDB_VALUE__AnalogSerialInput__ = 0;
    const uint ATTENUATIONPERCENT_VALUE__AnalogSerialInput__ = 1;
    const uint IS_INITIALIZED__DigitalOutput__ = 0;
    const uint CROSSPOINT_ON_FB__DigitalOutput__ = 1;
    const uint CROSSPOINT_OFF_FB__DigitalOutput__ = 2;
    const uint ATTENUATIONDB_FB__AnalogSerialOutput__ = 0;
    const uint ATTENUATIONPERCENT_FB__AnalogSerialOutput__ = 1;
    const uint INPUT_CHANNEL_NAME__Parameter__ = 10;
    const uint OUTPUT_CHANNEL_NAME__Parameter__ = 11;
    const uint CROSSPOINT_TYPE__Parameter__ = 12;
    const uint STEP_VALUE__Parameter__ = 13;
    const uint COMMAND_PROCESSOR_ID__Parameter__ = 14;
    
    private static CCriticalSection g_criticalSection = new CCriticalSection();
    
    
    /// <summary>
    /// NVRAM structure with no members of its own; an instance is created in LogosSplusInitialize
    /// and assigned to NVRAM.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Wraps CEvent so that each boolean result is returned as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, turning the boolean wait result into 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
}
}
