namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(0, length);
        }

        public static string Right(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(text.Length - length);
        }

        /// <summary>
        /// The text between the first start marker and the end marker after it; "" when either is missing.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
