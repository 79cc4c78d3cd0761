/*
 * Deletes, as one undoable edit, the records of the current edit layer whose mpLayer field equals
 * that layer's current layer number. It first checks that the field exists and asks the user to
 * confirm. The geometry code given to the constructor picks which edit layer is used.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 编辑时删除当前层所有实体
    /// </summary>
    public class DelCurLayer
    {
        MapControl mapControl;
        /// <summary>
        /// Geometry code used by DelcurLayer: 0 point, 1 line, 2 region, 3 text.
        /// </summary>
        int m_GeomType;
        /// <summary>
        /// 删除当前层构造函数
        /// </summary>
        /// <param name="mapcontrol">mapControl控件</param>
        /// <param name="n">编辑类型</param>
        public DelCurLayer(MapControl mapcontrol, int n)
        {
            mapControl = mapcontrol;
            m_GeomType = n;
        }


        /// <summary>
        /// 删除当前层 通过模拟删除实现
        /// </summary>
        public void DelcurLayer()
        {
            List<MapLayer> layers = null;
            // Values outside 0 to 3 match no case, and layers stays null.
            switch (m_GeomType)
            {    
                case 0://点
                    layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.PointEditLayer, SelectLayerControl.OnlyCurrentLayer);
                    break;
                case 1://线
                    layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.LineEditLayer, SelectLayerControl.OnlyCurrentLayer);
                    break;
                case 2://面
                    layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.RegionEditLayer, SelectLayerControl.OnlyCurrentLayer);
                    break;
                case 3://注记
                    layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.TextEditLayer, SelectLayerControl.OnlyCurrentLayer);
                    break;
            }
  

            // Only the first returned layer is used, both for its data class and as the vector
            // layer below.
            IVectorCls vectorcls = layers[0].GetData() as IVectorCls;
            GeoObjects.Att.Fields fields = vectorcls.Fields;
            int fieldCount = 0;
            int j;
            // The search stops at the first field named exactly mpLayer, so fieldCount ends as
            // either 0 or 1.
            for (j = 0; j < fields.Count; j++)
            {
                if ( fields.GetItem(j).FieldName.ToString() == "mpLayer")
                {
                    fieldCount++;
                    break;
                }
            }
            // The filter below needs the mpLayer field, so without it the user is told and nothing
            // is deleted.
            if (fieldCount <= 0)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NomplayerField);
                return;
            }

            // The second button is the default, and answering No leaves the data untouched.
            if (XMessageBox.QuestionEx(Plugin.Properties.Resources.String_DeleteAllItem , MessageBoxDefaultButton.Button2 ) == DialogResult.No)
            {
                return;
            }
            VectorLayer vectorlayer = layers[0] as VectorLayer;
            vectorlayer.ReCreateLayerNo();
            int curLayerNo = vectorlayer.GetCurLayerNo();

            QueryDef queryDef = new QueryDef();
            // A current layer number of 3 gives the filter "mpLayer=3".
            queryDef.Filter = "mpLayer=" + curLayerNo.ToString();
            RecordSet recordSet = vectorcls.Select(queryDef);
            // If the selection returns null, nothing is deleted and no history step is opened.
            if (recordSet != null)
            {
                SelectSet selectSet = new SelectSet();
                selectSet.Append(vectorlayer, recordSet);
                // Start and End wrap the delete in one history step, named with this object's type
                // name because the class does not override ToString.
                mapControl.EditHistory.Start(this.ToString());
                GeoMap.EditUtility.DataEditOper dataEditOper = new GeoMap.EditUtility.DataEditOper(selectSet, mapControl.EditHistory);
                dataEditOper.Delete();
                mapControl.EditHistory.End();
                mapControl.TryRefresh();
                // The record set is detached only after the delete and refresh have used it.
                recordSet.Detach();
            }
        }
    }
}
