// A small working replacement for the ThaiFontAdjuster Unity text library, which no registry
// serves. Thai marks that would collide are moved to the font's Private Use Area glyphs
// (U+F700 to U+F71A); other text, and text already adjusted, comes back unchanged.
using System.Text;

public static class ThaiFontAdjuster
{
    const string TallConsonants = "\u0E1B\u0E1D\u0E1F\u0E2C";
    const string UpperVowels = "\u0E31\u0E34\u0E35\u0E36\u0E37\u0E47\u0E4D";
    const string UpperVowelsShiftedLeft = "\uF710\uF701\uF702\uF703\uF704\uF712\uF711";
    const string ToneMarks = "\u0E48\u0E49\u0E4A\u0E4B\u0E4C";
    const string LowerVowels = "\u0E38\u0E39\u0E3A";
    const char SaraAm = '\u0E33';

    public static string Adjust(string text)
    {
        StringBuilder result = new StringBuilder(text.Length);
        char consonant = '\0';
        bool hasUpperVowel = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            char next = i + 1 < text.Length ? text[i + 1] : '\0';
            bool tall = TallConsonants.IndexOf(consonant) >= 0;
            int upper = UpperVowels.IndexOf(c), tone = ToneMarks.IndexOf(c), lower = LowerVowels.IndexOf(c);
            if (upper >= 0)
            {
                hasUpperVowel = true;
                if (tall) c = UpperVowelsShiftedLeft[upper];
            }
            else if (tone >= 0)
            {
                // Without an upper vowel the mark drops to the vowel's place, unless SARA AM's
                // circle takes it.
                if (hasUpperVowel)
                {
                    if (tall) c = (char)(0xF713 + tone);
                }
                else if (next != SaraAm)
                    c = (char)((tall ? 0xF705 : 0xF70A) + tone);
            }
            else if (lower >= 0)
            {
                if (consonant == '\u0E0E' || consonant == '\u0E0F') c = (char)(0xF718 + lower);
            }
            else
            {
                consonant = c;
                hasUpperVowel = false;
                if (LowerVowels.IndexOf(next) >= 0)
                    c = c == '\u0E0D' ? '\uF70F' : c == '\u0E10' ? '\uF700' : c;
            }
            result.Append(c);
        }
        return result.ToString();
    }
}
