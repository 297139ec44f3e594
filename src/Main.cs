/// <summary>
/// Holds a constant BOOL, true, marked as a constant with value 1.
/// </summary>
public class Main {
    [__FieldAttribute(FieldType.Constant, 1, 0, 0, false)]
    public static bool __CONST_BOOL_1 = true;
}
