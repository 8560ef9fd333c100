namespace HIPAAUtilities
{
    public static partial class StringFunc
    {
        /// <summary>The text wrapped into lines of a printed message (90 characters).</summary>
        public static string[] Split(string text) => Split(text, 90);
    }
}
