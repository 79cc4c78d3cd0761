/*
 * Context-menu item that creates a new, empty layer and appends it to the clicked map or group
 * layer. The dialog supplies the class type, geometry type and save path. An annotation class or
 * simple feature class is created with default fields, and a layer object is built around it. The
 * layer is appended only if it connects to its data and the clicked item can hold it.
 */
using System;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.WorkSpaceEngine;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.WorkSpace.Plugin
{
    class NewLayer : ISingleMenuItem
    {
        #region 变量声明
        private IWorkSpace _ws;
        #endregion
        #region 属性
        public bool BeginGroup
        {
            get { return false; }
        }

        /// <summary>
        /// Loaded once in the constructor and returned on every read.
        /// </summary>
        private System.Drawing.Bitmap bitmap;
        public System.Drawing.Bitmap Bitmap
        {
            get { return bitmap; }
        }

        public NewLayer()
        {
            bitmap = RalteTec.Desktop.Resources.Png_NewMapLayer_16;
        }

        public string Caption
        {
            get { return Resources.String_NewLayer + "(&N)"; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return true; }
        }
        public bool Visible
        {
            get { return true; }
        }
        #endregion
        #region 方法
        public void OnClick(DocumentItem item)
        {
            NewMapLayer newLayerDialog = new NewMapLayer();
            if (newLayerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MapLayer layerObj = null;
                XClsType clsType = newLayerDialog.LayerClsType;
                GeomType geomType = newLayerDialog.LayerGeomType;
                string savePath = newLayerDialog.LayerSavePath;
                switch (clsType)
                {
                    case XClsType.Annotation:
                        {
                            AnnotationCls aCls = new AnnotationCls();
                            // Create returns a positive value on success. On failure no layer is
                            // made, but the class is still closed.
                            int re = aCls.Create(savePath);
                            if (re > 0)
                            {
                                Fields f1 = new Fields();
                                f1.AppendField(RalteTecDefaultValues.DefaultFieldLayer);
                                aCls.Fields = f1;
                                layerObj = new VectorLayer(VectorLayerType.Annotation);
                                layerObj.URL = savePath;
                                layerObj.Name = savePath.Substring(savePath.LastIndexOf("/") + 1);
                            }
                            aCls.Close();
                        }
                        break;
                    case XClsType.SFeatureCls:
                        {
                            Fields f1 = new Fields();
                            // Default fields depend on geometry: points get the layer field, lines
                            // add length, and regions add area and perimeter. Any other geometry
                            // gets an empty field set.
                            switch (geomType)
                            {
                                case GeomType.Pnt:
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldLayer);
                                    break;
                                case GeomType.Lin:
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldLayer);
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldLength);
                                    break;
                                case GeomType.Reg:
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldLayer);
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldArea);
                                    f1.AppendField(RalteTecDefaultValues.DefaultFieldPerimeter);
                                    break;
                            }
                            if (savePath.ToUpper().StartsWith("GDBP://"))
                            {
                                var sCls = new SFeatureCls();
                                int re = sCls.Create(savePath, geomType);
                                if (re > 0)
                                {
                                    sCls.Fields = f1;
                                    layerObj = new VectorLayer(VectorLayerType.MapXFileLayer);
                                    layerObj.URL = savePath;
                                    layerObj.Name = savePath.Substring(savePath.LastIndexOf("/") + 1);
                                }
                                sCls.Close();
                            }
                            else
                            {
                                string t = "file:///" + savePath;
                                var sCls = new SFeatureCls();
                                sCls.Create(t, geomType);
                                if (System.IO.File.Exists(savePath))
                                {
                                    sCls.Fields = f1;
                                    layerObj = new FileLayer6x();
                                    layerObj.URL = t;
                                    // Local names split on the last backslash, so the example
                                    // above gives roads.wl.
                                    layerObj.Name = savePath.Substring(savePath.LastIndexOf("\\") + 1);
                                    layerObj.ConnectData();
                                }
                                sCls.Close();
                            }
                        }
                        break;
                }
                // Any other class type from the dialog leaves layerObj null, and nothing is
                // appended.
                if (layerObj != null)
                {
                    if (layerObj.ConnectData())
                    {
                        // A map takes the layer directly. A group layer takes it only if the group
                        // is not a FileLayer6x, NetClsLayer or MapSetLayer; any other item gets
                        // nothing.
                        if (item is Map)
                        {
                            (item as Map).Append(layerObj);
                        }
                        else if ((item is GroupLayer) && !(item is FileLayer6x) && !(item is NetClsLayer) && !(item is MapSetLayer))
                        {
                            (item as GroupLayer).Append(layerObj);
                        }
                    }
                }
            }
            // Disposed whether the dialog was confirmed or cancelled.
            newLayerDialog.Dispose();
        }

        public void OnCreate(IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }
}
