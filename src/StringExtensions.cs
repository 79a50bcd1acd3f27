/*
 * Adds a string extension that removes every carriage return and line feed.
 */
namespace OblaRio {
    public static class StringExtensions {
        public static string RemoveNewLine (this string self) {
            return self.Replace ("\r", "").Replace ("\n", "");
        }
    }
}
