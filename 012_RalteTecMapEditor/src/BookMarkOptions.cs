/*
 * Shows a dialog that loads playback settings from a BMOptions and the map's bookmark names into
 * the controls. On OK it writes the edited values into a separate new BMOptions, which NewBMOptins
 * exposes. The BMOptions passed in is never modified.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 书签播放参数设置
	/// </summary>
	public partial class BookMarkOptions : XtraForm
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="map">当前活动地图</param>
		/// <param name="bmOptins">播放设置参数</param>
		public BookMarkOptions(Map map, BMOptions bmOptins)
		{
			InitializeComponent();
			// This object keeps its constructor defaults unless OK is clicked, so callers should
			// read NewBMOptins only after an OK result.
			newBMOptins = new BMOptions();

			//设置播放参数中的初始值
			spinEdit_Interval.Value = (decimal)(bmOptins.IntervalTime / 1000);
			checkEdit_All.Checked = bmOptins.AllPlay;

			BookMarks bms = map.GetBookMarks();
			// Both lists get the names in bookmark order, so a combo index equals the bookmark
			// index.
			for (int i = 0; i < bms.Count; i++)
			{
				BookMark bm = bms.GetItem(i);
				comboBoxEdit_From.Properties.Items.Add(bm.Name);
				comboBoxEdit_To.Properties.Items.Add(bm.Name);
			}

			// The default index of -1 leaves the combo with no selection.
			comboBoxEdit_From.SelectedIndex = bmOptins.StartIndex;
			comboBoxEdit_To.SelectedIndex = bmOptins.EndIndex;
			// An end index of 0 is replaced by the last bookmark; with 5 bookmarks it becomes 4.
			if (bmOptins.EndIndex == 0)
			{
				comboBoxEdit_To.SelectedIndex = bms.Count - 1;
			}
			checkEdit_PlayCirculate.Checked = bmOptins.Circulate;
		}

		/// <summary>
		/// 播放设置参数
		/// </summary>
		public BMOptions NewBMOptins
		{
			get { return newBMOptins; }
		}

		//指定自定义范围
		private void checkEdit1_CheckedChanged(object sender, EventArgs e)
		{
		    // Both radio checks share this handler, so the range combos are enabled only while the
		    // user-defined option is checked.
		    comboBoxEdit_From.Enabled = checkEdit_UserDefined.Checked;
			comboBoxEdit_To.Enabled = checkEdit_UserDefined.Checked;
		}

		//确定
		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			//保存播放参数
			newBMOptins.AllPlay = checkEdit_All.Checked;
			newBMOptins.StartIndex = comboBoxEdit_From.SelectedIndex;
			newBMOptins.EndIndex = comboBoxEdit_To.SelectedIndex;
			int interval = (int) spinEdit_Interval.Value;
			// Seconds go back to milliseconds, so a spin value of 3 is stored as 3000.
			newBMOptins.IntervalTime = interval * 1000;
			newBMOptins.Circulate = checkEdit_PlayCirculate.Checked;
            this.DialogResult = DialogResult.OK;
		}
	}
}
