/*
 * Edits a 3D point symbol through a user control, writing each change straight into the
 * PointSymbol3D given to the constructor. The constructor copies the symbol's values into the
 * controls while isInit is set, so the handlers fired by that filling neither write back nor
 * notify. Afterwards each handler updates the symbol, then calls TriggerEvent to invoke
 * SymbolInfoChangedEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    public partial class Pnt3DSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {
        Guid systemLibGuid = Guid.Empty;         //系统库GUID

        RalteTec.GeoMap.PointSymbol3D pntSym3D;
        /// <summary>
        /// True only while InitSymbol3DInfoUI fills the controls; handlers check it to skip
        /// updating the symbol and raising the event.
        /// </summary>
        bool isInit = false;

        SymbolInfoChangedHandle symbolInfoChangedHandler = null;        // 符号变更事件
	    public event SymbolInfoChangedHandle SymbolInfoChangedEvent
        {
            add
            {
                SymbolInfoChangedHandle handle;
                SymbolInfoChangedHandle handle2 = this.symbolInfoChangedHandler;
                do
                {
                    handle = handle2;
                    SymbolInfoChangedHandle handle3 = (SymbolInfoChangedHandle) Delegate.Combine(handle, value);
                    // The combined delegate is stored only if the field still holds the value
                    // read; otherwise the loop retries with the newer value, so concurrent
                    // subscriptions are not lost.
                    handle2 = System.Threading.Interlocked.CompareExchange<SymbolInfoChangedHandle>(ref this.symbolInfoChangedHandler, handle3, handle);
                }
                while (handle2 != handle);
            }
            remove
            {
                SymbolInfoChangedHandle handle;
                SymbolInfoChangedHandle handle2 = this.symbolInfoChangedHandler;
                do
                {
                    handle = handle2;
                    SymbolInfoChangedHandle handle3 = (SymbolInfoChangedHandle) Delegate.Remove(handle, value);
                    handle2 = System.Threading.Interlocked.CompareExchange<SymbolInfoChangedHandle>(ref this.symbolInfoChangedHandler, handle3, handle);
                }
                while (handle2 != handle);
            }
        }

        public Pnt3DSymbolInfoUI( Guid sysLibGuid , RalteTec.GeoMap.PointSymbol3D pntSymbol3D)
        {
            InitializeComponent();

            this.systemLibGuid = sysLibGuid;
            this.pntSym3D = pntSymbol3D;
            this.InitSymbol3DInfoUI();
        }
        /// <summary>
        /// 初始化UI页面
        /// </summary>
        private void InitSymbol3DInfoUI()
        {
            isInit = true;
            this.comboBoxEdit_subType.SelectedIndex =(int)pntSym3D.GetSubType();
            this.checkEdit_FrontDisp.Checked = pntSym3D.GetFrontDisplay();
            this.buttonEdit_resID.Text = pntSym3D.GetTexPic().ToString();
            float unitWidth = 0.0f;
            float unitHeight = 0.0f;
            pntSym3D.GetUnitSize(ref unitWidth, ref unitHeight);
            spinEdit_Width.EditValue = unitWidth;
            spinEdit_Height.EditValue = unitHeight;
            isInit = false;
        }

        private void TriggerEvent()
        {
            if ( !isInit && symbolInfoChangedHandler != null)
            {
                symbolInfoChangedHandler();
            }
        }
        
        private void checkEdit_FrontDisp_CheckedChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                pntSym3D.SetFrontDisplay(checkEdit_FrontDisp.Checked);
            }
            TriggerEvent();
        }

        private void buttonEdit_resID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (Resource3DLibForm form = new Resource3DLibForm(systemLibGuid))
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    // Setting Text raises EditValueChanged, which stores the number in the symbol;
                    // a cancelled dialog leaves the symbol unchanged.
                    buttonEdit_resID.Text = form.SelectNumber.ToString();
                }
            }

        }

        private void buttonEdit_resID_EditValueChanged(object sender, EventArgs e)
        {
            //更新
            if (!isInit)
            {
                // Text editing is disabled on this control, so the value comes from the dialog or
                // from initialisation; after storing it, the combo box is re-read from the symbol.
                pntSym3D.SetTexPic(Convert.ToInt32(buttonEdit_resID.EditValue));
                //更新
                comboBoxEdit_subType.SelectedIndex = (int)pntSym3D.GetSubType();
            }
            TriggerEvent();
        }

        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // Both spin edits share this handler, so width and height are always written
                // together from both controls' current values.
                pntSym3D.SetUnitSize(Convert.ToSingle(spinEdit_Width.EditValue), Convert.ToSingle(spinEdit_Height.EditValue));
            }
            TriggerEvent();
        }

        private void spinEdit_Width_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string info = e.NewValue.ToString();
                // Cancels any value whose text contains a minus sign, so typing -2.5 keeps the
                // previous value; both spin edits use this handler.
                if (info.Contains("-"))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
