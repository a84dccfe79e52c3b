/// <summary>
/// Value holders of two or three public fields; as record structs they compare and hash by every
/// field and are copied on assignment.
/// </summary>
public record struct TupleStruct<T1, T2>
{
    public T1 Value1;
    public T2 Value2;
    public TupleStruct(T1 value1, T2 value2) { Value1 = value1; Value2 = value2; }
}

public record struct TupleStruct<T1, T2, T3>
{
    public T1 Value1;
    public T2 Value2;
    public T3 Value3;
    public TupleStruct(T1 value1, T2 value2, T3 value3) { Value1 = value1; Value2 = value2; Value3 = value3; }
}
