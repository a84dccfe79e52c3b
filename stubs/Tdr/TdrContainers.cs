// Stands in for the container and hash-string types of the TDR runtime (tsf4g_tdr_csharp). The generated
// record files only name them in using aliases and call no member, so they are declared empty.
namespace tsf4g_tdr_csharp
{
    public class ArrayList { }
    public class Binary { }
    public class HashStr4 { }
    public class HashStr5 { }
    public class HashStr64 { }
    public class HashStr65 { }
    public class Int8ArrayList { }
    public class Int8VectorArrayList { }
    public class Int8StackArrayList { }
    public class UInt8ArrayList { }
    public class UInt8VectorArrayList { }
    public class UInt8StackArrayList { }
    public class Int16ArrayList { }
    public class Int16VectorArrayList { }
    public class Int16StackArrayList { }
    public class UInt16ArrayList { }
    public class UInt16VectorArrayList { }
    public class UInt16StackArrayList { }
    public class Int32ArrayList { }
    public class Int32VectorArrayList { }
    public class Int32StackArrayList { }
    public class UInt32ArrayList { }
    public class UInt32VectorArrayList { }
    public class UInt32StackArrayList { }
    public class Int64ArrayList { }
    public class Int64VectorArrayList { }
    public class Int64StackArrayList { }
    public class UInt64ArrayList { }
    public class UInt64VectorArrayList { }
    public class UInt64StackArrayList { }
    public class StringArrayList { }
    public class StringVectorArrayList { }
    public class StringStackArrayList { }
    public class WStringArrayList { }
    public class WStringVectorArrayList { }
    public class WStringStackArrayList { }
    public class FloatArrayList { }
    public class FloatVectorArrayList { }
    public class FloatStackArrayList { }
    public class DoubleArrayList { }
    public class DoubleVectorArrayList { }
    public class DoubleStackArrayList { }
}
