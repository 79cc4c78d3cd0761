using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoObjects.Metadata;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 类信息视图的元数据部分：保存、同步、编辑、校验、导入导出元数据，及附件图片
    /// </summary>
    internal partial class XClsInfoView
    {
        /// <summary>把元数据写回当前类，并重新显示</summary>
        private void SetMetadata(GeoMetadata metadata)
        {
            if (selTrNode == null || !(selTrNode.Tag is string))
                return;
            DataBase db = selTrNode.ParentNode.Tag is DataBase ? selTrNode.ParentNode.Tag as DataBase : selTrNode.ParentNode.ParentNode.Tag as DataBase;
            if (db == null)
                return;
            string url = selTrNode.Tag as string;
            int clsID = (int)selTrNode[2];
            switch (RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(url))
            {
                case XClsType.SFeatureCls:
                    {
                        var xc = new SFeatureCls(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.AnnotationCls:
                    {
                        var xc = new AnnotationCls(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.ObjectCls:
                    {
                        var xc = new ObjectCls(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.RelationCls:
                    {
                        var xc = new RelationCls(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.GNetLinkCls:
                    {
                        var xc = new NetCls(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.MapSet:
                    {
                        var xc = new MapSet(db);
                        if (xc.Open(clsID, 0))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.RasterCatalog:
                    {
                        var xc = new RasterCatalog(db);
                        if (xc.Open(clsID))
                            xc.SetMetadata(metadata);
                        break;
                    }
                case XClsType.RasterDataset:
                    {
                        var xc = new RasterDataSet(db);
                        if (xc.Open(selTrNode[0] as string, RasAccessType.Update))
                            xc.SetMetadata(metadata);
                        break;
                    }
            }
            DisplayMetadataInfo();
        }

        /// <summary>同步：以类的名称作标题，写入还没有标题的元数据</summary>
        private void barButtonItem_MDSynch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GeoMetadata metadata = curMetadata ?? new GeoMetadata();
            if (metadata.Ident == null)
                metadata.Ident = new MDIdentification();
            if (string.IsNullOrEmpty(metadata.Ident.Title) && selTrNode != null)
                metadata.Ident.Title = selTrNode[0] as string;
            SetMetadata(metadata);
        }

        /// <summary>编辑：属性表编辑当前元数据</summary>
        private void barButtonItem_MDEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selTrNode == null || !(selTrNode.Tag is string))
                return;
            metadataUI = new GeoMetadataUI(curMetadata);
            propertyGridControl_MetadataEdit.SelectedObject = metadataUI;
            ResetMetadataUI(true);
        }

        /// <summary>校验：元数据须有标题</summary>
        private void barButtonItem_MDValidate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool valid = curMetadata != null && curMetadata.Ident != null && !string.IsNullOrEmpty(curMetadata.Ident.Title);
            XMessageBox.Information(valid ? Resources.String_MetadataValid : Resources.String_MetadataInvalid);
        }

        /// <summary>导入：从元数据XML文件读入并写回当前类</summary>
        private void barButtonItem_MDImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Xml|*.xml" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                GeoMetadata metadata = GeoMetadata.LoadFromFile(dlg.FileName);
                if (metadata == null)
                    XMessageBox.Information(Resources.String_SelXmlOpenFailed);
                else
                    SetMetadata(metadata);
            }
        }

        /// <summary>导出：把当前元数据存为XML文件</summary>
        private void barButtonItem_MDExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (curMetadata == null)
                return;
            using (var dlg = new SaveFileDialog { Filter = "Xml|*.xml" })
            {
                if (dlg.ShowDialog() == DialogResult.OK && !curMetadata.SaveAsFile(dlg.FileName))
                    XMessageBox.Information(Resources.String_SaveFailed);
            }
        }

        private void barButtonItem_MDSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (metadataUI == null)
                return;
            // A tool bar takes no focus, so the cell still being edited posts its value first.
            propertyGridControl_MetadataEdit.CloseEditor();
            GeoMetadata metadata = metadataUI.Save();
            ResetMetadataUI(false);
            SetMetadata(metadata);
        }

        private void barButtonItem_MDCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResetMetadataUI(false);
        }

        private void simpleButton_MDAnnexLoad_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Image|*.jpg;*.png;*.bmp;*.gif" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    pictureEdit_MDAnnex.Image = Image.FromFile(dlg.FileName);
            }
        }

        private void simpleButton_MDAnnexClear_Click(object sender, EventArgs e)
        {
            pictureEdit_MDAnnex.Image = null;
        }

        /// <summary>以数据的缩略图作附件</summary>
        private void simpleButton_MDThumbnail_Click(object sender, EventArgs e)
        {
            pictureEdit_MDAnnex.Image = pictureEdit_DataImage.Image;
        }

        /// <summary>属性表的当前行改变时，在说明栏显示该行的说明</summary>
        private void propertyGridControl_MetadataEdit_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            labelControl_Metadata.Text = e.Row != null ? e.Row.Properties.Caption : "";
        }

        /// <summary>附件弹出框打开前，显示附件的图片</summary>
        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pictureEdit_MDAnnex.Image = metadataUI != null && metadataUI.String_MDAData != null ? metadataUI.String_MDAData.AnnexImage : null;
        }

        /// <summary>附件弹出框关闭时，把图片写回附件</summary>
        private void repositoryItemPopupContainerEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.Value = new GeoMetadataUI.MetadataAnnex(pictureEdit_MDAnnex.Image);
        }

        /// <summary>改变元数据的显示样式</summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string path = webBrowser_Metadata.Tag as string;
            if (!string.IsNullOrEmpty(path))
                DisplayMetadata(path);
        }
    }
}
