/*
 * Extension that is true only for a non-null string with a non-whitespace character.
 */
namespace draterex.utils.text
{
    public static class UtilsText
    {
        public static bool HasValue(this string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }
    }
}
