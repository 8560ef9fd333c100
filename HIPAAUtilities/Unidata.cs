namespace HIPAAUtilities
{
    /// <summary>The marks of a multivalue record and the Pick FIELD function.</summary>
    public static partial class Unidata
    {
        public const string AM = "\u00FE";
        public const string VM = "\u00FD";
        public const string SVM = "\u00FC";
        public const string TM = "\u00FB";
        public const string STM = "\u00FA";

        /// <summary>The occurrence-th (1-based) part of the text split by the delimiter; "" past the end.</summary>
        public static string Field(string text, string delimiter, int occurrence)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(delimiter) || occurrence < 1)
                return occurrence == 1 ? text ?? "" : "";
            var parts = text.Split(new[] { delimiter }, System.StringSplitOptions.None);
            return occurrence <= parts.Length ? parts[occurrence - 1] : "";
        }
    }
}
