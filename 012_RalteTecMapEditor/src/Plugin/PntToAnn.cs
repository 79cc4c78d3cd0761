/*
 * Adds an editor command that opens the point-attribute-to-annotation dialog for the active map.
 * Before opening the dialog, OnClick checks that the first visible vector edit layer holds an
 * SFeatureCls with at least one field. If the check fails, it shows an information message and
 * stops. OnCreate stores the hook and subscribes to state changes, which are forwarded to
 * DesktopStateManager.SetPluginEnable with StateEnum.Pnt_Active. OnClick relies on OnCreate having
 * set app.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 点属性生成注记
    /// </summary>
    public class PntToAnn : ICommand
    {
        /// <summary>
        /// Assigned in OnCreate, and dereferenced in OnClick without a null check.
        /// </summary>
        private IApplication app = null;
        #region ICommand 成员 属性
        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_PntAttributeToAnn_16; }
        }
        public string Caption
        {
            get { return Properties.Resources.String_GenAnnByPntAtt + "(&G)"; }
        }
        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return false; }
        }
        public string Message
        {
            get { return Properties.Resources.String_GenAnnByPntAtt; }
        }
        public string Name
        {
            get { return this.ToString(); }
        }
        public string Tooltip
        {
            get { return Properties.Resources.String_GenAnnByPntAtt; }
        }
        #endregion

        #region ICommand 成员 方法
        public void OnClick()
        {
           

            //实现点属性生成注记工具
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                // This becomes true only when every check below passes: active map, a non-empty
                // layer list, SFeatureCls data, and a non-empty Fields collection.
                bool bMap = false;
                MapControl mapControl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // A null control ends the method silently, with no message, unlike the failed
                // layer checks below.
                if (mapControl != null)
                {
                    Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        List<MapLayer> mapLayers = map.GetEditLayer(EditLayerType.VectorLayer, SelectLayerControl.Visible);
                        if (mapLayers != null && mapLayers.Count > 0)
                        {
                            // Only the first layer returned is inspected. Whether it qualifies
                            // decides the outcome, even if later layers in the list have fields.
                            MapLayer mapLayer = mapLayers[0];
                            // The as-cast gives null for data of any other type, which then fails
                            // the check and leads to the message.
                            SFeatureCls sFeatureCls = mapLayer.GetData() as SFeatureCls;
                            if (sFeatureCls != null && sFeatureCls.Fields != null && sFeatureCls.Fields.Count > 0)
                            {
                                bMap = true;
                            }
                        }
                    }
                    
                    if (!bMap)
                    {
                        XMessageBox.Information(Properties.Resources.String_CannotGenAnnByPntAtt);
                        return;
                    }
                    // The dialog is modal and is disposed by the using block once it closes.
                    using (PntAttToAnn annFrom = new PntAttToAnn(mapControl))
                    {
                        annFrom.ShowDialog();
                    }
                }
            }
        }


        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;

                hook.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion
        /// <summary>
        /// 切换状态的时候，改变本插件按钮的可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Pnt_Active is passed here, whereas the annotation commands pass annotation states.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Pnt_Active);
        }
    }
}
