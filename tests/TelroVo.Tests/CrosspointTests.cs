/*
 * Checks the crosspoint instance, which controls the Mic1 to Spkr1 point with MT commands. It
 * covers on, off, toggle and clear, gain set in dB or as a 0 to 65535 percent value, and ramping
 * while a raise or lower input is held. The static conversions MTComponent.ToDB and ToPercent are
 * also checked directly. Feedback must follow device notifications as well as the commands sent.
 */
using System.Threading;
using TelroVo.Components;
using Xunit;

namespace TelroVo.Tests
{
    public class CrosspointTests
    {
        [Fact]
        public void CrosspointOnOffToggleClear()
        {
            Rig rig = new Rig();
            Assert.Equal("1", rig.Last("crosspoint IS_INITIALIZED"));
            // ON sends a crosspoint value of 3, and TOGGLE from on then sends 0.
            Assert.Equal(new[] { "MT Mic1 Spkr1 CROSSPOINT 3" }, rig.Type("crosspoint CROSSPOINT_ON"));
            Assert.Equal("1", rig.Last("crosspoint CROSSPOINT_ON_FB"));
            Assert.Equal(new[] { "MT Mic1 Spkr1 CROSSPOINT 0" }, rig.Type("crosspoint CROSSPOINT_TOGGLE"));
            Assert.Equal("1", rig.Last("crosspoint CROSSPOINT_OFF_FB"));
            rig.Type("crosspoint CROSSPOINT_ON");
            Assert.Equal(new[] { "MT Mic1 Spkr1 CROSSPOINT 0" }, rig.Type("crosspoint CROSSPOINT_OFF"));
            // CLEAR sends two commands: first the crosspoint off, then gain 0.
            Assert.Equal(new[] { "MT Mic1 Spkr1 CROSSPOINT 0", "MT Mic1 Spkr1 GAIN 0" }, rig.Type("crosspoint CROSSPOINT_CLEAR"));
        }

        [Fact]
        public void AttenuationSetInDbAndPercentAndRamped()
        {
            Rig rig = new Rig();
            // Across SET 1, the value and SET 0, only one command goes out, a single GAIN -10.
            Assert.Equal(new[] { "MT Mic1 Spkr1 GAIN -10" }, rig.Type("crosspoint SET_ATTENUATIONDB 1", "crosspoint ATTENUATIONDB_VALUE -10", "crosspoint SET_ATTENUATIONDB 0"));
            // Negative dB feedback reads as its 16-bit pattern: -10 gives 65536 - 10 = 65526.
            Assert.Equal("65526", rig.Last("crosspoint ATTENUATIONDB_FB"));
            Assert.Equal(MTComponent.ToPercent(-10).ToString(), rig.Last("crosspoint ATTENUATIONPERCENT_FB"));
            // A percent value of 65535 is the top of the range and maps to 20 dB.
            Assert.Equal(new[] { "MT Mic1 Spkr1 GAIN 20" }, rig.Type("crosspoint SET_ATTENUATIONPERCENT 1", "crosspoint ATTENUATIONPERCENT_VALUE 65535", "crosspoint SET_ATTENUATIONPERCENT 0"));
            Assert.Equal("20", rig.Last("crosspoint ATTENUATIONDB_FB"));
            rig.Type("crosspoint ATTENUATION_DOWN 1");
            // Holding DOWN from 20 must bring the feedback down to 16 within WaitFor's wait.
            Assert.True(rig.WaitFor("crosspoint ATTENUATIONDB_FB", "16"));
            rig.Type("crosspoint ATTENUATION_DOWN 0");
            string stopped = rig.Last("crosspoint ATTENUATIONDB_FB");
            // After release the ramp must stop, so the feedback is unchanged 600 ms later.
            Thread.Sleep(600);
            Assert.Equal(stopped, rig.Last("crosspoint ATTENUATIONDB_FB"));
        }

        [Fact]
        public void DbAndPercentMeetAtBothEndsOfTheRange()
        {
            // ToDB maps 0 to 65535 onto -65 to 20 dB, and ToPercent maps back. 30 dB is above the
            // top and gives 65535.
            Assert.Equal(-65, MTComponent.ToDB(0));
            Assert.Equal(20, MTComponent.ToDB(65535));
            Assert.Equal(0, MTComponent.ToPercent(-65));
            Assert.Equal(65535, MTComponent.ToPercent(20));
            Assert.Equal(65535, MTComponent.ToPercent(30));
            // A round trip from -10 dB to percent and back must land on -10 again, with no
            // rounding drift.
            Assert.Equal(-10, MTComponent.ToDB(MTComponent.ToPercent(-10)));
        }

        [Fact]
        public void RaiseStopsAtTheTopOfTheRange()
        {
            Rig rig = new Rig();
            rig.Notify("MT Mic1 Spkr1 GAIN 17");
            rig.Type("crosspoint ATTENUATION_UP 1");
            Assert.True(rig.WaitFor("crosspoint ATTENUATIONDB_FB", "20"));
            Thread.Sleep(600);
            // From 17 the ramp is expected to send 19 and then 20, not 21, and nothing more once
            // it reaches the top.
            Assert.Equal(new[] { "MT Mic1 Spkr1 GAIN 19", "MT Mic1 Spkr1 GAIN 20" }, rig.Sent);
            rig.Type("crosspoint ATTENUATION_UP 0");
        }

        [Fact]
        public void ToggleFollowsTheDevicesLastReply()
        {
            Rig rig = new Rig();
            // Any nonzero crosspoint value, here 4, counts as on, so toggle sends 0.
            rig.Notify("MT Mic1 Spkr1 CROSSPOINT 4");
            Assert.Equal("1", rig.Last("crosspoint CROSSPOINT_ON_FB"));
            Assert.Equal(new[] { "MT Mic1 Spkr1 CROSSPOINT 0" }, rig.Type("crosspoint CROSSPOINT_TOGGLE"));
        }
    }
}
