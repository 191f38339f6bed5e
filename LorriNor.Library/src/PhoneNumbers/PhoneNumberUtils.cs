/*
 * Turns free-form phone numbers into dialable strings, and can format ten-digit results in the US
 * style. NormalizePhoneNumber does the cleanup that ToUSFriendlyFormat relies on. It keeps digits,
 * '*', '#' and '+', maps Latin letters to their telephone keypad digits and strips every other
 * character.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using LorriNor.Library.Helpers;

namespace LorriNor.Library.PhoneNumbers
{
    public static class PhoneNumberUtils
    {
        /// <summary>
        /// Same as calling the two-argument overload with an empty prefix.
        /// </summary>
        public static string NormalizePhoneNumber(string number)
        {
            return NormalizePhoneNumber(number,string.Empty);
        }

        /// <summary>
        /// The prefix is joined in front of the number before cleanup, so its characters are
        /// normalized too, and a null prefix counts as empty. For example, prefix "9" and
        /// "1-800-FLOWERS" give "918003569377".
        /// </summary>
        public static string NormalizePhoneNumber(string number, string prefix)
        {
            Guard.ArgumentNotNullOrWhiteString(number, "number");
            StringBuilder numberBuilder = new StringBuilder((prefix == null ? string.Empty : prefix) + number);

            // Letters are converted to the matching digit on the keypad, while all other non-digit characters are removed. 
            for (int i = numberBuilder.Length - 1; i >= 0; i --)
            {
                // The walk runs from the end so that Remove only shifts characters already
                // visited, which keeps the lower indices still to be read valid.
                char c = numberBuilder[i];
                // Characters passing all these checks are kept unchanged.
                if (c != '1' && 
                    c != '2' && 
                    c != '3' && 
                    c != '4' &&
                    c != '5' && 
                    c != '6' && 
                    c != '7' &&
                    c != '8' &&
                    c != '9' &&
                    c != '0' &&
                    c != '*' && 
                    c != '#' && 
                    c != '+' )
                {
                    if (c == 'A' || c == 'B' || c == 'C' || c == 'a' || c == 'b' || c == 'c')
                    {
                        numberBuilder[i] = '2';
                    }else if(c == 'D' || c=='E' || c=='F' || c == 'd' || c=='e' || c == 'f')
                    {
                        numberBuilder[i] = '3';
                    }else if(c == 'G' || c=='H' || c=='I' || c == 'g' || c=='h' || c == 'i')
                    {
                        numberBuilder[i] = '4';
                    }else if(c == 'J' || c=='K' || c=='L' || c == 'j' || c=='k' || c == 'l')
                    {
                        numberBuilder[i] = '5';
                    }else if(c == 'M' || c=='N' || c=='O' || c == 'm' || c=='n' || c == 'o')
                    {
                        numberBuilder[i] = '6';
                    }else if(c == 'P' || c=='Q' || c=='R' || c=='S' || c == 'p' || c=='q' || c=='r' || c == 's')
                    {
                        // P through S, including Q, go to 7, and the '9' branch below likewise
                        // covers W through Z.
                        numberBuilder[i] = '7';
                    }else if(c == 'T' || c=='U' || c=='V' || c == 't' || c=='u' || c == 'v')
                    {
                        numberBuilder[i] = '8';
                    }else if(c == 'W' || c=='X' || c=='Y'|| c=='Z' || c == 'w' || c=='x' || c=='y' || c == 'z')
                    {
                        numberBuilder[i] = '9';
                    }
                    else
                    {
                        // Spaces, dashes, dots, parentheses, other punctuation and non-Latin
                        // letters all land here and are dropped.
                        numberBuilder.Remove(i, 1);
                    }
                }
            }
            return numberBuilder.ToString();
        }

        /// <summary>
        /// Returns the normalized string unchanged unless it is exactly ten characters that parse
        /// as digits only.
        /// </summary>
        public static string ToUSFriendlyFormat(string number)
        {
            string normalized = NormalizePhoneNumber(number);
            long numericValue;
            // NumberStyles.None rejects '+', '*' and '#', so only pure digits format.
            // "555.123.4567" becomes "5551234567" and then "(555) 123-4567". A leading zero
            // survives because each '0' placeholder pads: "0123456789" prints as "(012) 345-6789".
            return normalized.Length == 10 && long.TryParse(normalized, NumberStyles.None, CultureInfo.InvariantCulture, out numericValue)
                ? string.Format("{0:(000) 000-0000}", numericValue)
                : normalized;
        }
    }
}
