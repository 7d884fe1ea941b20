/*
 * Builds several SIMPL+ module objects plus a Skype object and a processor object, all sharing one
 * command processor ID, and prints whatever they emit. The constructor passes each module through
 * AddModule, which sets its parameters, labels every output signal and then runs its main. Watch
 * replaces each delegate property on the other two objects with a labelled printer. The static
 * OutputChange handler finds labels in myOutputs, so a module's outputs print only after AddModule
 * has registered them. Execute looks up an instance by the first typed word and either drives an
 * input signal or invokes a public method by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using TelroVo;
using TelroVo.Components;
using TelroVo.LornedexPro2_Support;

namespace ControlSystem
{
    /// <summary>
    /// The SIMPL program's part: one command processor, the SIMPL+ modules and the Skype component
    /// on it, their signals wired to typed lines and printed outputs.
    /// </summary>
    public class ControlSystem
    {
        private readonly Action<string> myPrint;
        private readonly ushort myCommandProcessorID;
        /// <summary>
        /// Maps instance names, the first word of an Execute line, to their modules or SIMPL#
        /// objects; a repeated name makes Add throw.
        /// </summary>
        private readonly Dictionary<string, object> myInstances = new Dictionary<string, object>();
        /// <summary>
        /// Maps each output signal object to an "&lt;instance&gt; &lt;field&gt;" label; AddModule
        /// fills it and the OutputChange handler reads it.
        /// </summary>
        private readonly Dictionary<object, string> myOutputs = new Dictionary<object, string>();

        public LornedexPro2 Processor { get; private set; }
        public SkypeComponent Skype { get; private set; }

        public ControlSystem(Action<string> Print, ushort CommandProcessorID)
        {
            myPrint = Print;
            myCommandProcessorID = CommandProcessorID;
            // The handler is static, so it is set before any module exists and receives changes
            // from all of them; signals without a label are ignored.
            SplusObject.OutputChange = (signal, value) =>
            {
                string name;
                if (myOutputs.TryGetValue(signal, out name))
                    myPrint(name + " = " + value);
            };

            AddModule("dialer", new UserModule_LORNEDEX_CONVERGEPRO2_ANALOGDIALER_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_ANALOGDIALER_CONTROL_V1_2("dialer", "1", CrestronStringEncoding.eEncodingASCII),
                "COMMAND_PROCESSOR_ID", myCommandProcessorID, "CHANNEL_NAME", "1");
            AddModule("voip", new UserModule_LORNEDEX_CONVERGEPRO2_VOIPDIALER_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_VOIPDIALER_CONTROL_V1_2("voip", "7", CrestronStringEncoding.eEncodingASCII),
                "COMMAND_PROCESSOR_ID", myCommandProcessorID, "CHANNEL_NAME", "VoIP1");
            AddModule("crosspoint", new UserModule_LORNEDEX_CONVERGEPRO2_CROSSPOINT_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_CROSSPOINT_CONTROL_V1_2("crosspoint", "6", CrestronStringEncoding.eEncodingASCII),
                "COMMAND_PROCESSOR_ID", myCommandProcessorID, "INPUT_CHANNEL_NAME", "Mic1", "OUTPUT_CHANNEL_NAME", "Spkr1", "CROSSPOINT_TYPE", (ushort)CrosspointTypes.Gated, "STEP_VALUE", 2);
            string[] epParameters = { "MUTE", "GAIN", "LABEL" };
            string[] signalTypes = { "digital", "analog", "serial" };
            // The loop index is both the SIGNAL_TYPE value and the index into both arrays: type 0
            // builds "epdigital" with MUTE, 1 builds "epanalog" with GAIN, and 2 builds "epserial"
            // with LABEL.
            for (ushort type = 0; type < 3; type++)
            {
                AddModule("ep" + signalTypes[type], new UserModule_LORNEDEX_CONVERGEPRO2_EP_GENERIC_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_EP_GENERIC_CONTROL_V1_2("ep" + signalTypes[type], "2", CrestronStringEncoding.eEncodingASCII),
                    "COMMAND_PROCESSOR_ID", myCommandProcessorID, "SIGNAL_TYPE", type, "CHANNEL_NAME", "Mic1", "BLOCK_NUMBER", "LEVEL", "PARAMETER_NAME", epParameters[type]);
            }
            // These are indexed the same way: "roomdigital" gets WallState with P1 "Wall1",
            // "roomanalog" gets Mode with an empty P1, and "roomserial" gets Select with "PartB".
            ushort[] roomOptions = { (ushort)RoomOption.WallState, (ushort)RoomOption.Mode, (ushort)RoomOption.Select };
            string[] roomP1 = { "Wall1", "", "PartB" };
            for (ushort type = 0; type < 3; type++)
            {
                AddModule("room" + signalTypes[type], new UserModule_LORNEDEX_CONVERGEPRO2_ROOM_GENERIC_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_ROOM_GENERIC_CONTROL_V1_2("room" + signalTypes[type], "3", CrestronStringEncoding.eEncodingASCII),
                    "COMMAND_PROCESSOR_ID", myCommandProcessorID, "SIGNAL_TYPE", type, "ROOM_NUMBER", 1, "OPTION", roomOptions[type], "P1", roomP1[type]);
            }
            AddModule("preset", new UserModule_LORNEDEX_CONVERGEPRO2_PRESET_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_PRESET_CONTROL_V1_2("preset", "4", CrestronStringEncoding.eEncodingASCII),
                "COMMAND_PROCESSOR_ID", myCommandProcessorID, "ROOM_NUMBER", 1, "ROOM_PARTITION_NAME", "PartA");
            AddModule("macro", new UserModule_LORNEDEX_CONVERGEPRO2_MACRO_CONTROL_V1_2.UserModuleClass_LORNEDEX_CONVERGEPRO2_MACRO_CONTROL_V1_2("macro", "5", CrestronStringEncoding.eEncodingASCII),
                "COMMAND_PROCESSOR_ID", myCommandProcessorID);

            Skype = new SkypeComponent();
            // Delegates are replaced before Configure runs, so any callback that Configure raises
            // already goes to a printer.
            Watch("skype", Skype);
            Skype.Configure(myCommandProcessorID, "SFB");
            myInstances.Add("skype", Skype);

            Processor = new LornedexPro2();
            // Any delegate that a caller assigns after this line replaces the printer for that
            // property only.
            Watch("processor", Processor);
            myInstances.Add("processor", Processor);
        }

        /// <summary>
        /// Configure the processor for the transport (0 telnet, 1 RS232) and connect.
        /// </summary>
        public void Start(ushort Type, string Address, string Username, string Password)
        {
            Processor.Configure(Type, myCommandProcessorID, Address, Username, Password);
            Processor.Initialize(1);
            Processor.Connect();
        }

        /// <summary>
        /// Creates the module as the runtime does: signals, SIMPL# objects, parameters, then its main.
        /// </summary>
        private void AddModule(string Instance, SplusObject Module, params object[] Parameters)
        {
            // The parameter loop reads parameters back as field values, so it runs after these
            // initializers.
            Module.LogosSplusInitialize();
            Module.LogosSimplSharpInitialize();
            // Parameters arrive as name/value pairs at even and odd indexes. A field that is not a
            // UShortParameter is treated as a StringParameter. Convert.ToUInt16 accepts ints and
            // enum casts such as STEP_VALUE 2, but throws OverflowException above 65535.
            for (int i = 0; i < Parameters.Length; i += 2)
            {
                object parameter = Field(Module, (string)Parameters[i]);
                if (parameter is UShortParameter)
                    ((UShortParameter)parameter).Value = Convert.ToUInt16(Parameters[i + 1]);
                else
                    ((StringParameter)parameter).Value = (string)Parameters[i + 1];
            }
            // Every instance field, public or not, is checked, so each output signal gets a label
            // such as "dialer <fieldname>".
            foreach (FieldInfo field in Module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                object signal = field.GetValue(Module);
                if (signal is DigitalOutput || signal is AnalogOutput || signal is StringOutput)
                    myOutputs[signal] = Instance + " " + field.Name;
            }
            myInstances.Add(Instance, Module);
            // Main runs last, so any outputs it changes already have labels.
            Module.FunctionMain(null);
        }

        /// <summary>
        /// Prints every callback of a SIMPL# object.
        /// </summary>
        private void Watch(string Instance, object Target)
        {
            foreach (PropertyInfo property in Target.GetType().GetProperties())
            {
                // Only public properties of delegate type are replaced.
                if (!typeof(Delegate).IsAssignableFrom(property.PropertyType))
                    continue;
                string name = Instance + " " + property.Name;
                MethodInfo invoke = property.PropertyType.GetMethod("Invoke");
                // The delegate is built from Print<T>, which takes one argument and returns void.
                // A watched delegate therefore needs exactly one parameter and a void return, or
                // this line or CreateDelegate throws.
                Type argument = invoke.GetParameters()[0].ParameterType;
                // Each delegate is bound to its own Printer instance, so each callback prints with
                // its own "<instance> <property>" label.
                Delegate callback = Delegate.CreateDelegate(property.PropertyType, new Printer(this, name), typeof(Printer).GetMethod("Print").MakeGenericMethod(argument));
                property.SetValue(Target, callback);
            }
        }

        private class Printer
        {
            private readonly ControlSystem mySystem;
            private readonly string myName;

            public Printer(ControlSystem System, string Name)
            {
                mySystem = System;
                myName = Name;
            }

            public void Print<T>(T Value)
            {
                mySystem.myPrint(myName + " = " + Format(Value));
            }
        }

        /// <summary>
        /// A callback's value as text: data objects as their properties, lists one item a line.
        /// </summary>
        public static string Format(object Value)
        {
            // Leaf values print directly; null becomes an empty string through Convert.ToString.
            if (Value == null || Value is string || Value is SimplSharpString || Value.GetType().IsPrimitive || Value is Enum)
                return Convert.ToString(Value);
            List<string> parts = new List<string>();
            foreach (PropertyInfo property in Value.GetType().GetProperties())
            {
                // Indexers are skipped because GetValue without an index would throw, and Capacity
                // and Tag are excluded by name. Other property values are formatted recursively in
                // nested braces.
                if (property.GetIndexParameters().Length == 0 && property.Name != "Capacity" && property.Name != "Tag")
                    parts.Add(property.Name + ": " + Format(property.GetValue(Value)));
            }
            // A collection shows its properties and then each item on an indented line. A List of
            // "a" and "b" yields parts "Count: 2", "\n  a" and "\n  b", which join to "{Count: 2,
            // \n  a, \n  b}".
            if (Value is System.Collections.IEnumerable)
            {
                foreach (object item in (System.Collections.IEnumerable)Value)
                    parts.Add(Environment.NewLine + "  " + Format(item));
            }
            return "{" + string.Join(", ", parts) + "}";
        }

        /// <summary>
        /// One typed line: &lt;instance&gt; &lt;name&gt; [value].
        /// </summary>
        public void Execute(string Line)
        {
            // The line is split into at most three words, so the value keeps its spaces: "dialer
            // NAME some text" gives "dialer", "NAME" and "some text".
            string[] words = Line.Trim().Split(new[] { ' ' }, 3);
            object target;
            // A one-word line or an unknown instance throws, naming the first word.
            if (words.Length < 2 || !myInstances.TryGetValue(words[0], out target))
                throw new ArgumentException("unknown instance: " + words[0]);
            string value = words.Length > 2 ? words[2] : null;
            if (target is SplusObject)
            {
                object signal = Field(target, words[1]);
                if (signal is DigitalInput)
                {
                    DigitalInput digital = (DigitalInput)signal;
                    // With no value, a digital input is pulsed 1 then 0 like a press; a given
                    // value is parsed as a ushort.
                    if (value == null)
                    {
                        digital.SetValue(1);
                        digital.SetValue(0);
                    }
                    else
                        digital.SetValue(ushort.Parse(value));
                }
                else if (signal is AnalogInput)
                    ((AnalogInput)signal).SetValue((ushort)int.Parse(value));
                else if (signal is StringInput)
                    ((StringInput)signal).SetValue(value ?? string.Empty);
                else
                    throw new ArgumentException("not an input: " + words[1]);
                return;
            }
            // Takes the first public method with that name and skips property and event accessors;
            // for overloads, only the first one found is used.
            MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == words[1] && !m.IsSpecialName);
            if (method == null)
                throw new ArgumentException("unknown method: " + words[1]);
            ParameterInfo[] parameters = method.GetParameters();
            // The value is split into no more pieces than the method has parameters, so the last
            // parameter takes the rest of the line. For two parameters, "a b c" gives "a" and "b
            // c".
            string[] texts = value == null ? new string[0] : value.Split(new[] { ' ' }, Math.Max(parameters.Length, 1));
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                arguments[i] = Convert.ChangeType(i < texts.Length ? texts[i] : string.Empty, parameters[i].ParameterType);
            // Exceptions thrown by the method arrive wrapped in TargetInvocationException.
            method.Invoke(target, arguments);
        }

        private static object Field(object Target, string Name)
        {
            // When no instance field has the name, this throws "unknown signal", even during
            // parameter lookups.
            FieldInfo field = Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field == null)
                throw new ArgumentException("unknown signal: " + Name);
            return field.GetValue(Target);
        }
    }
}
