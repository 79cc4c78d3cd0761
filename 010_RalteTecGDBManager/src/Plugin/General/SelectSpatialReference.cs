using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 选择标准坐标系：从常用的地理与投影坐标系中选一个
    /// </summary>
    internal class SelectSpatialReference : GDBDialog
    {
        private readonly bool projectedOnly;
        private readonly List<SRefData> choices = new List<SRefData>();
        private ListBoxControl listBox_SRefs;

        public SelectSpatialReference(bool projectedOnly)
        {
            this.projectedOnly = projectedOnly;
            if (!projectedOnly)
            {
                choices.Add(new SRefData { SRSName = "WGS 84", Type = SRefType.SRT_Geograph, Unit = SRefLenUnit.SRLU_Degree });
                choices.Add(new SRefData { SRSName = "CGCS 2000", Type = SRefType.SRT_Geograph, Unit = SRefLenUnit.SRLU_Degree });
            }
            // Gauss-Kruger 6-degree zones of CGCS 2000 over China (zones 13 to 23).
            for (int zone = 13; zone <= 23; zone++)
                choices.Add(new SRefData { SRSName = "CGCS 2000 / Gauss-Kruger zone " + zone, Type = SRefType.SRT_PRJ, Unit = SRefLenUnit.SRLU_Meter });
            InitializeComponent();
        }

        /// <summary>选中的坐标系（的副本）</summary>
        internal SRefData SelectedSRef
        {
            get { return listBox_SRefs.SelectedIndex >= 0 ? choices[listBox_SRefs.SelectedIndex].Clone() : null; }
        }

        private void InitializeComponent()
        {
            Text = Resources.String_SelectSRS;
            listBox_SRefs = AddWide(new ListBoxControl { Name = "listBox_SRefs" }, 220);
            foreach (SRefData sRef in choices)
                listBox_SRefs.Items.Add(sRef.SRSName);
            AddButtons(true);
        }

        protected override bool Apply()
        {
            if (SelectedSRef == null)
            {
                XMessageBox.Information(Resources.String_SelectSRS);
                return false;
            }
            return true;
        }
    }
}
