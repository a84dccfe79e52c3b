// Small value holders; records give them value equality, since several dictionaries are keyed by them.
public record TupleClass<T1>
{
    public T1 Value1;
    public TupleClass(T1 value1) { Value1 = value1; }
}

public record TupleClass<T1, T2>
{
    public T1 Value1;
    public T2 Value2;
    public TupleClass(T1 value1, T2 value2) { Value1 = value1; Value2 = value2; }
}

public record TupleClass<T1, T2, T3>
{
    public T1 Value1;
    public T2 Value2;
    public T3 Value3;
    public TupleClass(T1 value1, T2 value2, T3 value3) { Value1 = value1; Value2 = value2; Value3 = value3; }
}
