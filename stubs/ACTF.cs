// Stand-in for the PLC runtime's ACTF selector: the first state when the condition holds,
// otherwise the second.
public static class ACTF {
    public static ushort __ACTF(bool cond, ushort a, ushort b) {
        return cond ? a : b;
    }
}
