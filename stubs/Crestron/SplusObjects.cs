// Stand-in for the Crestron control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects):
// only the members that the compiled SIMPL+ modules and the start call. Input signals run their
// registered handlers synchronously; output signals tell the start (SplusObject.OutputChange) when they change.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII = 1
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> myHandler;

        /// <summary>
        /// isThreaded is ignored, so every handler runs on the thread that sets the input. The
        /// Crestron runtime can run a threaded handler apart from its caller.
        /// </summary>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool isThreaded)
        {
            myHandler = handler;
        }

        internal void Invoke() { myHandler(new SignalEventArgs()); }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isPacked) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) { }

        public void PopulateCustomAttributeList(bool isNvram) { }
    }

    public abstract class SplusObject
    {
        /// <summary>Called by every output signal whose value changes: (signal, new value).</summary>
        public static Action<object, string> OutputChange { get; set; }

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();

        /// <summary>
        /// NVRAM is only a plain property here, and PopulateCustomAttributeList does nothing, so no
        /// value is kept across a restart, unlike NVRAM on a Crestron processor, which keeps its
        /// values through one.
        /// </summary>
        protected SplusStructureBase NVRAM { get; set; }

        public string InstanceName { get; private set; }

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            this.InstanceName = InstanceName;
        }

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual object FunctionMain(object __obj__) { return __obj__; }

        internal static void Changed(object signal, string value)
        {
            if (OutputChange != null)
                OutputChange(signal, value);
        }

        protected SplusExecutionContext SplusThreadStartCode(object args) { return new SplusExecutionContext(); }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }

        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }

        protected void WaitForInitializationComplete() { }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine("{0}: {1}", InstanceName, e);
        }

        protected void ObjectFinallyHandler() { }

        protected void ObjectFinallyHandler(object args) { }

        protected void Trace(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        protected void MakeString(StringOutput output, string format, params object[] args)
        {
            output.UpdateValue(string.Format(format, args));
        }
    }

    public class DigitalInput
    {
        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();
        public ushort Value { get; private set; }

        public DigitalInput(uint index, SplusObject owner) { }

        /// <summary>Drives the input: a rise runs the push handlers, a fall the release handlers.</summary>
        public void SetValue(ushort value)
        {
            value = (ushort)(value != 0 ? 1 : 0);
            if (value == Value)
                return;
            Value = value;
            foreach (InputChangeHandlerWrapper handler in value == 1 ? OnDigitalPush : OnDigitalRelease)
                handler.Invoke();
        }
    }

    public class AnalogInput
    {
        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();
        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }

        public AnalogInput(uint index, SplusObject owner) { }

        public void SetValue(ushort value)
        {
            UshortValue = value;
            foreach (InputChangeHandlerWrapper handler in OnAnalogChange)
                handler.Invoke();
        }
    }

    public class StringInput
    {
        private readonly int myMaxLength;
        private string myValue = string.Empty;

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        public StringInput(uint index, int maxLength, SplusObject owner) { myMaxLength = maxLength; }

        public void SetValue(string value)
        {
            myValue = value.Length > myMaxLength ? value.Substring(0, myMaxLength) : value;
            foreach (InputChangeHandlerWrapper handler in OnSerialChange)
                handler.Invoke();
        }

        public override string ToString() { return myValue; }
    }

    public class DigitalOutput
    {
        private ushort myValue;

        public DigitalOutput(uint index, SplusObject owner) { }

        public ushort Value
        {
            get { return myValue; }
            set
            {
                value = (ushort)(value != 0 ? 1 : 0);
                if (value != myValue)
                {
                    myValue = value;
                    SplusObject.Changed(this, value.ToString());
                }
            }
        }
    }

    public class AnalogOutput
    {
        private ushort myValue;

        public AnalogOutput(uint index, SplusObject owner) { }

        public ushort Value
        {
            get { return myValue; }
            set
            {
                if (value != myValue)
                {
                    myValue = value;
                    SplusObject.Changed(this, value.ToString());
                }
            }
        }
    }

    public class StringOutput
    {
        private string myValue = string.Empty;

        public StringOutput(uint index, SplusObject owner) { }

        public void UpdateValue(string value)
        {
            if (value != myValue)
            {
                myValue = value;
                SplusObject.Changed(this, value);
            }
        }

        public override string ToString() { return myValue; }
    }

    public class UShortParameter
    {
        public UShortParameter(uint index, SplusObject owner) { }

        public ushort Value { get; set; }
    }

    public class StringParameter
    {
        public StringParameter(uint index, SplusObject owner) { }

        public string Value { get; set; } = string.Empty;

        public override string ToString() { return Value; }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static bool TestForTrue(int value) { return value != 0; }

        public static int Not(int value) { return value == 0 ? 1 : 0; }

        public static ushort ToInteger(int value) { return (ushort)value; }

        /// <summary>Waits for the given hundredths of a second.</summary>
        public static void Delay(int hundredths) { System.Threading.Thread.Sleep(hundredths * 10); }
    }
}
