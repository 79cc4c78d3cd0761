// Stands in for DevExpress.XtraEditors.Mask.MaskProperties on WinForms: the input mask of a text editor.
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool SaveLiteral { get; set; }
        public char PlaceHolder { get; set; }

        // Whether a key typed into a numeric mask is allowed (digits, sign, and a decimal point where the mask has decimals).
        internal bool AllowsKey(char c)
        {
            if (MaskType != MaskType.Numeric || char.IsControl(c) || char.IsDigit(c) || c == '-') return true;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return (c.ToString() == sep || c == '.') && DecimalDigits() != 0;
        }

        // The number of decimals a numeric mask such as "n2", "f3" or "#0.00" asks for; -1 when it does not say.
        internal int DecimalDigits()
        {
            if (MaskType != MaskType.Numeric || string.IsNullOrEmpty(EditMask)) return -1;
            Match m = Regex.Match(EditMask, @"^[a-zA-Z](\d+)$");
            if (m.Success) return int.Parse(m.Groups[1].Value);
            int dot = EditMask.IndexOf('.');
            return dot < 0 ? (char.IsLetter(EditMask[0]) ? -1 : 0) : EditMask.Length - dot - 1;
        }

        // Whether a finished text satisfies the mask (regular-expression masks must match the whole text).
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(EditMask)) return true;
            if (MaskType == MaskType.RegEx || MaskType == MaskType.Regular)
                return Regex.IsMatch(text, "^(?:" + EditMask + ")$");
            if (MaskType == MaskType.Numeric)
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out _);
            return true;
        }
    }
}
