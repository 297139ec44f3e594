using System.Threading;
using Xunit;

// Drives SF_EDM_V1_00 as its host does: __coldstart() once, then per cycle set the inputs, call
// __SF_EDM_V1_00() and read the outputs.
public class SF_EDM_V1_00Tests {
    public enum Phase { BeforeSwitching, AfterSwitchingOn, AfterSwitchingOff }

    // Which feedback contact misbehaves, and in which phase, for each fault code.
    public static TheoryData<Phase, bool, bool, int> Faults = new() {
        { Phase.BeforeSwitching, true, false, 49168 },
        { Phase.BeforeSwitching, false, true, 49184 },
        { Phase.BeforeSwitching, true, true, 49200 },
        { Phase.AfterSwitchingOff, true, false, 49216 },
        { Phase.AfterSwitchingOff, false, true, 49232 },
        { Phase.AfterSwitchingOff, true, true, 49248 },
        { Phase.AfterSwitchingOn, true, false, 49264 },
        { Phase.AfterSwitchingOn, false, true, 49280 },
        { Phase.AfterSwitchingOn, true, true, 49296 },
    };

    private const int MonitoringTime = 100;

    private readonly SF_EDM_V1_00 block = new SF_EDM_V1_00();

    public SF_EDM_V1_00Tests() {
        this.block.__coldstart();
    }

    private int Cycle(bool activate = true, bool outControl = false, bool edm1 = true, bool edm2 = true, bool startReset = false, bool reset = false) {
        this.block.Activate = activate;
        this.block.S_OutControl = outControl;
        this.block.S_EDM1 = edm1;
        this.block.S_EDM2 = edm2;
        this.block.MonitoringTime = MonitoringTime;
        this.block.S_StartReset = startReset;
        this.block.Reset = reset;
        this.block.__SF_EDM_V1_00();
        return this.block.DiagCode;
    }

    // Activation and a Reset edge: 32784 with both contacts high.
    private void Start() {
        Cycle();
        Cycle(reset: true);
    }

    // Drives the block into the fault of the given phase: before switching the faulty contacts are
    // low; after switching on they stay high; after switching off they stay low. Returns DiagCode.
    private int Latch(Phase phase, bool edm1Faulty, bool edm2Faulty) {
        Start();
        if (phase == Phase.BeforeSwitching) {
            return Cycle(outControl: true, edm1: !edm1Faulty, edm2: !edm2Faulty);
        }
        Assert.Equal(32768, Cycle(outControl: true));
        bool on = phase == Phase.AfterSwitchingOn;
        if (!on) {
            Cycle(outControl: true, edm1: false, edm2: false);
        }
        bool edm1 = on == edm1Faulty, edm2 = on == edm2Faulty;
        Assert.Equal(on ? 32768 : 32784, Cycle(outControl: on, edm1: edm1, edm2: edm2));
        Thread.Sleep(3 * MonitoringTime);
        return Cycle(outControl: on, edm1: edm1, edm2: edm2);
    }

    [Fact]
    public void ColdStartClearsALatchedFault() {
        Assert.Equal(49168, Latch(Phase.BeforeSwitching, true, false));
        this.block.__coldstart();
        Assert.False(this.block.Activate | this.block.S_OutControl | this.block.S_EDM1 | this.block.S_EDM2 | this.block.S_StartReset | this.block.Reset);
        Assert.Equal(0, this.block.MonitoringTime);
        Assert.False(this.block.Ready | this.block.S_EDM_Out | this.block.Error);
        Assert.Equal(0, this.block.DiagCode);
        Assert.Equal(32769, Cycle());
        Assert.False(this.block.Error);
    }

    [Fact]
    public void ClearingActivateLeavesAnyStateAndSettingItGivesReady() {
        Assert.Equal(49168, Latch(Phase.BeforeSwitching, true, false));
        Assert.Equal(0, Cycle(activate: false));
        Assert.False(this.block.Ready | this.block.Error);
        Assert.Equal(32769, Cycle());
        Assert.True(this.block.Ready);
        Assert.False(this.block.Error);
    }

    [Theory]
    [InlineData(false, true, false)]
    [InlineData(false, false, true)]
    [InlineData(true, true, true)]
    public void StartResetMovesToWaitingForOutControl(bool resetBefore, bool reset, bool startReset) {
        Assert.Equal(32769, Cycle(reset: resetBefore));
        Assert.Equal(32784, Cycle(startReset: startReset, reset: reset));
        Assert.False(this.block.Error);
    }

    // Reset already high from the activating cycle, or a Reset edge with an S_OutControl edge.
    [Theory]
    [InlineData(false, 49153)]
    [InlineData(true, 49425)]
    public void StartResetFaultsLatchUntilResetIsReleased(bool outControl, int code) {
        Cycle(reset: !outControl);
        Assert.Equal(code, Cycle(outControl: outControl, reset: true));
        Assert.True(this.block.Error);
        Assert.Equal(code, Cycle(outControl: outControl, reset: true));
        Assert.Equal(32769, Cycle());
    }

    [Fact]
    public void OutControlSwitchesTheOutput() {
        Start();
        Assert.Equal(32768, Cycle(outControl: true));
        Assert.True(this.block.S_EDM_Out);
        Assert.Equal(32768, Cycle(outControl: true, edm1: false, edm2: false));
        Assert.Equal(32784, Cycle(edm1: false, edm2: false));
        Assert.False(this.block.S_EDM_Out);
        Assert.Equal(32784, Cycle());
        Assert.False(this.block.Error);
    }

    // Before switching the contacts are checked at once; after switching, only once
    // MonitoringTime has run out (Latch checks that there is no fault before).
    [Theory]
    [MemberData(nameof(Faults))]
    public void FeedbackThatDoesNotFollowTheOutputLatchesAFault(Phase phase, bool edm1Faulty, bool edm2Faulty, int code) {
        Assert.Equal(code, Latch(phase, edm1Faulty, edm2Faulty));
        Assert.True(this.block.Error);
        Assert.False(this.block.S_EDM_Out);
    }

    [Theory]
    [MemberData(nameof(Faults))]
    public void ResetEdgeWithBothContactsHighAcknowledgesAFault(Phase phase, bool edm1Faulty, bool edm2Faulty, int code) {
        Latch(phase, edm1Faulty, edm2Faulty);
        if (phase == Phase.AfterSwitchingOn) {
            // A Reset edge in the same cycle as a feedback edge does not leave the fault.
            Assert.Equal(code, Cycle(edm1: false, edm2: false));
            Assert.Equal(code, Cycle(reset: true));
        }
        else {
            // A Reset edge while a contact is low does not leave the fault.
            Assert.Equal(code, Cycle(edm1: !edm1Faulty, edm2: !edm2Faulty, reset: true));
        }
        // Reset held without an edge moves to the sub-state until Reset is released.
        Assert.Equal(code + 1, Cycle(reset: true));
        Assert.Equal(code + 1, Cycle(reset: true));
        Assert.Equal(code, Cycle());
        Assert.Equal(32784, Cycle(reset: true));
        Assert.False(this.block.Error);
    }
}
