// Stand-in for System.Text.Rune and string.EnumerateRunes() of newer .NET, which .NET Framework 4.8
// lacks: only the members that the program calls.
using System.Collections.Generic;
using System.Text;

namespace System.Text
{
    /// <summary>
    /// One Unicode scalar value.
    /// </summary>
    public readonly struct Rune
    {
        internal Rune(int value)
        {
            Value = value;
        }

        public int Value { get; }

        public override string ToString()
        {
            return char.ConvertFromUtf32(Value);
        }
    }
}

namespace System
{
    public static class StringRuneExtensions
    {
        /// <summary>
        /// Yields one rune for each surrogate pair; a lone surrogate becomes U+FFFD.
        /// </summary>
        public static IEnumerable<Rune> EnumerateRunes(this string text)
        {
            for (var i = 0; i < text.Length; i++)
            {
                if (char.IsSurrogatePair(text, i))
                {
                    yield return new Rune(char.ConvertToUtf32(text, i));
                    i++;
                }
                else
                {
                    yield return new Rune(char.IsSurrogate(text[i]) ? 0xFFFD : text[i]);
                }
            }
        }
    }
}
