/*
 * Connects a SIMPL+ module's signals to a RoomGenericComponent. LogosSplusInitialize creates the
 * recall input, the preset-name input, the initialized output and three parameters, and
 * LogosSimplSharpInitialize creates the component. FunctionMain and the push handler both use
 * COMPONENT, so it must exist before either runs. FunctionMain waits for initialization, routes
 * the component's initialize-change callback to the IS_INITIALIZED output, and configures the
 * component from the parameters. Each press of RECALL_PRESET sends the current preset name text to
 * the component.
 */
using System;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.Logos.SplusObjects;
using TelroVo;
using TelroVo.Components;

namespace UserModule_LORNEDEX_CONVERGEPRO2_PRESET_CONTROL_V1_2
{
    public class UserModuleClass_LORNEDEX_CONVERGEPRO2_PRESET_CONTROL_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Inputs, outputs and parameters are kept in separate lists, so index 0 can be used once
        /// for each signal kind without clashing; the parameters are numbered 10, 11 and 12.
        /// </summary>
        private const uint RECALL_PRESET__DigitalInput__ = 0;
        const uint PRESET_NAME__AnalogSerialInput__ = 0;
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 10;
        const uint ROOM_NUMBER__Parameter__ = 11;
        const uint ROOM_PARTITION_NAME__Parameter__ = 12;
        DigitalInput RECALL_PRESET;
        StringInput PRESET_NAME;
        DigitalOutput IS_INITIALIZED;
        UShortParameter COMMAND_PROCESSOR_ID;
        UShortParameter ROOM_NUMBER;
        StringParameter ROOM_PARTITION_NAME;
        TelroVo.Components.RoomGenericComponent COMPONENT;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Assigned to COMPONENT.OnInitializeChange in FunctionMain, so the component's reported
        /// state shows up directly on IS_INITIALIZED. There is no catch block here, so an exception
        /// leaves after ObjectFinallyHandler runs.
        /// </summary>
        public void ONINITIALIZECHANGE (  ushort STATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 124;
                IS_INITIALIZED  .Value = (ushort) ( STATE ) ; 
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Registered on OnDigitalPush, so it runs on each press of RECALL_PRESET and not on
        /// release. Exceptions go to ObjectCatchHandler instead of escaping the event.
        /// </summary>
        object RECALL_PRESET_OnPush_0 ( Object __EventInfo__ )
        
            {
            SignalEventArgs __globalArgumentsClass__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__globalArgumentsClass__);
                __context__.SourceCodeLine = 134;
                // The whole current PRESET_NAME text is forwarded each time, up to the 50
                // characters the input holds. Pressing twice with the same name sends it twice.
                COMPONENT . SetSerial ( PRESET_NAME .ToString() ) ; 
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__globalArgumentsClass__); }
            return this;
            
            }
            
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 145;
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 146;
                // The callback is attached before Configure, so a state change raised during
                // configuration still reaches IS_INITIALIZED.
                COMPONENT . OnInitializeChange  =  ONINITIALIZECHANGE ; 
                __context__.SourceCodeLine = 148;
                // Arguments are passed in this order: processor ID, the literal 2, room number,
                // the literal 7, partition name and an empty string.
                COMPONENT . Configure (  COMMAND_PROCESSOR_ID  .Value , (ushort) ( 2 ) , ROOM_NUMBER  .Value , (ushort) ( 7 ) , ROOM_PARTITION_NAME  .ToString() , "" ) ; 
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        public override void LogosSplusInitialize()
        {
            // SplusNVRAM declares no fields, so this module keeps no data in nonvolatile memory.
            _SplusNVRAM = new SplusNVRAM( this );
            
            RECALL_PRESET = new DigitalInput( RECALL_PRESET__DigitalInput__, this );
            m_DigitalInputList.Add( RECALL_PRESET__DigitalInput__, RECALL_PRESET );
            
            IS_INITIALIZED = new DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
            
            // The second argument, 50, caps the length of the string this input stores.
            PRESET_NAME = new StringInput( PRESET_NAME__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( PRESET_NAME__AnalogSerialInput__, PRESET_NAME );
            
            COMMAND_PROCESSOR_ID = new UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
            m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
            
            ROOM_NUMBER = new UShortParameter( ROOM_NUMBER__Parameter__, this );
            m_ParameterList.Add( ROOM_NUMBER__Parameter__, ROOM_NUMBER );
            
            ROOM_PARTITION_NAME = new StringParameter( ROOM_PARTITION_NAME__Parameter__, this );
            m_ParameterList.Add( ROOM_PARTITION_NAME__Parameter__, ROOM_PARTITION_NAME );
            
            
            // This push handler is the only input handler the module registers.
            RECALL_PRESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALL_PRESET_OnPush_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        public override void LogosSimplSharpInitialize()
        {
            COMPONENT  = new TelroVo.Components.RoomGenericComponent();
            
            
        }
        
        public UserModuleClass_LORNEDEX_CONVERGEPRO2_PRESET_CONTROL_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns an int instead of a bool (1 for null, 0 otherwise) so callers can use it as a
        /// SIMPL+ style integer flag.
        /// </summary>
        public int IsNull(object obj)
        {
            return (obj == null) ? 1 : 0;
        }
        
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            
            public new void Close() { base.Close(); }
            
            /// <summary>
            /// These wrappers turn the base class's bool results into 1 or 0 for the same
            /// integer-flag style. Wait returns 0 when the timeout passes without the event being
            /// set.
            /// </summary>
            public new int Reset() { return base.Reset() ? 1 : 0; }
            
            public new int Set() { return base.Set() ? 1 : 0; }
            
            public new int Wait(int timeOutInMs) { return base.Wait(timeOutInMs) ? 1 : 0; }
            
            
        }
        
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            
            public new void Close() { base.Close(); }
            
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            
            /// <summary>
            /// Returns 1 when the mutex is acquired and 0 otherwise, following the same pattern as
            /// the event wrappers.
            /// </summary>
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
            
            
        }
        
    };
}
