/*
 * Supplies one grouping sub-item and four menu commands, each opening the CheckRules dialog for
 * one rule type: attribute, topology, relation or connection. Each command keeps the application
 * handle it gets in OnCreate and subscribes to the state manager's StateChangedEvent. On every
 * state change it looks at the selected edit layers of the active map. It then enables itself
 * through the plugin container only when at least one of those layers has rules of its type in its
 * geodatabase's rule manager. OnClick passes the stored handle to CheckRules, so it relies on
 * OnCreate having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;

using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 父节点
    /// </summary>
    public class RuleCheck : RalteTec.PluginEngine.ISubItem
    {
        #region ISubItem 成员

        /// <summary>
        /// Picks the _32 resource when the host runs in ribbon mode and the _16 resource otherwise.
        /// </summary>
        public Bitmap Bitmap
        {
            get { return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_RuleCheck_32 : Desktop.Resources.Png_RuleCheck_16; }
        }

        public string Caption
        {
            get { return Resources.String_RuleCheck; }
        }

        public string Message
        {
            get { return Resources.String_RuleCheck; }
        }

        public string Name
        {
            // No ToString override is declared, so Name is the full type name,
            // RalteTec.MapEditor.Plugin.RuleCheck.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_RuleCheck; }
        }

        public bool Group
        {
            get { return true; }
        }

        #endregion
    }

    /// <summary>
    /// 属性规则
    /// </summary>
    public class CheckAttRule : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Host handle set by OnCreate. OnClick reads it to build the dialog, and the state handler
        /// reads it to reach the active view and the plugin container.
        /// </summary>
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_CheckAttRule_16; }
        }

        public string Caption
        {
            // Joins the attribute label and the rule-check label with no separator; Message and
            // Tooltip build the same text.
            get { return string.Format("{0}{1}", Resources.String_Attribute, Resources.String_RuleCheck); }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // This getter returns false; the enabled state is instead pushed from the state
            // handler through PluginContainer.PluginEnable.
            get { return false; }
        }

        public string Message
        {
            get { return string.Format("{0}{1}", Resources.String_Attribute, Resources.String_RuleCheck); }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return string.Format("{0}{1}", Resources.String_Attribute, Resources.String_RuleCheck); }
        }

        /// <summary>
        /// Opens a modal CheckRules dialog for attribute rules. Results are displayed only when the
        /// user confirms with OK, and the using block disposes the dialog on both the OK and the
        /// cancel path.
        /// </summary>
        public void OnClick()
        {
            using (CheckRules checkRule = new CheckRules(
                app,
                RuleType.eAttrRule))
            {
                if (DialogResult.OK == checkRule.ShowDialog())
                {
                    checkRule.DisplayCheckedResult();
                }
            }
        }

        /// <summary>
        /// A null hook leaves app unset and skips the subscription, so state changes then never
        /// re-evaluate this command.
        /// </summary>
        public void OnCreate(PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }

            this.app = hook;
            // From here on the handler runs on every state change the state manager raises.
            this.app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

        }

        /// <summary>
        /// Recomputes the enabled state. It stays false unless the active view is a map view with
        /// an active map and at least one selected vector or annotation edit layer whose class has
        /// attribute rules.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Boolean isEnable = false;

            if ((app != null) && (app.ActiveContentsView is IMapContentsView))
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;

                Map pMap = mapControl.ActiveMap;
                if (pMap != null)
                {
                    // The two layer flags are OR-ed so both vector and annotation edit layers come
                    // back, limited to the ones currently selected.
                    List<MapLayer> pLayers = pMap.GetEditLayer(
                        EditLayerType.eVectorLayer |
                        EditLayerType.eAnnotationLayer,
                        SelectLayerControl.eSelected);

                    if (pLayers != null)
                    {
                        IBasCls pClassData;
                        List<int> ruleIDs;

                        foreach (MapLayer pLayer in pLayers)
                        {
                            // A layer whose data fails to connect is passed over and leaves
                            // isEnable unchanged.
                            if (pLayer.ConnectData())
                            {
                                pClassData = pLayer.GetData();
                                if (pClassData != null)
                                {
                                    // Rule IDs are looked up by the layer's class ID in the rule
                                    // manager of the geodatabase that holds the class.
                                    ruleIDs = pClassData.GDataBase.RuleMng.GetIDList(
                                        pClassData.ClsID,
                                        RuleType.eAttrRule);

                                    // A null or empty list counts as no rules. isEnable is
                                    // overwritten per layer, but that is harmless because the loop
                                    // leaves at the first true.
                                    isEnable = (ruleIDs != null) && (ruleIDs.Count > 0);
                                }
                            }

                            // Stopping at the first hit keeps later layers from being connected.
                            // For example, with three selected layers where only the second has
                            // two attribute rules, the loop ends after the second with isEnable
                            // true, and the third is never touched.
                            if (isEnable)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Runs on every state change, so the command is switched off again as soon as the
            // conditions stop holding.
            app.PluginContainer.PluginEnable(this, isEnable);
        }

        #endregion
    }

    /// <summary>
    /// 地形规则
    /// </summary>
    public class CheckTopoRule : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_CheckTopoRule_16; }
        }

        public string Caption
        {
            get { return string.Format("{0}{1}", Resources.String_Topography, Resources.String_RuleCheck); }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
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
            get { return string.Format("{0}{1}", Resources.String_Topography, Resources.String_RuleCheck); }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return string.Format("{0}{1}", Resources.String_Topography, Resources.String_RuleCheck); }
        }

        /// <summary>
        /// Same flow as the attribute command, but the dialog is opened for topology rules.
        /// </summary>
        public void OnClick()
        {
            using (CheckRules checkRule = new CheckRules(
                app,
                RuleType.eTopoRule))
            {
                if (DialogResult.OK == checkRule.ShowDialog())
                {
                    checkRule.DisplayCheckedResult();
                }
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }

            this.app = hook;
            this.app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Boolean isEnable = false;

            if ((app != null) && (app.ActiveContentsView is IMapContentsView))
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;

                Map pMap = mapControl.ActiveMap;
                if (pMap != null)
                {
                    // Unlike the attribute check, only vector edit layers are fetched, so
                    // annotation layers can never enable topology checking.
                    List<MapLayer> pLayers = pMap.GetEditLayer(
                        EditLayerType.eVectorLayer,
                        SelectLayerControl.eSelected);

                    if (pLayers != null)
                    {
                        IBasCls pClassData;
                        List<int> ruleIDs;

                        foreach (MapLayer pLayer in pLayers)
                        {
                            if (pLayer.ConnectData())
                            {
                                pClassData = pLayer.GetData();
                                if (pClassData != null)
                                {
                                    // Same class-ID lookup as the attribute command, asking for
                                    // topology rules instead.
                                    ruleIDs = pClassData.GDataBase.RuleMng.GetIDList(
                                        pClassData.ClsID,
                                        RuleType.eTopoRule);

                                    isEnable = (ruleIDs != null) && (ruleIDs.Count > 0);
                                }
                            }

                            if (isEnable)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Applies the result to the container on each state change, whether it is true or
            // false.
            app.PluginContainer.PluginEnable(this, isEnable);
        }

        #endregion
    }

    /// <summary>
    /// 关系规则
    /// </summary>
    public class CheckRelRule : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_CheckRelRule_16; }
        }

        public string Caption
        {
            get { return string.Format("{0}{1}", Resources.String_Relation, Resources.String_RuleCheck); }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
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
            get { return string.Format("{0}{1}", Resources.String_Relation, Resources.String_RuleCheck); }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return string.Format("{0}{1}", Resources.String_Relation, Resources.String_RuleCheck); }
        }

        /// <summary>
        /// Opens the CheckRules dialog for relation rules and displays its results only on OK.
        /// </summary>
        public void OnClick()
        {
            using (CheckRules checkRule = new CheckRules(
                app,
                RuleType.eRelaRule))
            {
                if (DialogResult.OK == checkRule.ShowDialog())
                {
                    checkRule.DisplayCheckedResult();
                }
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }

            this.app = hook;
            this.app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Boolean isEnable = false;

            if ((app != null) && (app.ActiveContentsView is IMapContentsView))
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;

                Map pMap = mapControl.ActiveMap;
                if (pMap != null)
                {
                    // Annotation layers are fetched as well, but only data that is an IVectorCls
                    // goes on to the relation lookup below.
                    List<MapLayer> pLayers = pMap.GetEditLayer(
                        EditLayerType.eVectorLayer |
                        EditLayerType.eAnnotationLayer,
                        SelectLayerControl.eSelected);

                    if (pLayers != null)
                    {
                        IBasCls pClassData;
                        IVectorCls pVctCls;
                        List<int> relIDs;
                        List<int> ruleIDs;

                        foreach (MapLayer pLayer in pLayers)
                        {
                            // The data is fetched whatever ConnectData returns. A null from
                            // GetData fails the type test below, so that layer is skipped.
                            pLayer.ConnectData();
                            pClassData = pLayer.GetData();

                            if (pClassData is IVectorCls)
                            {
                                pVctCls = pClassData as IVectorCls;
                                // Relations holds relation IDs of the vector class; a null or
                                // empty list leaves isEnable false for this layer.
                                relIDs = pVctCls.Relations;
                                if (relIDs != null && relIDs.Count > 0)
                                {
                                    foreach (int relID in relIDs)
                                    {
                                        // Here the rule manager is queried by relation ID rather
                                        // than class ID, so enabling depends on rules attached to
                                        // the class's relations. For example, relations [4, 9]
                                        // with no rules on 4 and one rule on 9 give true at 9.
                                        ruleIDs = pClassData.GDataBase.RuleMng.GetIDList(relID, RuleType.eRelaRule);
                                        isEnable = (ruleIDs != null) && (ruleIDs.Count > 0);
                                        if (isEnable)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // The inner break only leaves the relation loop; this check also ends
                            // the layer loop once a match is found.
                            if (isEnable)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            app.PluginContainer.PluginEnable(this, isEnable);
        }

        #endregion
    }

    /// <summary>
    /// 连接规则
    /// </summary>
    public class CheckConnectRule : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_CheckConnectRule_16; }
        }

        public string Caption
        {
            get { return string.Format("{0}{1}", Resources.String_Connection, Resources.String_RuleCheck); }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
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
            get { return string.Format("{0}{1}", Resources.String_Connection, Resources.String_RuleCheck); }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return string.Format("{0}{1}", Resources.String_Connection, Resources.String_RuleCheck); }
        }

        /// <summary>
        /// Opens the CheckRules dialog for connection rules and displays its results only on OK.
        /// </summary>
        public void OnClick()
        {
            using (CheckRules checkRule = new CheckRules(
                app,
                RuleType.eConnRule))
            {
                if (DialogResult.OK == checkRule.ShowDialog())
                {
                    checkRule.DisplayCheckedResult();
                }
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            if (hook == null)
            {
                return;
            }

            this.app = hook;
            this.app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Boolean isEnable = false;

            if ((app != null) && (app.ActiveContentsView is IMapContentsView))
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;

                Map pMap = mapControl.ActiveMap;
                if (pMap != null)
                {
                    // Only express-type edit layers that are selected are examined here.
                    List<MapLayer> pLayers = pMap.GetEditLayer(
                        EditLayerType.eExpressLayer,
                        SelectLayerControl.eSelected);

                    if (pLayers != null)
                    {
                        IBasCls pClassData;
                        List<int> ruleIDs;

                        foreach (MapLayer pLayer in pLayers)
                        {
                            if (pLayer.ConnectData())
                            {
                                pClassData = pLayer.GetData();
                                // GDataBase is also null-checked here before its RuleMng is used.
                                if (pClassData != null && pClassData.GDataBase != null)
                                {
                                    ruleIDs = pClassData.GDataBase.RuleMng.GetIDList(
                                        pClassData.ClsID,
                                        RuleType.eConnRule);

                                    isEnable = (ruleIDs != null) && (ruleIDs.Count > 0);

                                    // When a class has no connection rules, node-connection rules
                                    // are tried next, so either rule type enables the command. For
                                    // example, zero eConnRule IDs but one eNodeConn ID gives true.
                                    if (!isEnable)
                                    {
                                        ruleIDs = pClassData.GDataBase.RuleMng.GetIDList(
                                            pClassData.ClsID,
                                            RuleType.eNodeConn);

                                        isEnable = (ruleIDs != null) && (ruleIDs.Count > 0);
                                    }
                                }
                            }

                            if (isEnable)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Pushes the combined result to the plugin container so the menu item follows the
            // current selection.
            app.PluginContainer.PluginEnable(this, isEnable);
        }

        #endregion
    }
}
