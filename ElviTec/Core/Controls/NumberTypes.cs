namespace ElviTec.Core.Controls
{
    /// <summary>
    /// Display and entry format of NumberStandard. The edit controls name the whole-number type
    /// in several ways; all of those names mean integerValue.
    /// </summary>
    public enum NumberTypes
    {
        generalValue,
        decimalValue,
        currencyValue,
        percentValue,
        integerValue,

        Integer = integerValue,
        IntegerNumber = integerValue,
        IntegerType = integerValue,
        LongInteger = integerValue,
        LongNumber = integerValue,
        SignedInteger = integerValue
    }
}
