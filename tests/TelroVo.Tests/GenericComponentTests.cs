/*
 * Checks the generic components, each one an instance on the rig. They cover endpoint and room
 * settings driven as digital, analog or serial values, plus preset recall and macro runs by name.
 * Each test drives inputs and compares the exact commands sent and the feedback outputs. Device
 * notifications must update feedback only when the endpoint or room, the parameter and the option
 * all match the instance.
 */
using Xunit;

namespace TelroVo.Tests
{
    public class GenericComponentTests
    {
        [Fact]
        public void EveryInstanceIsInitialized()
        {
            Rig rig = new Rig();
            // All eight instances must report IS_INITIALIZED 1 on a fresh rig.
            foreach (string instance in new[] { "epdigital", "epanalog", "epserial", "roomdigital", "roomanalog", "roomserial", "preset", "macro" })
                Assert.Equal("1", rig.Last(instance + " IS_INITIALIZED"));
        }

        [Fact]
        public void EpDigitalOnOffToggle()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { "EP Mic1 LEVEL MUTE 1" }, rig.Type("epdigital DIGITAL_ON"));
            Assert.Equal("1", rig.Last("epdigital DIGITAL_IS_ON"));
            Assert.Equal(new[] { "EP Mic1 LEVEL MUTE 0" }, rig.Type("epdigital DIGITAL_OFF"));
            Assert.Equal("1", rig.Last("epdigital DIGITAL_IS_OFF"));
            // After OFF, TOGGLE sends 1. The device's later MUTE 0 then brings DIGITAL_IS_ON back
            // to 0.
            Assert.Equal(new[] { "EP Mic1 LEVEL MUTE 1" }, rig.Type("epdigital DIGITAL_TOGGLE"));
            rig.Notify("EP Mic1 LEVEL MUTE 0");
            Assert.Equal("0", rig.Last("epdigital DIGITAL_IS_ON"));
        }

        [Fact]
        public void EpAnalogSetWhileHeld()
        {
            Rig rig = new Rig();
            // Only one command goes out across ANALOG_SET 1, the value -5 and ANALOG_SET 0.
            Assert.Equal(new[] { "EP Mic1 LEVEL GAIN -5" }, rig.Type("epanalog ANALOG_SET 1", "epanalog ANALOG_VALUE -5", "epanalog ANALOG_SET 0"));
            // The feedback shows -5 as its 16-bit pattern, 65536 - 5 = 65531, and a notified GAIN
            // 3 then replaces it.
            Assert.Equal("65531", rig.Last("epanalog CURRENT_ANALOG_VALUE"));
            rig.Notify("EP Mic1 LEVEL GAIN 3");
            Assert.Equal("3", rig.Last("epanalog CURRENT_ANALOG_VALUE"));
        }

        [Fact]
        public void EpSerialSet()
        {
            Rig rig = new Rig();
            // The serial value keeps its space, so the whole text Lectern mic becomes the label.
            Assert.Equal(new[] { "EP Mic1 LEVEL LABEL Lectern mic" }, rig.Type("epserial SERIAL_VALUE Lectern mic", "epserial SERIAL_SET"));
            Assert.Equal("Lectern mic", rig.Last("epserial CURRENT_SERIAL_VALUE"));
        }

        [Fact]
        public void RoomOptionAsDigitalAnalogSerial()
        {
            Rig rig = new Rig();
            // Room options name no endpoint: the digital value goes to WallState Wall1, the analog
            // one to Mode and the serial one to Select PartB.
            Assert.Equal(new[] { "ROOM 1 WallState Wall1 1" }, rig.Type("roomdigital DIGITAL_ON"));
            Assert.Equal("1", rig.Last("roomdigital DIGITAL_IS_ON"));
            Assert.Equal(new[] { "ROOM 1 Mode 2" }, rig.Type("roomanalog ANALOG_VALUE 2", "roomanalog ANALOG_SET"));
            Assert.Equal("2", rig.Last("roomanalog CURRENT_ANALOG_VALUE"));
            Assert.Equal(new[] { "ROOM 1 Select PartB Lunch" }, rig.Type("roomserial SERIAL_VALUE Lunch", "roomserial SERIAL_SET"));
            Assert.Equal("Lunch", rig.Last("roomserial CURRENT_SERIAL_VALUE"));
            // A notified Mode 3 for room 1 updates the analog feedback.
            rig.Notify("ROOM 1 Mode 3");
            Assert.Equal("3", rig.Last("roomanalog CURRENT_ANALOG_VALUE"));
        }

        [Fact]
        public void PresetRecallSelectsByName()
        {
            Rig rig = new Rig();
            // The preset instance sends Select PartA, while roomserial sends PartB, so the two
            // instances address different options.
            Assert.Equal(new[] { "ROOM 1 Select PartA Lunch" }, rig.Type("preset PRESET_NAME Lunch", "preset RECALL_PRESET"));
        }

        [Fact]
        public void MacroRunsByName()
        {
            Rig rig = new Rig();
            // A macro run is MCCF followed by the macro's name.
            Assert.Equal(new[] { "MCCF Morning" }, rig.Type("macro MACRO_NAME Morning", "macro RECALL_MACRO"));
        }

        [Fact]
        public void ToggleFollowsTheLastReplyAndOtherPointsAreIgnored()
        {
            Rig rig = new Rig();
            rig.Notify("EP Mic1 LEVEL MUTE 1");
            // Toggle follows the device: after a notified MUTE 1, it sends 0.
            Assert.Equal(new[] { "EP Mic1 LEVEL MUTE 0" }, rig.Type("epdigital DIGITAL_TOGGLE"));
            // Mic2 and MUTE_X differ from the instance's Mic1 and MUTE. Neither notification
            // changes the state, and DIGITAL_IS_OFF reads 1.
            rig.Notify("EP Mic2 LEVEL MUTE 1");
            rig.Notify("EP Mic1 LEVEL MUTE_X 1");
            Assert.Equal("1", rig.Last("epdigital DIGITAL_IS_OFF"));
            // Likewise, room 2 and Wall2 do not match roomdigital's room 1 and Wall1.
            rig.Notify("ROOM 2 WallState Wall1 1");
            rig.Notify("ROOM 1 WallState Wall2 1");
            Assert.Equal("1", rig.Last("roomdigital DIGITAL_IS_OFF"));
        }
    }
}
