// Stand-in for the PLC runtime's field kinds, as used by __FieldAttribute.
public enum FieldType {
    Input,
    Output,
    Internal,
    Constant,
}
