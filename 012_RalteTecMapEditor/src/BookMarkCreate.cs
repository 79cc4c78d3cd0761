/*
 * A dialog that proposes a bookmark name and extent for a map, lets the user edit both, and
 * validates them before closing. The constructor picks the first unused name made of a resource
 * prefix plus a counter, and fills four spin editors from the given range or the current view,
 * bounded by the view range. On OK, the name is checked against the map's bookmarks and the
 * coordinates must form a rectangle with positive width and height before DialogResult becomes OK.
 * Callers read BookMarkName and Range after the dialog returns.
 */
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public partial class BookMarkCreate : XtraForm
    {
        private Map map;
        /// <summary>
        /// Holds the generated default name until OK accepts a new one; CheckName puts this value
        /// back into the text box when a typed name is rejected.
        /// </summary>
        private string bookMarkName;
        private Rect rect;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="activeMap">当前地图</param>
        /// <param name="range">范围</param>
        public BookMarkCreate(Map activeMap, Rect range)
        {
            InitializeComponent();

            this.map = activeMap;
            if (this.map != null)
            {
                BookMarks mapBookMarks = map.GetBookMarks();
                int i = 0;
                bookMarkName = Plugin.Properties.Resources.String_BookMark + i;
                // Counts upward until the name is free; for example, with prefix0 and prefix1
                // already taken, the loop stops at prefix2.
                while (!SimpleCheck(bookMarkName, mapBookMarks))
                {
                    i++;
                    bookMarkName = Plugin.Properties.Resources.String_BookMark + i;

                }
                this.textEdit1.Text = bookMarkName;

                Rect mapRange = map.GetViewRange();

                // With no range passed in, the current view range is used instead, so rect stays
                // null only when the view range is null too.
                if (range == null)
                {
                    rect = mapRange == null ? null : mapRange.Clone();
                }
                else
                {
                    rect = range;
                }

                if (mapRange != null && rect != null)
                {
                    // Adding 0.00005 before rounding to four places keeps the limit outside the
                    // view edge; for example, XMax 120.12344 gives 120.1235, while plain rounding
                    // would give 120.1234 and cut off the edge.
                    this.spinEdit_Xmin.Properties.MaxValue = (decimal)System.Math.Round(mapRange.XMax + 0.00005, 4);
                    this.spinEdit_Xmin.Properties.MinValue = (decimal)System.Math.Round(mapRange.XMin - 0.00005, 4);
                    

                    this.spinEdit_Xmax.Properties.MaxValue = (decimal)System.Math.Round(mapRange.XMax + 0.00005, 4);
                    this.spinEdit_Xmax.Properties.MinValue = (decimal)System.Math.Round(mapRange.XMin - 0.00005, 4);
                   
                    this.spinEdit_Ymin.Properties.MaxValue = (decimal)System.Math.Round(mapRange.YMax + 0.00005, 4);
                    this.spinEdit_Ymin.Properties.MinValue = (decimal)System.Math.Round(mapRange.YMin - 0.00005, 4);
                   
                    this.spinEdit_Ymax.Properties.MaxValue = (decimal)System.Math.Round(mapRange.YMax + 0.00005, 4);
                    this.spinEdit_Ymax.Properties.MinValue = (decimal)System.Math.Round(mapRange.YMin - 0.00005, 4);

                    // Rounded to four places to match the precision of the limits set above.
                    this.spinEdit_Xmin.EditValue = System.Math.Round(rect.XMin, 4);
                    this.spinEdit_Ymin.EditValue = System.Math.Round(rect.YMin, 4);
                    this.spinEdit_Xmax.EditValue = System.Math.Round(rect.XMax, 4);
                    this.spinEdit_Ymax.EditValue = System.Math.Round(rect.YMax, 4);
                   
                }

                
                
            }
        }

        /// <summary>
        /// 书签名称
        /// </summary>
        public string BookMarkName
        {
            get { return bookMarkName; }
        }

        /// <summary>
        /// 书签表示的范围
        /// </summary>
        public Rect Range { get { return rect; } }

        /// <summary>
        /// 检查书签名称是否有效
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="bookMarks"></param>
        /// <returns></returns>
        private bool CheckName(string newName, BookMarks bookMarks)
        {
            // Rejects null, empty or duplicate names, shows a message and restores the text box to
            // the last accepted name; the comparison is exact and case-sensitive.
            bool result = true;
            if (string.IsNullOrEmpty(newName))
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_BookMarkNameEmpty);
                this.textEdit1.Text = bookMarkName;
                result = false;
            }
            else
            {
                for (int i = 0; i < bookMarks.Count; i++)
                {
                    string name = bookMarks.GetItem(i).Name;
                    if (newName == name)
                    {
                        XMessageBox.Information(Plugin.Properties.Resources.String_BookMarkExist);
                        this.textEdit1.Text = bookMarkName;
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 检查书签名称是否有效，名称存在返回false，名称不存在返回true
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="bookMarks"></param>
        /// <returns></returns>
        private bool SimpleCheck(string newName, BookMarks bookMarks)
        {
            // Unlike CheckName, it shows no message and changes nothing; with no bookmarks it
            // returns true.
            bool result = true;

            for (int i = 0; i < bookMarks.Count; i++)
            {
                string name = bookMarks.GetItem(i).Name;
                if (newName == name)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            // On a rejected name the handler returns and the dialog stays open.
            if (!CheckName(this.textEdit1.Text, map.GetBookMarks()))
            {
                return;
            }

            bookMarkName = this.textEdit1.Text;

            double xmin = 0; double ymin = 0;; double xmax = 0; double ymax = 0;

            // The spin editors hold decimal values, so they are converted to double for Rect.
            xmin = System.Convert.ToDouble(spinEdit_Xmin.Value);
            ymin= System.Convert.ToDouble(spinEdit_Ymin.Value);
            xmax = System.Convert.ToDouble(spinEdit_Xmax.Value);
            ymax = System.Convert.ToDouble(spinEdit_Ymax.Value);

            // Strict comparison rejects swapped values and zero extents; for example, xmin 10 and
            // xmax 10 fails.
            if (xmin < xmax && ymin < ymax)
            {
                rect = new Rect(xmin, ymin, xmax, ymax);
            }
            else
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_CheckRange);
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
