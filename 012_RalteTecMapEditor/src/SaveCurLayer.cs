/*
 * Copies the features of the current sub-layer of one selected edit layer into a new class at a
 * path the user picks, then shows that class on the active map. The constructor stores the map
 * control and a type code. SavecurLayer reads the first selected edit layer of that kind and
 * checks for an mpLayer field. It then filters on the layer's current number, gets the path from
 * init and copies the matching features. A failed copy removes the new class from its database; a
 * successful one copies spatial reference and scales and appends a connected layer.
 */
using System;
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.UI.Controls;
using RalteTec.MapEditor.Plugin;
using RalteTec.PlugUtility;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 保存当前图层，包括保存点、线、面、注释四类图层。
    /// </summary>
    public class SaveCurLayer
    {
        MapControl mapControl;
        /// <summary>
        /// Picks both the kind of edit layer read and the class type written; the switch handles
        /// only 0 to 3.
        /// </summary>
        int m_GeomType;
        /// <summary>
        /// Set only by init when the dialog returns OK; SavecurLayer clears it first so an earlier
        /// path is never reused.
        /// </summary>
        string url;

        /// <summary>
        /// 构造函数，传入地图控件和要保存的图层类型
        /// </summary>
        /// <param name="mapcontrol"></param>
        /// <param name="n">0点，1线，2面，3注释</param>
        public SaveCurLayer(MapControl mapcontrol,int n)
        {
            mapControl = mapcontrol;
            m_GeomType = n;

        }
        private void init()
        {
            GDBSaveFileDialog saveFileDialog = new GDBSaveFileDialog();
            saveFileDialog.CanOverwrite = false;
            // Two label and extension pairs; the entry the user chooses does not decide the class
            // type, m_GeomType does.
            saveFileDialog.Filter = Plugin.Properties.Resources.String_SFCls + "|sfcls" +
                "|" + Plugin.Properties.Resources.String_ACls + "|acls";
            if (saveFileDialog.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
            {
                url = saveFileDialog.FileName;
            }
        }
        /// <summary>
        /// 保存，将选择的编辑图层保存为当前图层
        /// </summary>
        public void SavecurLayer()
        {
            List<MapLayer> mMapLayersList = null;
            SFeatureCls m_SCls = null;
            AnnotationCls m_ACls = null;

            switch (m_GeomType)
            {
                case 0:
                // With no selected edit layer of this kind the method ends without any message.
                mMapLayersList = mapControl.ActiveMap.GetEditLayer(EditLayerType.NodeLayer, SelectLayerControl.SelOnly);
                if (mMapLayersList == null || mMapLayersList.Count == 0) return;
                // The as cast gives null if the layer's data is not a simple feature class.
                m_SCls = mMapLayersList[0].GetData() as SFeatureCls;
                    break;
                case 1:
                mMapLayersList = mapControl.ActiveMap.GetEditLayer(EditLayerType.LineLayer, SelectLayerControl.SelOnly);
                if (mMapLayersList == null || mMapLayersList.Count == 0) return;
                m_SCls = mMapLayersList[0].GetData() as SFeatureCls;
                    break;
                case 2:
                mMapLayersList = mapControl.ActiveMap.GetEditLayer(EditLayerType.RegionLayer, SelectLayerControl.SelOnly);
                if (mMapLayersList == null || mMapLayersList.Count == 0) return;
                m_SCls = mMapLayersList[0].GetData() as SFeatureCls;
                    break;
                case 3:
                mMapLayersList = mapControl.ActiveMap.GetEditLayer(EditLayerType.AnnotationLayer, SelectLayerControl.SelOnly);
                if (mMapLayersList == null || mMapLayersList.Count == 0) return;
                m_ACls = mMapLayersList[0].GetData() as AnnotationCls;
                    break;
            }

            // Only the first layer of the selected edit layers is used; the switch above has
            // already read element 0, so an empty selection returns there first.
            VectorLayer curVectorLayer = mMapLayersList[0] as VectorLayer;
            //重新构造保存layer
            curVectorLayer.ReCreateLayerNo();

            // Same data seen through IVectorCls, so one field check serves feature and annotation
            // classes alike.
            IVectorCls vectorCls = mMapLayersList[0].GetData() as IVectorCls;

            Fields tempFields = vectorCls.Fields;
            int temp = 0;
            for (int i = 0; i < tempFields.Count; i++)
            {
                // Exact, case-sensitive match; the loop stops at the first hit, so temp ends as 0
                // or 1.
                if (tempFields.GetItem(i).FieldName.ToString() == "mpLayer")
                {
                    temp++;
                    break;
                }
            }
            if (temp == 0)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NomplayerField);
                return;
            }

            // Read after ReCreateLayerNo; for number 3 the filter becomes "mpLayer=3", selecting
            // only that sub-layer's features.
            int curlayer = curVectorLayer.GetCurLayerNo();
            QueryDef queryDefwhere = new QueryDef();
            queryDefwhere.Filter = "mpLayer=" + curlayer.ToString();

            //选择时按wherecaluse选择
            GeomType geomtype = mMapLayersList[0].GeometryType;
            SelectToClsOption option = new SelectToClsOption();
            // This option is passed to every SelectToCls call below.
            option.SetOption(SelToClsType.SaveFeatureWithSelState, 1);

            // The file dialog opens only after the field check, so the user is not asked for a
            // path when saving cannot go ahead. If the dialog is cancelled, saving stops.
            url = null;
            init();
            if (string.IsNullOrEmpty(url)) return;
            bool OK = false;


			// Types 0 to 2 (point, line, region) go through SFeatureCls; only type 3 (annotation)
			// goes through AnnotationCls.
			if (m_GeomType != 3)
			{
				SFeatureCls saveSCls = new SFeatureCls();
				// Only a positive result counts as created; otherwise nothing is copied or
				// appended.
				if (saveSCls.Create(url, geomtype) > 0)
				{
					OK = m_SCls.SelectToCls(queryDefwhere, saveSCls, option);
					if (OK != true)
					{
						// Class id and database URL are read before Close so the empty class can
						// be removed through a reopened database.
						int clsId0 = saveSCls.ClsID;
						string url0 = saveSCls.GDataBase.URL;
						saveSCls.Close();
						DataBase fdb0 = DataBase.OpenByURL(url0);
						if (fdb0 != null)
						{
							SFeatureCls.Remove(fdb0, clsId0);
							fdb0.Close();
						}
					}
					else
					{
						// Spatial reference and scales are set from the source only after a
						// successful copy, before the class is closed.
						saveSCls.SrID = m_SCls.SrID;
						saveSCls.ScaleX = m_SCls.ScaleX;
						saveSCls.ScaleY = m_SCls.ScaleY;
						VectorLayer tempvl = new VectorLayer(VectorLayerType.SFD);
						tempvl.URL = saveSCls.URL;
						// Name is the text after the last '/', so ".../roads" gives "roads"; with
						// no '/' the whole URL is used.
						tempvl.Name = saveSCls.URL.Substring(saveSCls.URL.LastIndexOf('/') + 1);
						saveSCls.Close();

						// The new layer is added to the map only if it connects to its data.
						if (tempvl.ConnectData() == true)
						{
							mapControl.ActiveMap.Append(tempvl);
						}
					}
				}

			}

			else
			{
				AnnotationCls saveACls = new AnnotationCls();
				// Annotation classes are created from the path alone, with no geometry type.
				if (saveACls.Create(url) > 0)
				{
					OK = m_ACls.SelectToCls(queryDefwhere, saveACls, option);
					if (OK != true)
					{
						int clsId0 = saveACls.ClsID;
						string url0 = saveACls.GDataBase.URL;
						saveACls.Close();
						DataBase fdb0 = DataBase.OpenByURL(url0);
						if (fdb0 != null)
						{
							AnnotationCls.Remove(fdb0, clsId0);
							fdb0.Close();
						}
					}
					else
					{
						saveACls.SrID = m_ACls.SrID;
						saveACls.ScaleX = m_ACls.ScaleX;
						saveACls.ScaleY = m_ACls.ScaleY;
						// Same steps as the feature branch, but the layer is built with the AD
						// type for annotation data.
						VectorLayer tempvl = new VectorLayer(VectorLayerType.AD);
						tempvl.URL = saveACls.URL;
						tempvl.Name = saveACls.URL.Substring(saveACls.URL.LastIndexOf('/') + 1);
						saveACls.Close();
						if (tempvl.ConnectData() == true)
						{
							mapControl.ActiveMap.Append(tempvl);
						}
					}
				}

			}

        }
    }
}
