/*
 * Prepares a new dummy section when clicked: it shows the section-edit toolbar, asks before
 * discarding dummy-section data that has not been imported, and deletes any temporary section
 * class left from before. It then starts a new PickUntilMakeDummySection. The command is enabled
 * only when the active layer, or the feature class its 3D layer points to, has the
 * ciSection3DLayer or ciVirtualSection3DDataSet geo type. OnCreate stores the application and
 * subscribes to state changes, so it must run first.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraEditors;

using RalteTec.PluginEngine;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoMap;

using RalteTec.G3DMappingBase;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlMakeDumSectionMode : ICommand
    {
        #region ICommand 成员
        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DSectionEdit.Plugin.Properties.Resources.AddSection; }
        }

        public string Caption
        {
            get { return "添加虚拟剖面"; }
        }

        public string Category
        {
            get { return "剖面编辑"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "添加虚拟剖面"; }
        }

        public string Name
        {
            get { return "添加虚拟剖面"; }
        }

        public string Tooltip
        {
            get { return "添加虚拟剖面"; }
        }

        public void OnClick()
        {
            IToolBar bar = null;
            if (app != null)
            {
                bar = null;
                // The toolbar is looked up by its full type name, the key form SectionEditToolBar
                // uses. If it is not registered, this step is skipped and the rest of OnClick
                // still runs.
                app.PluginContainer.ToolBars.TryGetValue(typeof(SectionEditToolBar).ToString(), out bar);
                if (bar != null)
                {
                    app.PluginContainer.PluginVisible(bar, true);
                }
            }

            // The old picker is cleared before the prompt, so answering No below still leaves
            // pickMakeSectionObj null.
            pickMakeSectionObj = null;

            // The warning uses the same test DumSectionAddFault uses to enable itself: a non-empty
            // URL together with a loaded Section3DLayer.
            DummySectionData data = DummySectionData.CreateSingtion();
            if (data.GetSectionURL() == "" || data.Section3DLayer == null)
            {
            }
            else
            {
                DialogResult ret = MessageBox.Show("存在没有导入的虚拟剖面，如果继续将清理该数据！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (ret == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // Cleanup runs only when temSectionURL is non-empty, so an earlier cleanup that set it
            // to "" skips this block.
            if (!string.IsNullOrEmpty(data.temSectionURL))
            {
                // The model registered under the temporary URL is deleted first. The class is then
                // opened only to read its database and ID, closed and disposed, and finally
                // removed from that database by ID, so Remove runs after the handle is closed.
                GMRunTime.DeleteModel(this.app, data.temSectionURL);
                SFeatureCls cls = new SFeatureCls();
                int clsID = 0;
                DataBase gdb = null;
                // If the class fails to open, gdb stays null and nothing is removed.
                if (cls.Open(data.temSectionURL))
                {
                    gdb = cls.GDataBase;
                    clsID = cls.ClsID;
                }

                bool suc = cls.Close();
                cls.Dispose();
                cls = null;
                if (gdb != null)
                    suc = SFeatureCls.Remove(gdb, clsID);
                // The URL is cleared on every path through this block, including one where the
                // open failed.
                data.temSectionURL = "";
            }

            pickMakeSectionObj = new PickUntilMakeDummySection(app);
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        #endregion
        #region 自定义变量

        PickUntilMakeDummySection pickMakeSectionObj = null;
        IApplication app = null;

        #endregion

        #region 自定义方法
        /// <summary>
        /// A null active layer disables the command, and the later null check then falls through to
        /// the final disable. A layer whose own m_geoType is one of the two section types enables
        /// it at once. Otherwise, a layer with a non-null m_g3dLayer whose URL opens a class of
        /// either section type enables it. Every other case, including a failed open, ends in the
        /// disable at the bottom.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayerByClsGeoType(app, GeomType.eBoreHole);
            if (layer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else if (layer.m_geoType == (int)SDEGeoDataType.ciSection3DLayer ||
                layer.m_geoType == (int)SDEGeoDataType.ciVirtualSection3DDataSet)
            {
                app.PluginContainer.PluginEnable(this, true);
                return;
            }

            if (layer != null)
            {
                if (layer.m_g3dLayer != null)
                {
                    GeoObjCls objCls = new GeoObjCls();
                    string url = layer.m_g3dLayer.URL;
                    SFeatureCls clsFeature = new SFeatureCls();
                    if (clsFeature.Open(url))
                    {
                        // The GeoObjCls is connected to the feature class's database and opened by
                        // the same class ID to read the geo type stored for that class.
                        objCls.ConnectGDB(clsFeature.GDataBase);
                        objCls.Open(clsFeature.ClsID);
                        int geoType = objCls.GetGeoType();
                        objCls.Close();
                        objCls.Dispose();
                        if (geoType == (int)SDEGeoDataType.ciSection3DLayer ||
                            geoType == (int)SDEGeoDataType.ciVirtualSection3DDataSet)
                        {
                            // The class is closed here on the matching path; the other paths
                            // close it after the check.
                            clsFeature.Close();
                            clsFeature.Dispose();
                            clsFeature = null;
                            app.PluginContainer.PluginEnable(this, true);
                            return;
                        }
                        clsFeature.Close();
                    }
                    clsFeature.Dispose();
                }
            }
            app.PluginContainer.PluginEnable(this, false);
        }

        #endregion
    }
}
