// Stand-in for the GIS SDK's checks of typed names: a key is refused when it is a character names may not hold, or
// when the text would grow past its length; AutoBreakString cuts a name to a length.
using System;
using System.Text;
using DevExpress.XtraEditors;

namespace RalteTec.UI.Controls
{
    public static class KeyPressValidate
    {
        /// <summary>True when the key may go into the text edit; hint tells why not.</summary>
        public static bool ValidateKeyChar(TextEdit textEdit, char keyChar, int maxLength, out string hintStr, char[] invalidChars)
        {
            return ValidateKeyChar(textEdit, keyChar, maxLength, true, out hintStr, invalidChars);
        }

        /// <param name="countBytes">Length counted in bytes of the GBK code page (a Chinese character counts 2), else in characters.</param>
        public static bool ValidateKeyChar(TextEdit textEdit, char keyChar, int maxLength, bool countBytes, out string hintStr, char[] invalidChars)
        {
            hintStr = null;
            if (char.IsControl(keyChar))
                return true;
            if (invalidChars != null && Array.IndexOf(invalidChars, keyChar) >= 0)
            {
                hintStr = "名称不能包含字符：" + new string(invalidChars);
                return false;
            }
            string text = textEdit != null ? textEdit.Text ?? "" : "";
            int selected = textEdit != null ? Math.Min(textEdit.SelectionLength, text.Length) : 0;
            string after = text.Substring(0, text.Length - selected) + keyChar;
            if (maxLength > 0 && Length(after, countBytes) > maxLength)
            {
                hintStr = "名称长度不能超过" + maxLength;
                return false;
            }
            return true;
        }

        /// <summary>The text cut so that it is at most maxLength bytes long (a Chinese character counts 2).</summary>
        public static string AutoBreakString(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text) || maxLength <= 0)
                return text ?? "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (Length(sb.ToString() + c, true) > maxLength)
                    break;
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static int Length(string text, bool countBytes)
        {
            if (!countBytes)
                return text.Length;
            int n = 0;
            foreach (char c in text)
                n += c < 0x80 ? 1 : 2;
            return n;
        }
    }
}
