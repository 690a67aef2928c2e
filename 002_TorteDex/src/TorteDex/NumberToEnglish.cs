using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteDex

{
    /// <summary>
    /// The class that can convert a number in digit to equivalent english words with support for generic phrasses.
    /// </summary>
    public class NumberToEnglish
    {
        /// <summary>
        /// Array of values of numbers from 10 to 19
        /// </summary>
        String[] teens;
        /// <summary>
        /// Array of values of Numbers like twenty, thirty, forty etc.
        /// </summary>
        String[] tens;
        /// <summary>
        /// Array of values of Numbers like one, two, three etc.
        /// </summary>
        String[] units;


        String format;

        /// <summary>
        /// Initializes the object of NumberToEnglish
        /// </summary>
        /// <param name="units">Values of all numbers representing numbers from 0 to 9</param>
        /// <param name="teens">Values of all numbers representing numbers from 10 to 19.</param>
        /// <param name="tens">Values of all numbers representing numbers like 20, 30, 40 etc..</param>
        public NumberToEnglish(String[] units, String[] teens, String[] tens, string format)
        {
            this.teens = teens;
            this.tens = tens;
            this.units = units;
            this.format = format;
        }
        /// <summary>
        /// Gets the equivalent word in english for numbers between 10 to 19
        /// </summary>
        /// <param name="digt">Number which is to be converted to english word</param>
        /// <returns>English words equivalent to the number passed as parameter</returns>
        private String getEnglishTeens(int digt)
        {
            string str = null;
            switch (digt)
            {
                case 10: str = teens[0];
                    break;
                case 11: str = teens[1];
                    break;
                case 12: str = teens[2];
                    break;
                case 13: str = teens[3];
                    break;
                case 14: str = teens[4];
                    break;
                case 15: str = teens[5];
                    break;
                case 16: str = teens[6];
                    break;
                case 17: str = teens[7];
                    break;
                case 18: str = teens[8];
                    break;
                case 19: str = teens[9];
                    break;
            }
            return str;
        }
        /// <summary>
        /// Gets the equivalent word in english for numbers like 20, 30, 40 etc..
        /// </summary>
        /// <param name="digt">Number which is to be converted to english word</param>
        /// <returns>English words equivalent to the number passed as parameter</returns>
        private String getEnglishTens(int digt)
        {
            string str = null;
            switch (digt)
            {
                case 2: str = tens[0];
                    break;
                case 3: str = tens[1];
                    break;
                case 4: str = tens[2];
                    break;
                case 5: str = tens[3];
                    break;
                case 6: str = tens[4];
                    break;
                case 7: str = tens[5];
                    break;
                case 8: str = tens[6];
                    break;
                case 9: str = tens[7];
                    break;
            }
            return str;

        }
        /// <summary>
        /// Gets the equivalent word in english for numbers from 1 to 9
        /// </summary>
        /// <param name="digt">Number which is to be converted to english word</param>
        /// <returns>English words equivalent to the number passed as parameter</returns>
        private String getEnglish(int digt)
        {
            // Zero maps to an empty string, so units[0] is never read. A number like 340 gets no
            // units word.
            string str = "";
            switch (digt)
            {
                case 0: str = "";
                    break;
                case 1: str = units[1];
                    break;
                case 2: str = units[2];
                    break;
                case 3: str = units[3];
                    break;
                case 4: str = units[4];
                    break;
                case 5: str = units[5];
                    break;
                case 6: str = units[6];
                    break;
                case 7: str = units[7];
                    break;
                case 8: str = units[8];
                    break;
                case 9: str = units[9];
                    break;
            }
            return str;
        }
        /// <summary>
        /// Converts the number passed as parameter to english words.
        /// </summary>
        /// <param name="value">Number which is to be converted to english words</param>
        /// <returns>English words equivalent of the numbers passed as parameter</returns>
        public String ToWords(String value)
        {
            // Top-level call, so a number that parses to zero reads as "Zero" rather than an empty
            // string.
            return ToWords(value, true);
        }
        /// <summary>
        /// Converts the number in digit into words in english.
        /// </summary>
        /// <param name="value">Number in digit to be converted to words.</param>
        /// <param name="firstTime">First time?</param>
        /// <returns>words of the number in English</returns>
        public String ToWords(String value, bool firstTime)
        {
            // Splits the number into three-digit groups and hands the words to the phrase format
            // as seven slots: 0 units, 1 tens or teens, 2 hundreds digit, 3 thousands group, 4
            // millions group, 5 billions group, 6 everything above twelve digits. For "1234567"
            // the slots are seven, sixty, five, two hundred thirty-four, one, empty, empty.
            // firstTime is false for every recursive call on a group.
            int digit = 0;
            int digit1 = 0;
            int digit2 = 0;
            string english = "";
            string english1 = "";
            string english2 = "";
            string english3 = "";
            string english4 = "";
            string english5 = "";
            string english6 = "";
            long i;

            try
            {
                // Any text that doesn't parse as a 64-bit integer (empty, letters, too large)
                // yields "Zero" instead of an exception.
                i = Int64.Parse(value);
            }
            catch
            {
                return "Zero";
            }

            if (i == 0 && firstTime)
                return "Zero";

            // A zero group inside a larger number gives an empty string, so the format can drop
            // that slot and its surrounding phrase. For example, the thousands group of 1000005 is
            // "000".
            if (i == 0)
                return "";

            if (i < 0)
                return "Minus " + ToWords((0 - i).ToString());




            // Only the last three characters are worked on here; the higher groups are cut from
            // the value string further down. For "12345" this takes "345".
            if (i >= 1000)
            {
                string val = value.Substring(value.Length - 3);

                i = Int32.Parse(val);

            }
            // For 345: digit = 5, digit1 = (45 - 5) / 10 = 4, digit2 = (345 - 45) / 100 = 3.
            digit = (int)i % 10;
            english = getEnglish(digit);
            if (i > 9)
            {

                digit1 = (int)((i % 100) - digit) / 10;
                // For 10 to 19 the teens word covers both digits, so the units slot is cleared to
                // keep it from being spoken twice.
                if (digit1 == 1)
                {
                    english1 = getEnglishTeens((digit1 * 10) + digit);
                    english = "";
                }
                else
                {
                    english1 = getEnglishTens(digit1);

                }
            }
            if (i > 99)
            {

                digit2 = (int)(((i % 1000) - ((digit1 * 10) + digit)) / 100);
                english2 = getEnglish(digit2);

            }

            int start, length;
            string temp;
            // Each higher group is cut from the value string by position, counted from the right.
            // For "1234567" the thousands slice starts at max(7-6, 0) = 1 with length min(4, 3) =
            // 3, giving "234". The millions slice starts at 0 with length min(1, 3) = 1, giving
            // "1".
            if (value.Length > 3)
            {
                start = Math.Max((value.Length - 6), 0);
                length = Math.Min(value.Length - 3, 3);
                temp = value.Substring(start, length);
                english3 = ToWords(temp, false);

            }
            if (value.Length > 6)
            {
                start = Math.Max((value.Length - 9), 0);
                length = Math.Min(value.Length - 6, 3);
                temp = value.Substring(start, length);
                english4 = ToWords(temp, false);

            }
            if (value.Length > 9)
            {
                start = Math.Max((value.Length - 12), 0);
                length = Math.Min(value.Length - 9, 3);
                temp = value.Substring(start, length);
                english5 = ToWords(temp, false);

            }
            if (value.Length > 12)
            {
                // Every digit beyond the twelfth goes into the last slot as one number, which is
                // then read by the same rules.
                start = 0;
                length = value.Length - 12;
                temp = value.Substring(start, length);
                english6 = ToWords(temp, false);

            }
            return parseFormat(new[] { english, english1, english2, english3, english4, english5, english6 });


        }

        /// <summary>
        /// The format holds segments written as code[text]code. The closing code must repeat the
        /// opening one exactly, because of the \1 backreference. A code is either one digit or a
        /// parenthesised condition such as (1|2) or (&gt;|3). Each segment found is replaced by its
        /// evaluated text, and the outer whitespace is trimmed.
        /// </summary>
        private String parseFormat(String[] values)
        {
            String word = this.format;

            System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(word, "(\\(([0-9|\\|<&>|&]*?)\\)|[0-9])\\[(.*?)\\]\\1");
            foreach (System.Text.RegularExpressions.Match m in mc)
            {

                // Replace swaps every identical copy of the segment at once. Repeated segments
                // therefore cost nothing extra and give the same text.
                word = word.Replace(m.Value, parseSimpleSegment(m.Value,values));
            }
            return word.Trim();
        }

        /// <summary>
        /// Gives back the inner text of one segment when its condition holds, or an empty string
        /// when it doesn't. {xN} markers are filled from values[N]. Segments nested inside are
        /// handled after the outer markers are stripped. Any exception, such as an N outside 0 to
        /// 6, makes the whole segment vanish.
        /// </summary>
        private String parseSimpleSegment(String format, String[] values)
        {
            
            try
            {
                String result = format;

                String code = System.Text.RegularExpressions.Regex.Match(format, "(\\(([0-9|\\|<&>|&]*?)\\)|[0-9])\\[").Value;
                // Keeps the code only, dropping the opening bracket. For "(1|2)[{x1}]" this gives
                // "(1|2)".
                code = code.Remove(code.LastIndexOf('['));

                if (evaluateExpression(code, values))
                {
                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(result, @"{x[0-9]+}"))
                    {
                        String s = m.Value.Replace("{x", "").Replace("}", "");
                        int pos = int.Parse(s);
                        result = result.Replace(m.Value, values[pos]);
                    }

                    // Both the opening code[ and the closing ]code are removed, which leaves the
                    // inner text with its placeholders filled.
                    result = result.Replace(code + "[", "");
                    result = result.Replace("]" + code, "");
                }
                else
                    return "";

              
                // Inner segments are evaluated against the same values, so an inner condition can
                // suppress part of an outer phrase.
                String pattern = @"(\(([0-9|\|<&>|&]*?)\)|[0-9])\[(.*?)\]\1";
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(result, pattern))
                    result = result.Replace(m.Value, parseSimpleSegment(m.Value, values));

                return result;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Decides whether a segment code is true. A single digit n is true when slot n is not
        /// empty. "&gt;|n" means any slot from n upward is filled, and "&gt;&amp;n" means all of
        /// them are. "&lt;|n" and "&lt;&amp;n" look from n down to 0. "a|b" and "a&amp;b" split at
        /// the first operator and recurse. Parentheses are stripped first, so they do not group
        /// anything. Only one character after an operator is read, so slot numbers are single
        /// digits.
        /// </summary>
        private bool evaluateExpression(String expression, String[] values)
        {
            try
            {
                expression = expression.Replace("(", "").Replace(")","");
                if(expression.Length == 1)
                {
                    int pos = 0;
                    pos = int.Parse(expression);
                    return !String.IsNullOrEmpty(values[pos]);
                }
                else
                {
                    bool result = false;
                    // The range operators are checked before plain | and &. Otherwise ">|3" would
                    // be split at its pipe.
                    if(expression.Contains(">|"))
                    {
                        int pos = expression.IndexOf(">|");
                        int start = int.Parse(expression[expression.IndexOf(">|") + 2].ToString());
                        for (int i = start; i < values.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(values[i]))
                                result = true;
                        } 
                        return result;
                    }
                   else  if(expression.Contains(">&"))
                    {
                        result = true;
                        int start = int.Parse(expression[expression.IndexOf(">&") + 2].ToString());
                         for (int i = start; i < values.Length; i++){
                             if (String.IsNullOrEmpty(values[i]))
                                 result = false;
                         }

                        
                         return result;
                    }
                   else if (expression.Contains("<|"))
                   {
                       int start = int.Parse(expression[expression.IndexOf("<|") + 2].ToString());
                       for (int i = start; i >= 0; i--)
                       {
                           if (!String.IsNullOrEmpty(values[i]))
                               result = true;
                       }
                       return result;
                   }
                   else if (expression.Contains("<&"))
                   {
                       result = true;
                       int start = int.Parse(expression[expression.IndexOf("<&") + 2].ToString());
                       for (int i = start; i >= 0; i--)
                       {
                           if (String.IsNullOrEmpty(values[i]))
                               result = false;
                       }
                       return result;
                   }
                  else  if (expression.Contains("|"))
                    {
                        return evaluateExpression(expression.Substring(0, expression.IndexOf("|")), values) || evaluateExpression(expression.Substring(expression.IndexOf("|") + 1), values);
                    }
                    else if (expression.Contains("&"))
                    {
                        return evaluateExpression(expression.Substring(0, expression.IndexOf("&")), values) && evaluateExpression(expression.Substring(expression.IndexOf("&") + 1), values);
                    }

                    return result;

                }
            }
            catch
            {
                // A malformed code counts as false, so its segment is dropped rather than failing
                // the whole conversion.
                return false;
            }
        }
    }
}
