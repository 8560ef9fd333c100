using System;

namespace DynamicArrayNamespace
{
    /// <summary>
    /// One position of a DynamicArray (a field, value, subvalue...). Reading and writing
    /// StringValue goes straight to the record.
    /// </summary>
    public partial class DynamicArrayElement
    {
        private readonly DynamicArray _array;
        private readonly int[] _position;

        public DynamicArrayElement(DynamicArray array, params int[] position)
        {
            _array = array;
            _position = DynamicArray.Trim(position);
        }

        public string StringValue
        {
            get { return DynamicArray.Extract(_array.StringValue, _position); }
            set { _array.StringValue = DynamicArray.Replace(_array.StringValue, _position, 0, value); }
        }

        /// <summary>Number of elements one level down (0 when this one is empty).</summary>
        public int count => DynamicArray.CountOf(StringValue, _position.Length);

        /// <summary>
        /// Looks for the value among the elements one level down. Returns true and its position
        /// when it is there; otherwise false and the position where it would go: by the order
        /// "AL"/"AR" (ascending, left/right justified) or "DL"/"DR" (descending), or after the
        /// last element when no order is given.
        /// </summary>
        public bool Locate(string value, out int position, string order = "")
        {
            value = value ?? "";
            var text = StringValue;
            var level = _position.Length;
            var parts = text.Length == 0 ? new string[0] : text.Split(DynamicArray.Marks[level]);
            for (var i = 0; i < parts.Length; i++)
            {
                if (parts[i] == value)
                {
                    position = i + 1;
                    return true;
                }
            }
            position = parts.Length + 1;
            if (!string.IsNullOrEmpty(order))
            {
                var descending = order.StartsWith("D", StringComparison.OrdinalIgnoreCase);
                var right = order.EndsWith("R", StringComparison.OrdinalIgnoreCase);
                for (var i = 0; i < parts.Length; i++)
                {
                    var cmp = Compare(value, parts[i], right);
                    if (descending ? cmp > 0 : cmp < 0)
                    {
                        position = i + 1;
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>Removes this element and its mark; the following ones move up.</summary>
        public void Del()
        {
            if (_position.Length == 0)
                _array.StringValue = "";
            else
                _array.StringValue = DynamicArray.Delete(_array.StringValue, _position, 0);
        }

        private static int Compare(string a, string b, bool right)
        {
            if (right && decimal.TryParse(a, out var x) && decimal.TryParse(b, out var y))
                return x.CompareTo(y);
            if (right)
            {
                var width = Math.Max(a.Length, b.Length);
                return string.CompareOrdinal(a.PadLeft(width), b.PadLeft(width));
            }
            return string.CompareOrdinal(a, b);
        }

        public override string ToString() => StringValue;

        public static implicit operator string(DynamicArrayElement element) => element?.StringValue;
    }
}
