/*
 * Changes shared editing state as soon as it is constructed, and has no other members. It sets the
 * shared operation type, turns on the close-pick flag in CSelectObjsCls, raises a state change and
 * labels the operation status panel. Callers create it only for these side effects.
 */
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraVerticalGrid;
using RalteTec.PluginEngine;
using System.Drawing.Drawing2D;
using RalteTec.Edit3DTools;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CCopyObjCls
    {
        private RalteTec.PluginEngine.IApplication App;
        private IStatic OperStatic = null;
        public CCopyObjCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            OperType.Type = 2;
            CSelectObjsCls.SetClosePick(true);
            // This runs after the two shared settings above, so any listener it reaches already
            // sees them; the null sender and args carry no key information.
            App.StateManager.OnStateChanged(null, null);//使得状态发生改变的插件调用
            // TryGetValue leaves OperStatic null when no static is registered under
            // OperateStatic's type name, and the caption update is then skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "拷贝图元");
        }
    }
}
