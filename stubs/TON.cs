// Stand-in for the PLC runtime's TON, the standard on-delay timer on a monotonic clock: Q turns
// true once IN has been true without a break for PT milliseconds; IN false clears Q and the
// elapsed time.
public struct TON {
    public bool IN;

    public int PT;

    public bool Q;

    private bool running;

    private long start;

    public void __TON() {
        if (!this.IN) {
            this.running = false;
            this.Q = false;
            return;
        }
        if (!this.running) {
            this.running = true;
            this.start = System.Environment.TickCount64;
        }
        this.Q = System.Environment.TickCount64 - this.start >= this.PT;
    }

    public void __coldstart() {
        this.IN = false;
        this.PT = 0;
        this.Q = false;
        this.running = false;
    }
}
