using System;
using System.Drawing;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 网络权值：列出网络的权值，添加（名称、类型、数据类型、各成员类中的字段）或删除权值
    /// </summary>
    internal class NetWeightEdit : GDBDialog
    {
        private readonly NetCls netCls;
        private ListBoxControl listBox_Weights;
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_WgtType;
        private ComboBoxEdit comboBox_DataType;
        private TextEdit textEdit_Field;
        private SimpleButton button_Add;
        private SimpleButton button_Remove;

        public NetWeightEdit(NetCls netCls)
        {
            this.netCls = netCls;
            InitializeComponent();
            RefreshList();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_NetWEdit + " - " + netCls.ClsName;
            listBox_Weights = AddWide(new ListBoxControl { Name = "listBox_Weights" }, 120);
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_WgtType = AddRow(Resources.String_Type, new ComboBoxEdit { Name = "comboBox_WgtType" });
            comboBox_WgtType.Properties.Items.AddRange(Enum.GetNames(typeof(WgtType)));
            comboBox_WgtType.SelectedIndex = 0;
            comboBox_DataType = AddRow(Resources.String_DataType, new ComboBoxEdit { Name = "comboBox_DataType" });
            comboBox_DataType.Properties.Items.AddRange(Enum.GetNames(typeof(WgtDataType)));
            comboBox_DataType.SelectedIndex = 2;
            textEdit_Field = AddRow(Resources.String_Field, new TextEdit { Name = "textEdit_Field" });
            button_Add = new SimpleButton { Name = "button_Add", Text = Resources.String_Add, Location = new Point(12 + LabelWidth, rowTop), Size = new Size(100, 26) };
            button_Remove = new SimpleButton { Name = "button_Remove", Text = Resources.String_Delete, Location = new Point(12 + LabelWidth + 110, rowTop), Size = new Size(100, 26) };
            button_Add.Click += delegate { AddWeight(); };
            button_Remove.Click += delegate { RemoveWeight(); };
            Controls.Add(button_Add);
            Controls.Add(button_Remove);
            rowTop += 34;
            AddButtons(true);
        }

        private void RefreshList()
        {
            listBox_Weights.Items.Clear();
            foreach (int id in netCls.GetWeightIDList())
            {
                NetWeight w = netCls.GetWeight(id);
                listBox_Weights.Items.Add(w.WgtName + " (" + LanguageConvert.WgtTypeConvert(w.WgtType) + ", " + LanguageConvert.WgtDataTypeConvert(w.DataType) + ")");
            }
        }

        /// <summary>按输入添加权值：每个成员类中名为输入字段的字段保存权值</summary>
        internal bool AddWeight()
        {
            var weight = new NetWeight
            {
                WgtName = textEdit_Name.Text.Trim(),
                WgtType = (WgtType)Enum.Parse(typeof(WgtType), comboBox_WgtType.Text),
                DataType = (WgtDataType)Enum.Parse(typeof(WgtDataType), comboBox_DataType.Text)
            };
            weight.BiteSize = weight.DataType == WgtDataType.Integer ? 4 : weight.DataType == WgtDataType.Float ? 4 : 8;
            int wgtID = netCls.AddWeight(weight);
            if (wgtID <= 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            if (textEdit_Field.Text.Length > 0)
            {
                foreach (int clsID in netCls.SFClsIDList)
                    weight.Fields.Add(new NetWeightFld { FClsID = clsID, FldName = textEdit_Field.Text, WgtID = wgtID });
            }
            RefreshList();
            return true;
        }

        private void RemoveWeight()
        {
            int i = listBox_Weights.SelectedIndex;
            if (i >= 0 && netCls.RemoveWeight(netCls.GetWeightIDList()[i]))
            {
                    RefreshList();
            }
        }
    }
}
