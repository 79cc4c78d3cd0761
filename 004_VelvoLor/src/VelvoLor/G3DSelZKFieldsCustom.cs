/*
 * Lets the user map the columns of two field lists, a borehole basic table and a layer table, onto
 * required roles and tick any extra columns. The constructor copies the two name lists, and Load
 * fills every combo and checked list with them before pre-selecting roles whose column names match
 * known names. Each combo's change handler rebuilds its group's checked list, so fields already
 * given a role are not offered as extras. OK_Click turns the choices into the index lists selZK
 * and selZKLay and closes with DialogResult.OK, and callers read those lists after the dialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace VelvoLor
{
    public partial class G3DSelZKFieldsCustom : XtraForm
    {
        /// <summary>
        /// Copy of the basic-table column names; its order defines the indexes stored in selZK.
        /// </summary>
        public List<string> ZKFields;
        /// <summary>
        /// Copy of the layer-table column names; the indexes in selZKLay refer to this order.
        /// </summary>
        public List<string> ZKLayFields;
        /// <summary>
        /// Set by OK_Click: hole code, X, Y, elevation and depth at positions 0 to 4, then the
        /// indexes of checked extra columns.
        /// </summary>
        public List<int> selZK;
        public List<int> selZKLay;

        /// <summary>
        /// Leaves both field lists null, so Load returns at once and the combos stay empty.
        /// </summary>
        public G3DSelZKFieldsCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies both lists element by element, so later changes to the caller's lists do not
        /// alter the options offered here. If either argument is null, the fields stay null and the
        /// dialog shows no choices.
        /// </summary>
        public G3DSelZKFieldsCustom(List<string> Fields1, List<string> Fields2)
        {
            InitializeComponent();
            if(Fields1 == null || Fields2 == null)
            {
                return;
            }
            int len1 = Fields1.Count;
            int len2 = Fields2.Count;
            ZKFields = new List<string>();
            ZKLayFields = new List<string>();
            if(ZKFields == null || ZKLayFields == null)
            {
                return;
            }
            for (int i = 0; i < len1;i++ )
            { 
                ZKFields.Add(Fields1[i]);
            }
            for (int i = 0; i < len2; i++)
            {
                ZKLayFields.Add(Fields2[i]);
            }
        }

        /// <summary>
        /// Validates the five required basic combos before building anything; a missing choice
        /// shows a message and keeps the dialog open.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            this.selZK = new List<int>();

            // 加载钻孔数据
            if (this.ZkHoleCode.SelectedIndex < 0 || this.ZKX.SelectedIndex < 0 || this.ZKY.SelectedIndex < 0 || this.ZKZ.SelectedIndex < 0 || this.ZKDepth.SelectedIndex < 0)
            {
                MessageBox.Show("字段编码选择不全！", "提示");
                return;
            }
            // Fixed order for the first five entries, with elevation (ZKZ) placed before depth.
            // Example: with fields HOLEID, X, Y, HEIGHT, DEPTH, NOTE auto-selected and NOTE
            // checked, selZK becomes 0,1,2,3,4,5.
            this.selZK.Insert(0, this.ZkHoleCode.SelectedIndex);
            this.selZK.Insert(1, this.ZKX.SelectedIndex);
            this.selZK.Insert(2, this.ZKY.SelectedIndex);
            this.selZK.Insert(3, this.ZKZ.SelectedIndex);
            this.selZK.Insert(4, this.ZKDepth.SelectedIndex);

            int count = 5;
            var CheckedList = this.listViewZK.Items.GetCheckedValues();
            foreach (var item in CheckedList)
            {
                string name = (string)item;
                // The combo holds every basic field in ZKFields order, so IndexOf maps a checked
                // name back to its column index; checked items are appended in list order.
                this.selZK.Insert(count++, this.ZkHoleCode.Properties.Items.IndexOf(name));
            }

            // 加载地层数据
            this.selZKLay = new List<int>();
            // Layer roles are checked only after selZK is built, so failing here leaves selZK set,
            // leaves selZKLay empty and keeps the dialog open.
            if (this.ZKLayHoleCode.SelectedIndex < 0 || this.ZKLayDepth.SelectedIndex < 0 || this.ZKLayCode.SelectedIndex < 0)
            {
                MessageBox.Show("关键字段没有选择！", "提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }
            // selZKLay layout is fixed: 0 hole code, 1 bottom depth, 2 layer code, then the checked
            // extra layer columns from 3 on.
            this.selZKLay.Insert(0, this.ZKLayHoleCode.SelectedIndex);
            this.selZKLay.Insert(1, this.ZKLayDepth.SelectedIndex);
            this.selZKLay.Insert(2, this.ZKLayCode.SelectedIndex);
            
            count = 3;
            var Laylist = this.listViewZKlay.Items.GetCheckedValues();
            foreach (var item in Laylist)
            {
                string name = (string)item;
                // Same lookup as above, against the layer hole-code combo, whose items follow
                // ZKLayFields order.
                this.selZKLay.Insert(count++, this.ZKLayHoleCode.Properties.Items.IndexOf(name));
            }
            // Reached only when both groups pass validation, so when the result is OK callers can
            // rely on both lists being filled.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Linear search that returns the first exact match; String.Compare with ignoreCase false
        /// treats HOLEID and holeid as different. Returns -1 when the name is absent and needs
        /// ZKFields to be non-null.
        /// </summary>
        public int FindStrInZKF(string IDStr)
        {
            int len = ZKFields.Count;

            for (int i = 0; i < len; i++)
            {
                if (String.Compare(IDStr, ZKFields[i], false) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Same search as FindStrInZKF, over ZKLayFields.
        /// </summary>
        public int FindStrInZKLF(string IDStr)
        {
            int len = ZKLayFields.Count;
            

            for (int i = 0; i < len; i++)
            {
                if (String.Compare(IDStr, ZKLayFields[i], false) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Selects the layer column that has the same name as the chosen basic hole-code column,
        /// stopping at the first match; if none matches, the layer choice stays as it was.
        /// </summary>
        private void ZkHoleCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ZkHoleCode.SelectedIndex >= 0)
            {
                string curstr = this.ZkHoleCode.Properties.Items[this.ZkHoleCode.SelectedIndex].ToString();
                for (int i = 0; i < ZKLayHoleCode.Properties.Items.Count; i++)
                {
                    if (curstr == this.ZKLayHoleCode.Properties.Items[i].ToString())
                    {
                        this.ZKLayHoleCode.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Then rebuilds the basic extras list.
            UpdateZKList(ZkHoleCode.Text);            
        }      
        /// <summary>
        /// Clears and refills listViewZK from ZKFields, skipping any name currently shown in one of
        /// the five role combos; clearing also drops any check marks the user had set.
        /// </summary>
        void UpdateZKList(string name)
        {
            this.listViewZK.Items.Clear();
            
            int len = this.ZKFields.Count;

            for (int i = 0; i < len; i++)
            {
                if (ZKFields[i] == ZkHoleCode.Text || ZKFields[i] == ZKX.Text || ZKFields[i] == ZKY.Text || ZKFields[i] == ZKZ.Text || ZKFields[i] == ZKDepth.Text)
                {
                    continue;
                }
                this.listViewZK.Items.Add(ZKFields[i]);
            }
        }

        /// <summary>
        /// Layer counterpart: skips the names chosen for hole code, bottom depth and layer code.
        /// </summary>
        void UpdateZKLayList(string name)
        {
            this.listViewZKlay.Items.Clear();

            int len = this.ZKLayFields.Count;

            for (int i = 0; i < len; i++)
            {
                if (ZKLayFields[i] == ZKLayHoleCode.Text || ZKLayFields[i] == ZKLayDepth.Text || ZKLayFields[i] == ZKLayCode.Text)
                {
                    continue;
                }
                this.listViewZKlay.Items.Add(ZKLayFields[i]);
            }
        }

        /// <summary>
        /// Runs once when the form loads; without both field lists nothing is filled.
        /// </summary>
        private void G3DSelZKFieldsCustom_Load(object sender, EventArgs e)
        {
            if (ZKFields == null || ZKLayFields == null)
            {
                return;
            }
            int i, len, index;
            len = ZKFields.Count;
            for (i = 0; i < len; i++)
            {
                // Every role combo gets the full list, which keeps each combo index equal to the
                // field index.
                ZkHoleCode.Properties.Items.Add(ZKFields[i]);
                ZKX.Properties.Items.Add(ZKFields[i]);
                ZKY.Properties.Items.Add(ZKFields[i]);
                ZKZ.Properties.Items.Add(ZKFields[i]);
                ZKDepth.Properties.Items.Add(ZKFields[i]);
                this.listViewZK.Items.Add(ZKFields[i]);
                
            }
            // Clears selections before auto-matching, so a combo holds a value only when a known
            // name is found.
            ZKLayHoleCode.SelectedIndex = -1;
            ZKX.SelectedIndex = -1;
            ZKY.SelectedIndex = -1;
            ZKZ.SelectedIndex = -1;
            ZKDepth.SelectedIndex = -1;
            // 加载分层数据
            len = ZKLayFields.Count;
            for (i = 0; i < len; i++)
            {
                ZKLayHoleCode.Properties.Items.Add(ZKLayFields[i]);
                ZKLayDepth.Properties.Items.Add(ZKLayFields[i]);
                ZKLayCode.Properties.Items.Add(ZKLayFields[i]);
                this.listViewZKlay.Items.Add(ZKLayFields[i]);
            }
            ZKLayHoleCode.SelectedIndex = -1;
            ZKLayDepth.SelectedIndex = -1;
            ZKLayCode.SelectedIndex = -1;

            // 自动选择相应的字段
            // 选择ID字段
            if ((index = FindStrInZKF("HOLEID")) >= 0)
            {
                // Setting SelectedIndex raises the combo's change handler, which also syncs the
                // layer hole code and rebuilds the extras list, so matched columns drop out of the
                // checklist.
                ZkHoleCode.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("钻孔编码")) >= 0)
            {
                // Alternative names are tried only when the earlier ones are absent; matching is
                // exact, so the first listed name that is present wins.
                ZkHoleCode.SelectedIndex = index;
            } 
            // 选择坐标X字段
            if ((index = FindStrInZKF("X")) >= 0)
            {
                ZKX.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("坐标X")) >= 0)
            {
                ZKX.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("X坐标")) >= 0)
            {
                ZKX.SelectedIndex = index;
            }
            if ((index = FindStrInZKF("Y")) >= 0)
            {
                ZKY.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("坐标Y")) >= 0)
            {
                ZKY.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("Y坐标")) >= 0)
            {
                ZKY.SelectedIndex = index;
            }
            if ((index = FindStrInZKF("DEPTH")) >= 0)
            {
                ZKDepth.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("孔深")) >= 0)
            {
                ZKDepth.SelectedIndex = index;
            }    
            if ((index = FindStrInZKF("HEIGHT")) >= 0)
            {
                ZKZ.SelectedIndex = index;
            }
            else if ((index = FindStrInZKF("标高")) >= 0)
            {
                ZKZ.SelectedIndex = index;
            }
            // The layer hole code has no name list of its own here; it is set only through the
            // basic hole-code handler above.
            if ((index = FindStrInZKLF("BTMDEPTH")) >= 0)
            {
                ZKLayDepth.SelectedIndex = index;
            }
            else if ((index = FindStrInZKLF("底深")) >= 0)
            {
                ZKLayDepth.SelectedIndex = index;
            }
            else if ((index = FindStrInZKLF("分层深度")) >= 0)
            {
                ZKLayDepth.SelectedIndex = index;
            }
            if ((index = FindStrInZKLF("STRATCODE")) >= 0)
            {
                ZKLayCode.SelectedIndex = index;
            }
            else if ((index = FindStrInZKLF("地层编码")) >= 0)
            {
                ZKLayCode.SelectedIndex = index;
            }
            else if ((index = FindStrInZKLF("分层编码")) >= 0)
            {
                ZKLayCode.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Cancel leaves selZK and selZKLay as they were, which is null unless OK ran earlier.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each basic role change rebuilds the extras list, so a newly chosen field leaves it and
        /// the replaced one returns.
        /// </summary>
        private void ZKX_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKList(ZKX.Text);
        }

        private void ZKY_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKList(ZKY.Text);
        }

        private void ZKZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKList(ZKZ.Text);
        }

        private void ZKDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKList(ZKDepth.Text);
        }

        /// <summary>
        /// Layer role changes rebuild the layer extras list in the same way.
        /// </summary>
        private void ZKLayHoleCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKLayList(ZKLayHoleCode.Text);
        }

        private void ZKLayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKLayList(ZKLayDepth.Text);
        }

        private void ZKLayCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateZKLayList(ZKLayCode.Text);
        }

    }
}
