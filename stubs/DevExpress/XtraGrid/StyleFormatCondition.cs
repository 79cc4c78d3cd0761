// Stands in for DevExpress.XtraGrid.StyleFormatCondition on WinForms: an appearance given to rows that satisfy an expression.
using System.Collections.ObjectModel;
using System.Data;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public string Expression { get; set; }

        // Whether a data row satisfies the expression ("!" is read as NOT, as DataColumn expressions write it).
        internal bool Matches(DataRow row)
        {
            if (string.IsNullOrEmpty(Expression)) return false;
            string filter = Regex.Replace(Expression, @"!(?!=)", " NOT ");
            foreach (DataRow r in row.Table.Select(filter))
                if (r == row) return true;
            return false;
        }
    }

    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
    }
}
