namespace DynamicArrayNamespace
{
    public partial class DynamicArray
    {
        /// <summary>SubValue with two positions is the value (field, value).</summary>
        public DynamicArrayElement SubValue(int field, int value) => Value(field, value);

        /// <summary>TextValue with three positions is the sub-value (field, value, subValue).</summary>
        public DynamicArrayElement TextValue(int field, int value, int subValue) => SubValue(field, value, subValue);
    }
}
