// Stand-in for the PLC runtime's R_TRIG, the standard rising-edge detector: Q is true in the one
// call in which CLK has gone from false to true.
public struct R_TRIG {
    public bool CLK;

    public bool Q;

    private bool M;

    public void __R_TRIG() {
        this.Q = this.CLK & !this.M;
        this.M = this.CLK;
    }

    public void __coldstart() {
        this.CLK = false;
        this.Q = false;
        this.M = false;
    }
}
