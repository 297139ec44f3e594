/// <summary>
/// Runs a cyclic state machine that checks two feedback inputs, S_EDM1 and S_EDM2, against a
/// controlled output and reports the result. Each call to __SF_EDM_V1_00 samples the inputs, finds
/// rising edges, moves InternalState through the branch for its current code, lets two on-delay
/// timers force timeout states, and then derives Ready, S_EDM_Out, Error and DiagCode from the
/// final code. __coldstart must run before the first cycle so that the state and the six embedded
/// edge and timer blocks start cleared. Within a cycle, InternalState1 carries each ACTF result
/// into the next ACTF call as its third argument, so a later call in a chain decides the outcome
/// when its condition holds.
/// </summary>
public class SF_EDM_V1_00 {
    /// <summary>
    /// While false, the cycle forces InternalState to 0 before the branch switch runs, whatever
    /// state was held.
    /// </summary>
    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool Activate;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool S_OutControl;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool S_EDM1;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool S_EDM2;

    /// <summary>
    /// Preset given to both timers on every cycle. With 0, a timer's output can rise on the first
    /// cycle its input is true.
    /// </summary>
    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public int MonitoringTime;

    /// <summary>
    /// In state 32769, this leaves for 32784 without a Reset edge, and while true it blocks both
    /// Reset-based exits to 49425 and 49153.
    /// </summary>
    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool S_StartReset;

    [__FieldAttribute(FieldType.Input, 0, 0, 0, false)]
    public bool Reset;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
    public bool Ready;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
    public bool S_EDM_Out;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
    public bool Error;

    [__FieldAttribute(FieldType.Output, 0, 0, 0, false)]
    public ushort DiagCode;

    /// <summary>
    /// Copies of each edge block's Q, taken once per cycle. Each is true only on the cycle its
    /// input goes from false to true.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_R_TRIG_Reset;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_R_TRIG_EDM1;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_R_TRIG_EDM2;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_R_TRIG_OutControl;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_TON_8000;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Q_TON_8010;

    /// <summary>
    /// Code kept between cycles and published as DiagCode. A code counts as an error when both bits
    /// of 49152 (0xC000) are set. For example, 49153 &amp; 49152 = 49152, while 32784 &amp; 49152 =
    /// 32768.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public ushort InternalState;

    /// <summary>
    /// Scratch value that is overwritten before each chained ACTF call. It holds no meaning across
    /// cycles.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public ushort InternalState1;

    /// <summary>
    /// Snapshots taken at the start of each cycle, so every branch and timer check in that cycle
    /// sees the same input values.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Internal_S_OutControl;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Internal_S_EDM1;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Internal_S_EDM2;

    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool Internal_S_StartReset;

    /// <summary>
    /// Set only by the 32768 branch. It keeps TON_8000 running for the cycle in which that branch
    /// moves the state away from 32768.
    /// </summary>
    [__FieldAttribute(FieldType.Internal, 0, 0, 0, false)]
    public bool InternalState8000AcitveStore;

    /// <summary>
    /// Edge detectors, in the standard R_TRIG sense: Q is true for one cycle when CLK rises.
    /// </summary>
    public R_TRIG R_TRIG_EDM1;

    public R_TRIG R_TRIG_EDM2;

    public R_TRIG R_TRIG_OutControl;

    public R_TRIG R_TRIG_Reset;

    /// <summary>
    /// On-delay timers. TON_8000 runs while the state is 32768, and TON_8010 runs while it is
    /// 32784. Q rises once IN has stayed true for PT.
    /// </summary>
    public TON TON_8000;

    public TON TON_8010;

    /// <summary>
    /// The attribute's second argument carries each constant's value. The WORD values match the
    /// state codes used in __SF_EDM_V1_00, and 49152 is the Error mask.
    /// </summary>
    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static bool __CONST_BOOL_0;

    [__FieldAttribute(FieldType.Constant, 1, 0, 0, false)]
    public static bool __CONST_BOOL_1;

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static bool __CONST_SAFEBOOL_0;

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static int __CONST_TIME_0;

    [__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
    public static ushort __CONST_WORD_0;

    [__FieldAttribute(FieldType.Constant, 32768, 0, 0, false)]
    public static ushort __CONST_WORD_32768;

    [__FieldAttribute(FieldType.Constant, 32769, 0, 0, false)]
    public static ushort __CONST_WORD_32769;

    [__FieldAttribute(FieldType.Constant, 32784, 0, 0, false)]
    public static ushort __CONST_WORD_32784;

    [__FieldAttribute(FieldType.Constant, 49152, 0, 0, false)]
    public static ushort __CONST_WORD_49152;

    [__FieldAttribute(FieldType.Constant, 49153, 0, 0, false)]
    public static ushort __CONST_WORD_49153;

    [__FieldAttribute(FieldType.Constant, 49168, 0, 0, false)]
    public static ushort __CONST_WORD_49168;

    [__FieldAttribute(FieldType.Constant, 49169, 0, 0, false)]
    public static ushort __CONST_WORD_49169;

    [__FieldAttribute(FieldType.Constant, 49184, 0, 0, false)]
    public static ushort __CONST_WORD_49184;

    [__FieldAttribute(FieldType.Constant, 49185, 0, 0, false)]
    public static ushort __CONST_WORD_49185;

    [__FieldAttribute(FieldType.Constant, 49200, 0, 0, false)]
    public static ushort __CONST_WORD_49200;

    [__FieldAttribute(FieldType.Constant, 49201, 0, 0, false)]
    public static ushort __CONST_WORD_49201;

    [__FieldAttribute(FieldType.Constant, 49216, 0, 0, false)]
    public static ushort __CONST_WORD_49216;

    [__FieldAttribute(FieldType.Constant, 49217, 0, 0, false)]
    public static ushort __CONST_WORD_49217;

    [__FieldAttribute(FieldType.Constant, 49232, 0, 0, false)]
    public static ushort __CONST_WORD_49232;

    [__FieldAttribute(FieldType.Constant, 49233, 0, 0, false)]
    public static ushort __CONST_WORD_49233;

    [__FieldAttribute(FieldType.Constant, 49248, 0, 0, false)]
    public static ushort __CONST_WORD_49248;

    [__FieldAttribute(FieldType.Constant, 49249, 0, 0, false)]
    public static ushort __CONST_WORD_49249;

    [__FieldAttribute(FieldType.Constant, 49264, 0, 0, false)]
    public static ushort __CONST_WORD_49264;

    [__FieldAttribute(FieldType.Constant, 49265, 0, 0, false)]
    public static ushort __CONST_WORD_49265;

    [__FieldAttribute(FieldType.Constant, 49280, 0, 0, false)]
    public static ushort __CONST_WORD_49280;

    [__FieldAttribute(FieldType.Constant, 49281, 0, 0, false)]
    public static ushort __CONST_WORD_49281;

    [__FieldAttribute(FieldType.Constant, 49296, 0, 0, false)]
    public static ushort __CONST_WORD_49296;

    [__FieldAttribute(FieldType.Constant, 49297, 0, 0, false)]
    public static ushort __CONST_WORD_49297;

    [__FieldAttribute(FieldType.Constant, 49425, 0, 0, false)]
    public static ushort __CONST_WORD_49425;

    /// <summary>
    /// Clears every instance field, inputs included, and cold-starts the six embedded blocks.
    /// InternalState restarts at 0, and the inputs must be written again before the next cycle.
    /// </summary>
    public void __coldstart() {
        this.Activate = false;
        this.DiagCode = 0;
        this.Error = false;
        this.Internal_S_EDM1 = false;
        this.Internal_S_EDM2 = false;
        this.Internal_S_OutControl = false;
        this.Internal_S_StartReset = false;
        this.InternalState = 0;
        this.InternalState1 = 0;
        this.InternalState8000AcitveStore = false;
        this.MonitoringTime = 0;
        this.Q_R_TRIG_EDM1 = false;
        this.Q_R_TRIG_EDM2 = false;
        this.Q_R_TRIG_OutControl = false;
        this.Q_R_TRIG_Reset = false;
        this.Q_TON_8000 = false;
        this.Q_TON_8010 = false;
        this.Ready = false;
        this.Reset = false;
        this.S_EDM1 = false;
        this.S_EDM2 = false;
        this.S_EDM_Out = false;
        this.S_OutControl = false;
        this.S_StartReset = false;
        this.R_TRIG_EDM1.__coldstart();
        this.R_TRIG_EDM2.__coldstart();
        this.R_TRIG_OutControl.__coldstart();
        this.R_TRIG_Reset.__coldstart();
        this.TON_8000.__coldstart();
        this.TON_8010.__coldstart();
    }

    /// <summary>
    /// Runs one cycle. The order is fixed: inputs and edges first, then the state switch, then the
    /// timer checks, then the outputs, because each stage reads what the one before it wrote.
    /// </summary>
    public void __SF_EDM_V1_00() {
        this.Internal_S_OutControl = this.S_OutControl;
        this.Internal_S_EDM1 = this.S_EDM1;
        this.Internal_S_EDM2 = this.S_EDM2;
        this.Internal_S_StartReset = this.S_StartReset;
        // Reset is read both as an edge and as a level. Branches tell a fresh press
        // (Q_R_TRIG_Reset) apart from a held one (Reset & !Q_R_TRIG_Reset).
        this.R_TRIG_Reset.CLK = this.Reset;
        this.R_TRIG_Reset.__R_TRIG();
        this.Q_R_TRIG_Reset = this.R_TRIG_Reset.Q;
        this.R_TRIG_EDM1.CLK = this.Internal_S_EDM1;
        this.R_TRIG_EDM1.__R_TRIG();
        this.Q_R_TRIG_EDM1 = this.R_TRIG_EDM1.Q;
        this.R_TRIG_EDM2.CLK = this.Internal_S_EDM2;
        this.R_TRIG_EDM2.__R_TRIG();
        this.Q_R_TRIG_EDM2 = this.R_TRIG_EDM2.Q;
        this.R_TRIG_OutControl.CLK = this.Internal_S_OutControl;
        this.R_TRIG_OutControl.__R_TRIG();
        this.Q_R_TRIG_OutControl = this.R_TRIG_OutControl.Q;
        // Cleared on every cycle, so only this cycle's 32768 branch can set it.
        this.InternalState8000AcitveStore = false;
        this.InternalState1 = this.InternalState;
        // With Activate false, the result is 0 and only the 0 branch runs. With Activate true, the
        // previous code carries on.
        this.InternalState = ACTF.__ACTF(this.Activate, this.InternalState1, 0);
        // Exactly one branch runs per cycle. The state therefore changes at most once here, before
        // the timer checks can override it.
        if (0 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Activate, 32769, 0);
        }
        else if (32769 == this.InternalState) {
            // Example with a Reset edge, an OutControl edge and S_StartReset false: the first call
            // gives 32784 and the second gives 49425. The third call's condition is false because
            // it needs Reset without an edge, so the state stays 49425.
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset | this.Internal_S_StartReset, 32784, 32769);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Q_R_TRIG_OutControl & !this.Internal_S_StartReset, 49425, this.InternalState1);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & !this.Internal_S_StartReset, 49153, this.InternalState1);
        }
        else if (49425 == this.InternalState) {
            // These error codes hold while Reset stays true. Releasing Reset returns the state to
            // 32769, where a new edge is needed.
            this.InternalState = ACTF.__ACTF(this.Reset, 49425, 32769);
        }
        else if (49153 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49153, 32769);
        }
        else if (32784 == this.InternalState) {
            // Later calls override earlier ones. Example with OutControl true and both EDM inputs
            // false: 32768, then 49168, then 49184, and finally 49200.
            this.InternalState = ACTF.__ACTF(this.Internal_S_OutControl, 32768, 32784);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Internal_S_OutControl & !this.Internal_S_EDM1, 49168, this.InternalState1);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Internal_S_OutControl & !this.Internal_S_EDM2, 49184, this.InternalState1);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Internal_S_OutControl & !this.Internal_S_EDM1 & !this.Internal_S_EDM2, 49200, this.InternalState1);
        }
        else if (49168 == this.InternalState) {
            // The state returns to 32784 only on a fresh Reset edge while both feedbacks are true.
            // A held Reset with both feedbacks true, or a Reset edge in the same cycle as an EDM1
            // rise, moves it to 49169 instead.
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49168);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM1, 49169, this.InternalState1);
        }
        else if (49184 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49184);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM2, 49185, this.InternalState1);
        }
        else if (49200 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49200);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM1 & this.Q_R_TRIG_EDM2, 49201, this.InternalState1);
        }
        else if (49169 == this.InternalState) {
            // Held while Reset stays true. On release, the state falls back to 49168, which then
            // needs a fresh Reset edge to clear.
            this.InternalState = ACTF.__ACTF(this.Reset, 49169, 49168);
        }
        else if (49185 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49185, 49184);
        }
        else if (49201 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49201, 49200);
        }
        else if (49216 == this.InternalState) {
            // 49216, 49232 and 49248 are entered only from the timer checks after the switch. They
            // clear with the same Reset rules as 49168 through 49200.
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49216);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM1, 49217, this.InternalState1);
        }
        else if (49232 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49232);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM2, 49233, this.InternalState1);
        }
        else if (49248 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2, 32784, 49248);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset & this.Internal_S_EDM1 & this.Internal_S_EDM2 | this.Q_R_TRIG_Reset & this.Q_R_TRIG_EDM1 & this.Q_R_TRIG_EDM2, 49249, this.InternalState1);
        }
        else if (49217 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49217, 49216);
        }
        else if (49233 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49233, 49232);
        }
        else if (49249 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49249, 49248);
        }
        else if (49264 == this.InternalState) {
            // The state clears to 32784 only on a Reset edge with no EDM edge in the same cycle. A
            // Reset that is already held moves it to 49265.
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & !this.Q_R_TRIG_EDM1 & !this.Q_R_TRIG_EDM2, 32784, 49264);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset, 49265, this.InternalState1);
        }
        else if (49280 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & !this.Q_R_TRIG_EDM1 & !this.Q_R_TRIG_EDM2, 32784, 49280);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset, 49281, this.InternalState1);
        }
        else if (49296 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Q_R_TRIG_Reset & !this.Q_R_TRIG_EDM1 & !this.Q_R_TRIG_EDM2, 32784, 49296);
            this.InternalState1 = this.InternalState;
            this.InternalState = ACTF.__ACTF(this.Reset & !this.Q_R_TRIG_Reset, 49297, this.InternalState1);
        }
        else if (49265 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49265, 49264);
        }
        else if (49281 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49281, 49280);
        }
        else if (49297 == this.InternalState) {
            this.InternalState = ACTF.__ACTF(this.Reset, 49297, 49296);
        }
        else if (32768 == this.InternalState) {
            // The state stays at 32768 while OutControl is true. When OutControl is false, the
            // state goes back to 32784.
            this.InternalState = ACTF.__ACTF(this.Internal_S_OutControl, 32768, 32784);
            this.InternalState8000AcitveStore = true;
        }
        // IN is taken from the state after the switch. Leaving 32784 drops IN, which under
        // standard TON rules restarts the timing on the next entry.
        this.TON_8010.IN = 32784 == this.InternalState;
        this.TON_8010.PT = this.MonitoringTime;
        this.TON_8010.__TON();
        this.Q_TON_8010 = this.TON_8010.Q;
        this.InternalState1 = this.InternalState;
        // Q_TON_8010 can only be true while IN is true, so these calls act only in 32784. Example:
        // MonitoringTime elapsed, EDM1 false and EDM2 true gives 49216, because the later two
        // conditions are false.
        this.InternalState = ACTF.__ACTF(this.Q_TON_8010 & !this.Internal_S_EDM1, 49216, this.InternalState1);
        this.InternalState1 = this.InternalState;
        this.InternalState = ACTF.__ACTF(this.Q_TON_8010 & !this.Internal_S_EDM2, 49232, this.InternalState1);
        this.InternalState1 = this.InternalState;
        this.InternalState = ACTF.__ACTF(this.Q_TON_8010 & !this.Internal_S_EDM1 & !this.Internal_S_EDM2, 49248, this.InternalState1);
        // The stored flag keeps IN true in the cycle where the switch moved 32768 to 32784. This
        // lets an elapsed timer still be checked against EDM1 and EDM2 in that cycle.
        this.TON_8000.IN = 32768 == this.InternalState | this.InternalState8000AcitveStore;
        this.TON_8000.PT = this.MonitoringTime;
        this.TON_8000.__TON();
        this.Q_TON_8000 = this.TON_8000.Q;
        this.InternalState1 = this.InternalState;
        // Example in 32768 with the timer elapsed: EDM1 true alone gives 49264, and EDM1 and EDM2
        // both true give 49296.
        this.InternalState = ACTF.__ACTF(this.Q_TON_8000 & this.Internal_S_EDM1, 49264, this.InternalState1);
        this.InternalState1 = this.InternalState;
        this.InternalState = ACTF.__ACTF(this.Q_TON_8000 & this.Internal_S_EDM2, 49280, this.InternalState1);
        this.InternalState1 = this.InternalState;
        this.InternalState = ACTF.__ACTF(this.Q_TON_8000 & this.Internal_S_EDM1 & this.Internal_S_EDM2, 49296, this.InternalState1);
        // The comparison with 0 is XORed with Main.__CONST_BOOL_1, so its sense flips whenever
        // that constant is true.
        this.Ready = 0 == this.InternalState ^ Main.__CONST_BOOL_1;
        // True only in code 32768. Every other code, including 32784 and all error codes, leaves
        // this output false.
        this.S_EDM_Out = 32768 == this.InternalState;
        // True for every code from 49152 upward, for example 49425 & 49152 = 49152. Codes 0,
        // 32768, 32769 and 32784 give false.
        this.Error = 49152 == (this.InternalState & 49152);
        // The raw state code after the switch and both timer checks.
        this.DiagCode = this.InternalState;
    }
}
