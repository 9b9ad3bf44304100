/*
 * Walks both strings in alternating runs of digits and non-digits. Each pair of same-kind runs is
 * compared, digits by numeric value and text by current culture, and the first difference decides.
 * If a digit run meets a text run at the same step, the digit side sorts first. If one string runs
 * out, the one with less left over sorts first.
 */
using System;
using System.Collections.Generic;

namespace QuariNex.Helper
{
    /// <summary>
    /// 自然排序：数字段按数值比较，其余按文字比较，例如 rig2 在 rig10 之前
    /// </summary>
    public class FileNameComparer1 : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                CharType type = TypeOf(x[i]);
                if (type != TypeOf(y[j]))
                {
                    // For example, "1a" against "a1" returns -1 because x starts with a digit.
                    return type == CharType.Number ? -1 : 1;
                }
                string a = Run(x, ref i, type);
                string b = Run(y, ref j, type);
                int result = type == CharType.Number ? CompareNumber(a, b) : string.Compare(a, b, StringComparison.CurrentCulture);
                if (result != 0) return result;
            }
            // At least one string is used up here. "rig" against "rig2" leaves 0 against 1, so
            // "rig" comes first.
            return (x.Length - i).CompareTo(y.Length - j);
        }

        private static CharType TypeOf(char c)
        {
            return c >= '0' && c <= '9' ? CharType.Number : CharType.Normal;
        }

        private static string Run(string s, ref int index, CharType type)
        {
            int start = index;
            while (index < s.Length && TypeOf(s[index]) == type) index++;
            return s.Substring(start, index - start);
        }

        private static int CompareNumber(string a, string b)
        {
            a = a.TrimStart('0');
            b = b.TrimStart('0');
            // Compares digits without parsing, so long runs cannot overflow. After removing
            // leading zeros a longer run is larger: "007" against "10" becomes "7" against "10",
            // which is less. "007" and "7" are equal.
            return a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
        }
    }
}
