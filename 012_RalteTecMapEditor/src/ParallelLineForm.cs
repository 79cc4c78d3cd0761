/*
 * Collects the options for generating parallel lines: direction, spacing, offset side, line count
 * and whether the line keeps its own info. The constructor loads the map's edit parameters and
 * seeds both the spacing box and its fallback from the stored parallel distance. The checkbox
 * groups act as exclusive choices through CheckedChanged handlers that share one isUpdating flag.
 * The spin edits reject invalid entries as they change. OK validates again, writes the accepted
 * spacing back to the environment and closes with DialogResult.OK, after which callers read the
 * public properties.
 */
using System;
using DevExpress.XtraEditors.Controls;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    public partial class ParallelLineForm : DevExpress.XtraEditors.XtraForm
    {
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// Set while a handler changes the sibling checkboxes, so the CheckedChanged events those
        /// changes raise return at once instead of recursing.
        /// </summary>
        private bool isUpdating = false;

        #region 初始化

        /// <summary>
        /// Fallback spacing used when the spacing text cannot be parsed; the constructor replaces
        /// it with the stored parallel distance.
        /// </summary>
        private double disTemp = 4.0;
        /// <summary>
        /// Keeps the whole edit parameter set so that OK can write it back with only Paralldis
        /// changed.
        /// </summary>
        private RalteTec.GeoMap.EditUtility.EditDefParam edpTemp = new RalteTec.GeoMap.EditUtility.EditDefParam();
        public ParallelLineForm(RalteTec.GISControl.MapControl mapControl, bool isSymEdit = false)
        {
            InitializeComponent();
            this.mapControl = mapControl;
            // 获取参数
            this.mapControl.GisEnvironment.GetEditParam(ref this.edpTemp);
            this.spinEdit_Distance.EditValue = this.edpTemp.Paralldis;
            this.disTemp = this.edpTemp.Paralldis;
            // The line info button is hidden when the form is opened for symbol editing.
            this.simpleButton_LinInfo.Visible = (!isSymEdit);
        }

        #endregion

        #region 属性

        public bool Direction //生成方向
        {
            get
            {
                // True when checkEdit_A is chosen, false when checkEdit_Z is.
                return checkEdit_A.Checked;
            }
        }

        public double Distance //生成间距
        {
            get
            {
                double result = disTemp;
                try
                {
                    // Reads the displayed text rather than EditValue; text such as "abc" fails to
                    // convert, and the stored distance is returned instead.
                    result = Convert.ToDouble(spinEdit_Distance.Text);
                }
                catch { }
                return result;
            }
        }

        public int Place //偏移方式
        {
            get
            {
                // Returns 1 for left and 2 for right, and returns 3 both for middle and when no
                // offset box is checked.
                if (checkEdit_Left.Checked)
                {
                    return 1;
                }
                else if (checkEdit_Right.Checked)
                {
                    return 2;
                }
                else
                {
                    return 3;
                }
            }
        }

        public int LinNum //生成条数
        {
            get
            {
                int result = 1;
                try
                {
                    // Falls back to 1 when the conversion throws.
                    result = Convert.ToInt32(spinEdit_Num.EditValue);
                }
                catch { }
                return result;
            }
        }

        public bool UseSelfInfo //使用自有信息
        {
            get
            {
                return checkEdit_LinInfo.Checked;
            }
        }

        #endregion

        #region 事件

        //方向选择
        void checkEdit_A_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                // Forces checkEdit_A on and checkEdit_Z off whatever the change was, so even
                // unchecking A leaves A selected; the flag stops the change to Z from re-entering.
                isUpdating = true;
                checkEdit_A.Checked = true;
                checkEdit_Z.Checked = false;
                isUpdating = false;
            }
        }
        void checkEdit_Z_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_A.Checked = false;
                checkEdit_Z.Checked = true;
                isUpdating = false;
            }
        }

        //偏移方式
        void checkEdit_Left_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                // The three offset boxes use the same pattern: the box whose event fired ends up
                // checked and the other two are cleared.
                isUpdating = true;
                checkEdit_Left.Checked = true;
                checkEdit_Right.Checked = false;
                checkEdit_Middle.Checked = false;
                isUpdating = false;
            }
        }
        void checkEdit_Right_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_Left.Checked = false;
                checkEdit_Right.Checked = true;
                checkEdit_Middle.Checked = false;
                isUpdating = false;
            }
        }
        void checkEdit_Middle_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_Left.Checked = false;
                checkEdit_Right.Checked = false;
                checkEdit_Middle.Checked = true;
                isUpdating = false;
            }
        }

        // 线符号设置
        private void simpleButton_LinInfo_Click(object sender, EventArgs e)
        {
            // Opens the default graphic parameter settings for lines on this map control.
            EditDefGraphParam.ShowGraphParam(this.mapControl, RalteTec.GeoObjects.GeomType.geLine, true);
        }
        private void checkEdit_LinInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the own-info box disables the settings button, and clearing it enables the
            // button again.
            this.simpleButton_LinInfo.Enabled = !this.checkEdit_LinInfo.Checked;
        }

        // 控制输入不合法
        void spinEdit_Num_EditValueChanging(object sender, ChangingEventArgs e)
        {
            object value = e.NewValue;
            // A null new value passes unchecked; anything else must convert to a positive integer,
            // so for example "0" or "-3" is cancelled and the previous value stays.
            if (value != null)
            {
                int numValue = 0;
                try
                {
                    numValue = Convert.ToInt32(value.ToString());
                }
                catch
                {
                    e.Cancel = true;
                }
                // After a failed conversion numValue is still 0, so this check cancels as well.
                if (numValue <= 0)
                {
                    e.Cancel = true;
                }
            }
        }
        void spinEdit_Distance_EditValueChanging(object sender, ChangingEventArgs e)
        {
            object value = e.NewValue;
            if (value != null)
            {
                double disValue = 0;
                try
                {
                    disValue = Convert.ToDouble(value.ToString());
                }
                catch
                {
                    e.Cancel = true;
                }
                // Zero spacing is allowed here; only negative or unparsable values are cancelled.
                if (disValue < 0)
                {
                    e.Cancel = true;
                }
            }
        }
        // 确定
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            bool isMsg = true;
            // Starts from the fallback, but a parse failure clears isMsg, so bad text is reported
            // and never used.
            double disTmp = disTemp;
            try
            {
                disTmp = Convert.ToDouble(spinEdit_Distance.Text);
            }
            catch
            {
                isMsg = false;
            }
            if (disTmp < 0)
            {
                isMsg = false;
            }
            if (!isMsg)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ParallelDisInputError);
                return;
            }
            // isMsg is always true here, because a false value has already returned above.
            int num = 1;
            try
            {
                num = Convert.ToInt32(spinEdit_Num.EditValue);
            }
            catch
            {
                isMsg = false;
            }
            // A count below 1 shows the count error. The count itself is not saved; callers read
            // it later through LinNum.
            if (num < 1)
            {
                isMsg = false;
            }
            if (!isMsg)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ParallelNumInputError);                return;
            }
            // 保存设置
            edpTemp.Paralldis = disTmp;
            // Writes the full parameter set back, so the next dialog opens with this spacing; for
            // example, entering 2.5 stores Paralldis as 2.5.
            this.mapControl.GisEnvironment.SetEditParam(edpTemp);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
