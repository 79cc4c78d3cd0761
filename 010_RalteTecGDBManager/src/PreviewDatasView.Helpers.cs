using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PluginEngine;
using GalleryItem = DevExpress.XtraBars.Ribbon.GalleryItem;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览数据视图的辅助方法：画廊分组标题、提示，多选数据的判断，数据库的分离与删除，数据导出
    /// </summary>
    internal partial class PreviewDatasView
    {
        /// <summary>画廊分组的标题控件：图标与标题，Tag 为该组右键菜单的名称</summary>
        private Control CreateCaptionControl(string caption, Image image, string menuName)
        {
            return new LabelControl { Text = caption, Image = image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, AutoSize = false, Size = new Size(300, 36), Tag = menuName };
        }

        /// <summary>数据的提示：名称、URL与创建、修改时间</summary>
        private SuperToolTip CreateSuperTip(DataBase db, IXClsInfo info, string hint)
        {
            var tip = new SuperToolTip();
            if (info != null)
                tip.Items.Add(info.Name + " (ID=" + info.ID + ")");
            tip.Items.Add(hint);
            var xInfo = info as XClsInfo;
            if (xInfo != null)
            {
                tip.Items.Add(Resources.String_CreateTime + ": " + xInfo.CreateTime);
                tip.Items.Add(Resources.String_ModifyTime + ": " + xInfo.ModifyTime);
            }
            return tip;
        }

        /// <summary>多选的目录树节点，或画廊中勾选的、列表中选中的数据对应的节点</summary>
        private List<TreeListNode> SelectedNodes()
        {
            var nodes = new List<TreeListNode>();
            var selection = mtlData as TreeListMultiSelection;
            if (selection != null)
            {
                foreach (TreeListNode node in selection)
                    nodes.Add(node);
            }
            else if (zoomTrackBarControl1.Value == (int)SmallIconShowType.TLView)
            {
                foreach (int row in gridView1.GetSelectedRows())
                    nodes.Add(GridRowToNode(row, false));
            }
            else
            {
                foreach (GalleryItem item in galleryControl1.Gallery.GetCheckedItems())
                    nodes.Add(GalleryItemToNode(item, false));
            }
            nodes.RemoveAll(n => n == null);
            return nodes;
        }

        /// <summary>所选数据是否都在这些类型（按所在文件夹的名称）之中</summary>
        private bool SelDatasInTypes(string[] types)
        {
            List<TreeListNode> nodes = SelectedNodes();
            return nodes.Count > 0 && nodes.All(n => n.ParentNode != null && types.Contains(n.ParentNode[0] as string));
        }

        /// <summary>所选数据中是否有这些类型的</summary>
        private bool SelDatasContain(string[] types)
        {
            return SelectedNodes().Any(n => n.ParentNode != null && types.Contains(n.ParentNode[0] as string));
        }

        /// <summary>所选数据是否都是栅格目录中的栅格数据集</summary>
        private bool SelDatasAllRasterInCat()
        {
            List<TreeListNode> nodes = SelectedNodes();
            return nodes.Count > 0 && nodes.All(n => n.Tag is string && WorkSpaceTree.GetTypeFromUrl(n.Tag as string) == XClsType.RasterDataset
                && n.ParentNode != null && n.ParentNode.Tag is string);
        }

        /// <summary>所选的简单要素类是否都是二维的（点、线、区）</summary>
        private bool SelSFClsesAll2D()
        {
            foreach (TreeListNode node in SelectedNodes())
            {
                DataBase db = GetDataBase(node);
                SFClsInfo info = db != null && node[2] is int ? db.GetXclsInfo(XClsType.SFeatureCls, (int)node[2]) as SFClsInfo : null;
                if (info == null || (info.FType != GeomType.Point && info.FType != GeomType.Line && info.FType != GeomType.Region))
                    return false;
            }
            return true;
        }

        /// <summary>所选的空间参考是否都是用户自定义的（ID大于600）</summary>
        private bool ISAllCustomSRef()
        {
            List<TreeListNode> nodes = SelectedNodes();
            return nodes.Count > 0 && nodes.All(n => n.Tag is SRefData && (n.Tag as SRefData).SRSID > 600);
        }

        /// <summary>多选节点所在的数据库</summary>
        private DataBase GetDataBase(TreeListMultiSelection nodes)
        {
            return nodes != null && nodes.Count > 0 ? GetDataBase(nodes[0]) : null;
        }

        private DataBase GetDataBase(TreeListNode node)
        {
            TreeListNode level2 = GetTrNodeOnLevel2(node);
            return level2 != null ? level2.Tag as DataBase : null;
        }

        /// <summary>节点的URL：数据源、数据库或数据</summary>
        private string GetURLFromTrNode(TreeListNode node)
        {
            if (node == null)
                return "";
            if (node.Tag is Server)
                return (node.Tag as Server).URL;
            if (node.Tag is DataBase)
                return (node.Tag as DataBase).URL;
            return node.Tag as string ?? node[3] as string ?? "";
        }

        private bool RemoveFeatureDataset(DataBase db, int fdsID)
        {
            return db != null && db.RemoveFds(fdsID);
        }

        /// <summary>关闭并分离数据库节点的数据库</summary>
        private bool DetachDataBase(Server server, TreeListNode dbNode)
        {
            var db = dbNode.Tag as DataBase;
            if (db != null && db.HasOpened)
                db.Close();
            return server.DetachGDB(dbNode[0] as string);
        }

        /// <summary>关闭并删除数据库节点的数据库</summary>
        private bool DeleteDataBase(Server server, TreeListNode dbNode)
        {
            var db = dbNode.Tag as DataBase;
            if (db != null && db.HasOpened)
                db.Close();
            return server.DeleteGDB(dbNode[0] as string);
        }

        private void TreeDataExportItem(int expSign)
        {
            ExportNodes(SelectedNodes(), expSign);
        }

        private void GalleryDataExportItem(int expSign)
        {
            ExportNodes(SelectedNodes(), expSign);
        }

        private void GridDataExportItem(int expSign)
        {
            ExportNodes(SelectedNodes(), expSign);
        }

        /// <summary>把所选数据交给数据导入导出功能导出（"url@目标格式"，以"?"分隔）</summary>
        private void ExportNodes(List<TreeListNode> nodes, int expSign)
        {
            var urls = new List<string>();
            foreach (TreeListNode node in nodes)
            {
                string url = node.Tag as string;
                if (!string.IsNullOrEmpty(url))
                    urls.Add(url + "@" + GlobalFunctions.GetDesDataType(WorkSpaceTree.GetTypeFromUrl(url), expSign));
            }
            IFunction function = null;
            if (app != null && urls.Count > 0 && app.PluginContainer.Functions.TryGetValue(GlobalFunctions.ImExportFunctionKey, out function))
                function.Invoke(app, "DataExport \"" + string.Join("?", urls.ToArray()) + "\"");
        }

        /// <summary>缩略图画好后（在绘制线程中）显示到画廊项上</summary>
        private void threadDrawImage_ImageDrawed(object sender, ThreadDrawHelp.ImageDrawedEventArgs e)
        {
            ThreadData data = e.ThreadData;
            var item = data != null ? data.Container as GalleryItem : null;
            if (item != null && data.Thumbnail != null && IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => item.Image = data.Thumbnail));
        }
    }
}
