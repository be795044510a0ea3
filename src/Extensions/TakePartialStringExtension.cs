/*
 * Returns the first few words of a string.
 */
using System.Text.RegularExpressions;

namespace CatGPTApp.Extensions;
public static class TakePartialStringExtension
{
    public static string TakeFirstWords(this string source, int numWords = 5)
    {
        // With 5, "one two three four five six" yields "one two three four five"; a string with
        // fewer words fails to match and gives "".
        var re = new Regex("^\\W*\\w+(?:\\W+\\w+){" + (numWords-1) + "}", RegexOptions.Compiled);
        var m = re.Match(source);

        return m.Success ? m.Value : "";
    }
}
