/*
 * Exposes a macro component as a Crestron SIMPL+ module: pushing RECALL_MACRO runs the macro named
 * by the MACRO_NAME string, and IS_INITIALIZED mirrors the component's initialization state. Setup
 * happens in stages: LogosSplusInitialize builds the signals and attaches the push handler,
 * LogosSimplSharpInitialize creates the component, and FunctionMain waits for initialization,
 * registers the state callback and configures the component with the COMMAND_PROCESSOR_ID
 * parameter. The push handler and the callback both work through the single COMPONENT field.
 * Nested event and mutex wrappers turn boolean results into 1 or 0.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
namespace UserModule_LORNEDEX_CONVERGEPRO2_MACRO_CONTROL_V1_2
{
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_MACRO_CONTROL_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Each signal kind is stored in its own list, so these three signals can all use index 0;
        /// the parameter uses index 10.
        /// </summary>
        const uint RECALL_MACRO__DigitalInput__ = 0;
        const uint MACRO_NAME__AnalogSerialInput__ = 0;
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 10;
        Crestron.Logos.SplusObjects.DigitalInput RECALL_MACRO;
        Crestron.Logos.SplusObjects.StringInput MACRO_NAME;
        Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
        Crestron.Logos.SplusObjects.UShortParameter COMMAND_PROCESSOR_ID;
        TelroVo.Components.MacroComponent COMPONENT;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Called by the component through the callback registered in FunctionMain; the state it
        /// passes is copied unchanged onto IS_INITIALIZED.
        /// </summary>
        public void ONINITIALIZECHANGE ( ushort STATE ) 
            { 
            try
            {
                // This uses the delegate start code rather than the signal start code because the
                // call comes from the component, not from a signal event.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 106;
                IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Runs on each rising edge of RECALL_MACRO and passes the current MACRO_NAME text to the
        /// component; any exception is routed to ObjectCatchHandler.
        /// </summary>
        private object RECALL_MACRO_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 116;
                COMPONENT . RunMacro ( MACRO_NAME .ToString() ) ; 
                
                }
                
                catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        public override object FunctionMain (  object __obj__ )
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 127;
                // This wait comes first so the signals and parameter exist before the component is
                // touched.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 128;
                // The callback is registered before Configure, so a state change reported while
                // configuring can still reach IS_INITIALIZED.
                COMPONENT . OnInitializeChange  =  new TelroVo.IntegerCallback( ONINITIALIZECHANGE )  ; 
                __context__.SourceCodeLine = 130;
                // The parameter value is cast to ushort before it is passed to Configure.
                COMPONENT . Configure ( (ushort)( COMMAND_PROCESSOR_ID  .Value ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);
            
            RECALL_MACRO = new Crestron.Logos.SplusObjects.DigitalInput( RECALL_MACRO__DigitalInput__, this );
            m_DigitalInputList.Add( RECALL_MACRO__DigitalInput__, RECALL_MACRO );
            
            IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
            
            // MACRO_NAME accepts strings up to 50 characters.
            MACRO_NAME = new Crestron.Logos.SplusObjects.StringInput( MACRO_NAME__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( MACRO_NAME__AnalogSerialInput__, MACRO_NAME );
            
            COMMAND_PROCESSOR_ID = new Crestron.Logos.SplusObjects.UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
            m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
            
            
            // Only the push edge is handled, and a release does nothing.
            RECALL_MACRO.OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALL_MACRO_OnPush_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            // The component must exist before FunctionMain sets its callback and calls Configure.
            COMPONENT  = new TelroVo.Components.MacroComponent();
            
        }
        
        public UserModuleClass_LORNEDEX_CONVERGEPRO2_MACRO_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
            /// <summary>
            /// Reset, Set and Wait each return 1 when the base call succeeds and 0 otherwise.
            /// </summary>
            public int Reset() 
            {
                if (false == base.Reset())
                    return 0;
                return 1;
                
            }
            
            public int Set() 
            {
                if (false == base.Set())
                    return 0;
                return 1;
                
            }
            
            /// <summary>
            /// Returns 1 only when the event is signalled within timeOutInMs.
            /// </summary>
            public int Wait( int timeOutInMs ) 
            { 
                if (false == base.Wait( timeOutInMs ))
                    return 0;
                    return 1;
                
            }
            
        } 
        
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            /// <summary>
            /// Returns 1 when the mutex is acquired and 0 when it is not.
            /// </summary>
            public int WaitForMutex() 
            { 
                if (false == base.WaitForMutex())
                    return 0;
                return 1;
                
            }	
            
                }
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Returns 1 for null and 0 for any other object.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    }
}
