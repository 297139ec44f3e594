// Stand-in for the PLC runtime's field attribute, which is not to be had. It marks a field as an
// input, output, internal or constant; the second argument is the field's value. Nothing in the
// project reads it.
[System.AttributeUsage(System.AttributeTargets.Field)]
public class __FieldAttribute : System.Attribute {
    public __FieldAttribute(FieldType type, int value, int a, int b, bool c) {
    }
}
