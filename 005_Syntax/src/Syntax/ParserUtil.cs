/*
 * Text helpers for parsing script source. They collapse or remove blanks, replace text without
 * regard to case, find a closing parenthesis and test words against a fixed keyword list. Each
 * method works only on the strings passed in and keeps no state.
 */
using System;
using Alternet.Editor.TextSource;
using Alternet.Syntax;
using Rhino;

namespace Syntax;

internal static class ParserUtil
{
    /// <summary>
    /// Tabs become spaces, runs of spaces are halved until the length stops changing, and the
    /// result is trimmed. For example "a\t\t  b " becomes "a    b ", then "a  b ", then "a b ", and
    /// trims to "a b".
    /// </summary>
    public static string StripWhiteSpace(string str)
    {
        string result;
        // trim off whitespace
        str = str.Replace('\t',' ');
        var iLen = str.Length;
        while (true)
        {
            str = str.Replace("  ", " ");
            if (str.Length == iLen)
                break;
            iLen = str.Length;
        }

        result = str.Trim();

        return result;
    }

    /// <summary>
    /// Removes only tabs and spaces; line breaks and other whitespace are kept.
    /// </summary>
    public static string StripAllWhiteSpace(string str)
    {
        return str.Replace('\t', ' ').Replace(" ", "");
    }

    public static string ReplaceIgnoreCase(string str, string find, string replace)
    {
        int lastPos = 0;
        while (true)
        {
            var curPos = str.IndexOf(find, lastPos, StringComparison.OrdinalIgnoreCase);
            if (curPos < 0)
                break;
            // The search goes on after the inserted text, so a replacement that contains the
            // search text is not matched again. For example "aXbx" with find "x" and replace "yy"
            // gives "ayybyy".
            lastPos = curPos + replace.Length;
            var left = str.Substring(0, curPos);
            var right = str.Substring(curPos + find.Length);
            str = left + replace + right;
        }

        return str;
    }

    public static string ReplaceIgnoreCase(string str, string find)
    {
        return ReplaceIgnoreCase(str, find, "");
    }

    public static int FindMatchingBracket(string str)
    {
        return FindMatchingBracket(str, 0);
    }

    /// <summary>
    /// Counts '(' and ')' from index and returns the position of the ')' that brings the count back
    /// to zero, or -1 if none does. For example "f(a(b))" gives 6.
    /// </summary>
    public static int FindMatchingBracket(string str, int index)
    {
        var parenCount = 0;
        var chars = str.ToCharArray();
        for (var i = index; i <= chars.Length - 1; i++)
            if (chars[i] == '(')
                parenCount++;
            else if (chars[i] == ')')
            {
                parenCount--;
                if (parenCount == 0)
                    return i;
            }

        return -1;
    }

    /// <summary>
    /// The word is compared with the fixed list ignoring case, so "elseif" or "IsNot" match.
    /// </summary>
    public static bool IsDotNETKeyword(string str)
    {
        var strKeyWords = new[]
        {
            "EXIT", "IF", "THEN", "DO", "LOOP", "WHILE", "TO", "IN", "FOR", "NEXT", "ELSE", "ELSEIF",
            "END", "SELECT", "CASE", "SUB", "CLASS", "FUNCTION", "NOTHING", "IS", "ISNOT", "AS", "OF"
        };
        foreach (var item in strKeyWords)
            if (item.Equals(str, StringComparison.InvariantCultureIgnoreCase))
                return true;
        return false;
    }
}
