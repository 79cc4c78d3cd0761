/*
 * Keeps a SunLightInfo object and its editor controls in sync in both directions. The constructor
 * loads an existing object, or a new one, into the controls while isResponse is false, so the
 * change handlers stay silent during setup. After that, each handler writes one edited value back
 * into the shared object and raises InfoChangedEvent, which tells listeners to re-read Info. Time
 * zones are stored as signed minute offsets such as -480, mapped to and from the combo box's
 * resource strings. Closing the form returns focus to the handle set through SetParentHandle, and
 * pressing Esc closes it.
 */
using RalteTec.Scene3D;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteTec.TDEEditor
{
    public partial class SunLightInfoForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Updated only by the time zone handler. It stays empty if the user never changes the
        /// combo box, even though the constructor selects an item, because isResponse is false at
        /// that point.
        /// </summary>
        private string timeZoneStr = "";
        /// <summary>
        /// Holds the caller's object itself, not a copy, so every handler's edit is visible to
        /// whoever passed it in. Info returns this same object.
        /// </summary>
        private SunLightInfo sunLightInfo;
        /// <summary>
        /// Guard flag for every change handler: while false, changing a control's value updates
        /// neither the info nor listeners.
        /// </summary>
        private bool isResponse = true;

        //声明焦点管理Api函数
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Works only when the handle belongs to a WinForms control in this process. Otherwise
            // FromHandle yields null and nothing is focused. The return value is always
            // IntPtr.Zero.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// Zero until SetParentHandle is called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="oldInfo">以前的日照信息</param>
        public SunLightInfoForm(SunLightInfo oldInfo)
        {
            // Must run first, because every line below reads or sets designer-created controls.
            InitializeComponent();

            // Setting the controls below fires their changed events. With the flag off, those
            // events do not write back into the info or raise InfoChangedEvent.
            isResponse = false;
            if (oldInfo != null)
            {
                // When oldInfo is given, SetTimeZoneStr selects the matching combo item, but
                // timeZoneStr stays empty because the handler is muted.
                this.sunLightInfo = oldInfo;
                //时区
                this.SetTimeZoneStr(this.sunLightInfo.TimeZone);
                //系统时间
                this.dateEdit1.DateTime = ((DateTime)this.sunLightInfo.SysTime).Date;
                // The same SysTime feeds both editors: its date part goes to the date editor and
                // the full value to the time editor, which shows only the time of day.
                this.timeEdit1.Time = (DateTime)this.sunLightInfo.SysTime;
                //使用环境光
                this.checkEdit_IsUseAmbient.Checked = this.sunLightInfo.IsUseAmbient;
                //模式切换
                this.checkEdit_IsPlaneMode.Checked = this.sunLightInfo.IsPlaneMode;
                //控制高度角和方位角是否有效
                this.spinEdit_Altitude.Enabled = this.checkEdit_IsPlaneMode.Checked;
                // The angle editors can be edited only in plane mode, matching what
                // checkEdit_IsPlaneMode_CheckedChanged does later.
                this.spinEdit_Azimuth.Enabled = this.checkEdit_IsPlaneMode.Checked;
                // Outside plane mode the stored angles are not loaded, so the spin editors keep
                // their designer values.
                if (this.sunLightInfo.IsPlaneMode)
                {//平面模式需要设置高度角和方位角（度）
                    this.spinEdit_Altitude.Value = (decimal)this.sunLightInfo.AltitudeAngle;
                    this.spinEdit_Azimuth.Value = (decimal)this.sunLightInfo.AzimuthAngle;
                }
            }
            else
            {
                // The controls below show the current time, but with the handlers muted the new
                // object's SysTime is not set from them. It keeps its own default until the user
                // edits the date or time. No time zone item is selected either.
                this.sunLightInfo = new SunLightInfo();
                //系统时间
                this.dateEdit1.DateTime = DateTime.Now.Date;
                this.timeEdit1.EditValue = DateTime.Now;
                //使用环境光
                this.checkEdit_IsUseAmbient.Checked = false;
                //模式切换
                this.checkEdit_IsPlaneMode.Checked = false;
            }
            // From here on, user edits flow back into sunLightInfo.
            this.isResponse = true;
        }

        #region 属性
        /// <summary>
        /// Returns the live object that the handlers edit, not a snapshot.
        /// </summary>
        public SunLightInfo Info 
        {
            get { return this.sunLightInfo; }
        }

        public string TimeZoneStr
        {
            get { return this.timeZoneStr; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Carries no arguments, so subscribers read Info to get the new values.
        /// </summary>
        public event SunLightInfoChangedHandler InfoChangedEvent = null;
        /// <summary>
        /// Raised once after every accepted edit. Nothing happens if no handler is attached.
        /// </summary>
        private void TriggerEvent()
        {
            if (InfoChangedEvent != null)
                InfoChangedEvent();
        }
        #endregion

        #region 设置相关
        /// <summary>
        /// Reverse of the combo handler's mapping. Where two entries share an offset, it selects
        /// the first listed: for example, -480 selects the Beijing entry, never Singapore. An
        /// offset that matches no branch leaves the current selection unchanged.
        /// </summary>
        private void SetTimeZoneStr(int timeDif)
        {
            if (timeDif == 0)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_GreenwichMeanTime;
            }
            else if (timeDif == -60)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_AmsterdamBerlinRomanParis;
            }
            else if (timeDif == -120)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_CairoAthensJerusalem;
            }
            else if (timeDif == -180)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_BagdadKuwaitMoscow;
            }
            else if (timeDif == -210)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Teheran;
            }
            else if (timeDif == -240)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Caucasia;
            }
            else if (timeDif == -270)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Kabul;
            }
            else if (timeDif == -300)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_TashkentIslamabad;
            }
            else if (timeDif == -330)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_NewDelhiBombay;
            }
            else if (timeDif == -345)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Katmandu;
            }
            else if (timeDif == -360)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Novosibirsk;
            }
            else if (timeDif == -390)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Rangoon;
            }
            else if (timeDif == -420)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_BangkokHanoiDjakarta;
            }
            else if (timeDif == -480)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_BeijingHongKongTaiwanUrumqiChongqing;
            }
            else if (timeDif == -540)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_OsakaTokyo;
            }
            else if (timeDif == -570)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Adelaide;
            }
            else if (timeDif == -600)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Guam;
            }
            else if (timeDif == -660)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_SolomonIslands;
            }
            else if (timeDif == -720)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_AucklandWellington;
            }
            else if (timeDif == -780)
            {
                this.comboBoxEdit_TimeZone.SelectedItem = Plugin.Properties.Resources.String_Nukualofa;
            }
        }

        /// <summary>
        /// 切换时区
        /// </summary>
        private void comboBoxEdit_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the displayed text against resource strings, so the combo box items must
            // equal these resource values exactly.
            if (this.isResponse)
            {
                this.timeZoneStr = this.comboBoxEdit_TimeZone.Text;
                // Text that matches no branch keeps this 0, the same result as choosing the
                // Greenwich entry.
                int timeDif = 0;
                if (this.timeZoneStr == Plugin.Properties.Resources.String_GreenwichMeanTime)
                {
                    timeDif = 0;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_DublinEdinburghLondonLisbon)
                {
                    timeDif = 0;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_AmsterdamBerlinRomanParis)
                {
                    timeDif = -60;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_CairoAthensJerusalem)
                {
                    timeDif = -120;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_BagdadKuwaitMoscow)
                {
                    timeDif = -180;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Teheran)
                {
                    timeDif = -210;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Caucasia)
                {
                    timeDif = -240;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Kabul)
                {
                    timeDif = -270;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_TashkentIslamabad)
                {
                    timeDif = -300;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_NewDelhiBombay)
                {
                    timeDif = -330;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Katmandu)
                {
                    // Example: choosing the Katmandu entry stores -345, a non-whole-hour offset,
                    // which is why offsets are kept in minutes.
                    timeDif = -345;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Novosibirsk)
                {
                    timeDif = -360;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Rangoon)
                {
                    timeDif = -390;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_BangkokHanoiDjakarta)
                {
                    timeDif = -420;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_BeijingHongKongTaiwanUrumqiChongqing)
                {
                    timeDif = -480;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_SingaporeKualaLumpur)
                {
                    timeDif = -480;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_OsakaTokyo)
                {
                    timeDif = -540;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Seoul)
                {
                    timeDif = -540;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Adelaide)
                {
                    timeDif = -570;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Guam)
                {
                    timeDif = -600;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_CanberraMelbourneSydney)
                {
                    timeDif = -600;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_SolomonIslands)
                {
                    timeDif = -660;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_AucklandWellington)
                {
                    timeDif = -720;
                }
                else if (this.timeZoneStr == Plugin.Properties.Resources.String_Nukualofa)
                {
                    timeDif = -780;
                }
                // Written even if the value is unchanged; listeners are notified either way.
                this.sunLightInfo.TimeZone = timeDif;
                TriggerEvent();
            }
        }

        /// <summary>
        /// 切换日期
        /// </summary>
        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                DateTime d = this.dateEdit1.DateTime;
                // Takes the date from the date editor and the hour, minute and second from the
                // time editor. For example, a time of 14:30:15 gives the picked date at 14:30:15,
                // with milliseconds dropped.
                System.DateTime resultDate =
                    new System.DateTime(d.Year, this.dateEdit1.DateTime.Month,
                                     this.dateEdit1.DateTime.Day, this.timeEdit1.Time.Hour, this.timeEdit1.Time.Minute, this.timeEdit1.Time.Second);
                this.sunLightInfo.SysTime = resultDate;
                TriggerEvent();
            }
        }

        /// <summary>
        /// 切换时间
        /// </summary>
        private void timeEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                DateTime d = this.dateEdit1.DateTime;
                // Uses the same combination as the date handler, so changing either editor
                // produces the same SysTime.
                System.DateTime resultDate =
                    new System.DateTime(d.Year, this.dateEdit1.DateTime.Month,
                                     this.dateEdit1.DateTime.Day, this.timeEdit1.Time.Hour, this.timeEdit1.Time.Minute, this.timeEdit1.Time.Second);
                this.sunLightInfo.SysTime = resultDate;
                TriggerEvent();
            }
        }

        /// <summary>
        /// 使用环境光
        /// </summary>
        private void checkEdit_IsUseAmbient_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                // Copies the check state directly; no other field depends on it.
                this.sunLightInfo.IsUseAmbient = this.checkEdit_IsUseAmbient.Checked;
                TriggerEvent();
            }
        }

        /// <summary>
        /// 平面模式
        /// </summary>
        private void checkEdit_IsPlaneMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                // Turning plane mode on does not copy the current spin values into the info; only
                // later angle edits do.
                this.sunLightInfo.IsPlaneMode = this.checkEdit_IsPlaneMode.Checked;
                //控制高度角和方位角是否有效
                this.spinEdit_Altitude.Enabled = this.checkEdit_IsPlaneMode.Checked;
                // Keeps the angle editors' enabled state in step with the mode, as the constructor
                // does.
                this.spinEdit_Azimuth.Enabled = this.checkEdit_IsPlaneMode.Checked;
                TriggerEvent();
            }
        }

        /// <summary>
        /// 设置高度角
        /// </summary>
        private void spinEdit_Altitude_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                // Angle edits are ignored outside plane mode, so the info keeps its previous
                // angles.
                if (this.checkEdit_IsPlaneMode.Checked)
                {
                    // Converts decimal to double. The designer limits altitude to a maximum of 90
                    // in steps of 10.
                    this.sunLightInfo.AltitudeAngle = Convert.ToDouble(this.spinEdit_Altitude.Value);
                    TriggerEvent();
                }
            }
        }

        /// <summary>
        /// 设置方位角
        /// </summary>
        private void spinEdit_Azimuth_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                // Same plane-mode rule as altitude. The designer limits azimuth to a maximum of
                // 360 in steps of 10.
                if (this.checkEdit_IsPlaneMode.Checked)
                {
                    this.sunLightInfo.AzimuthAngle = Convert.ToDouble(this.spinEdit_Azimuth.Value);
                    TriggerEvent();
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Must be called before the form closes for focus to return to that window.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        private void SunLightInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Esc. With no handle set, SetFocus is passed zero.
            SetFocus(_pHandle);

        }

        private void SunLightInfoForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Esc character code. KeyPreview is enabled in the designer, so the form
            // sees the key even when a child editor has focus.
            if (e.KeyChar == 27) // 'Esc'
            {
                Close();
            }
        }
        #endregion
    }
}
