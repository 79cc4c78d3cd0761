/*
 * A map-editing brush that copies a template onto other objects: when the tool activates it
 * captures the template, taken from the legend board's defaults for the current geometry type or
 * else from the single selected object. Each selection made through the embedded SelectTool then
 * filters the hits to the template's geometry kind and writes the template's graphic info, its
 * attributes or both onto them. Which of these is written depends on FormatParam.Option, and all
 * of it is one edit-history step. rcd, gInfo and annData hold the working template, and layerInfo
 * caches the source object across activations. Mouse input reaches selTool only while bFormated is
 * true, and a right-button release ends the tool.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 属性刷工具
	/// </summary>
	public class FormatBrushTool : GISBasTool
    {		
        private MapControl mapCtrl;						//MapControl控件  
		private SelectTool selTool;						//选择工具
        private Record rcd;                             //属性地物数据的属性信息
        private GeomInfo gInfo;                         //属性地物数据的几何信息
        private GeoAnno annData;                        //属性地物数据的文本数据
        /// <summary>
        /// Filled once, from the selection set, by GetSelectSetInfo and then kept, so later
        /// activations reuse the same source object instead of reading the selection set again; it
        /// stores clones of the working fields rather than the working references.
        /// </summary>
        private LayerInfo layerInfo;                    //属性地物数据所在图层信息

        /// <summary>
        /// Set only in SelectData_Active; while false, mouse events are not forwarded to selTool,
        /// so no selection and no brushing can happen.
        /// </summary>
        private bool bFormated;                         //是否可以进行属性刷操作
        private ComOperTipMessage operComTipMessage;    //操作状态栏提示类
        /// <summary>
        /// Reset to 0 for each selection, then set from DataEditOper.AttributeUpdate; together with
        /// formatSuc it decides whether the tip message is shown again.
        /// </summary>
        private int count;								//属性刷操作成功对象个数
        private bool formatSuc;							//属性刷是否操作成功
        /// <summary>
        /// Derived from the type of gInfo in selTool_Selected and read by FilterSelectSet; before
        /// the first selection it holds the enum's default value.
        /// </summary>
        private SelectDataType dataType;

        /// <summary>
        /// 属性变化触发
        /// </summary>
        public event DataChangedHandler DataChanged;


		/// <summary>
		/// 属性刷工具构造函数
		/// </summary>
		/// <param name="control">GIS控件MapControl对象</param>
        public FormatBrushTool(MapControl control, Transformation trans)
        {
            this.mapCtrl = control;

            this.layerInfo = new LayerInfo();
            //图元操作设置，同一数据类型
            SelectOption opt = new SelectOption();
            // The options handed to SelectTool: SameTypeData data type, select-all mode, control
            // on the working layer, and OR union of results.
            opt.DataType = SelectDataType.SameTypeData;
            opt.SelMode = SelectMode.SelectAll;
            opt.LayerCtrl = SelectLayerControl.CtrlOnWork;
            opt.UnMode = UnionMode.Or;

			// Its Selected event is where the brushing happens; this tool only forwards mouse
			// input and lifecycle calls to it.
			this.selTool = new SelectTool(control, SelectType.SingleGeometry, opt, SpaQueryMode.PartInter, trans);
            this.selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            // Each lifecycle event is routed to a handler that starts, pauses, cancels or
            // refreshes selTool.
            this.Active += new ToolEventHandler(SelectData_Active);
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);

            //显示操作帮助信息
            operComTipMessage = new ComOperTipMessage(10, control);
            // The tip is shown once here and again in selTool_Selected after a brush that changed
            // something.
            operComTipMessage.Process();            
        }

        /// <summary>
        /// 获取默认属性信息
        /// </summary>
        /// <returns>是否获取到默认属性信息</returns>
        private bool GetFormatInfo()
        {
            //是否获取成功
            bool bSuccess = false;
            //重置参数为空
            rcd    = null;
            gInfo  = null;
            annData = null;

            // The legend board takes priority; the selection set (or the cached source object) is
            // consulted only when the legend board yields nothing.
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
            {
                //获取图例面板地物数据
                bSuccess = GetLegendBoardInfo();
                if (!bSuccess)
                {
                    //获取选择集0地物数据
                    bSuccess = GetSelectSetInfo();
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// 获取选择集0属性数据
        /// </summary>
        /// <returns>是否获取到选择集0属性数据</returns>
        private bool GetSelectSetInfo()
        {
            bool bSuccess = false;
            //获取选择集
            SelectSet set = this.mapCtrl.ActiveMap.GetSelectSet();

            // With an empty cache the selection set is read; once layerInfo.layer is set, the else
            // branch serves every later call from the cache without looking at the selection set.
            if (set != null && layerInfo.layer == null)
            {
                List<SelectSetItem> itemList = set.Get();
                // Exactly one item holding exactly one ID is required; e.g. two objects selected
                // in one layer give one item with IDList.Count 2, so nothing is captured and false
                // is returned.
                if (itemList != null && itemList.Count == 1)
                {
                    //判断第一个选择集条目信息是否有效，即要素个数为1的矢量图层
                    SelectSetItem item = itemList[0];
                    if (item.Layer != null && item.IDList != null &&
                        item.IDList.Count == 1)
                    {
                        IBasCls cls = item.Layer.GetData();
                        if (cls != null)
                        {
                            IVectorCls v = cls as IVectorCls;
                            if (v != null)
                            {
                                // layer and oid go into the cache before GetLayerInfo runs, so
                                // from here on later calls take the cached branch.
                                layerInfo.layer = item.Layer;                                
                                layerInfo.oid = item.IDList[0];

                                bSuccess = GetLayerInfo(layerInfo.layer, layerInfo.oid);
                                if (rcd != null)
                                {
                                    // Clones are stored so that later reassignments of rcd, gInfo
                                    // and annData in this class leave the cached template in
                                    // place.
                                    layerInfo.rcd = rcd.Clone();
                                }
                                if (gInfo != null)
                                {
                                    layerInfo.gInfo = gInfo.Clone();
                                }
                                if (annData != null)
                                {
                                    layerInfo.annData = annData.Clone() as GeoAnno;
                                }
                            }
                        }
                    }                 
                }
            }
            else if (layerInfo.layer != null)
            {
                rcd     = this.layerInfo.rcd;
                gInfo   = this.layerInfo.gInfo;
                annData = this.layerInfo.annData;
                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// 获取图例面板地物数据
        /// </summary>
        /// <returns>是否获取到图例面板地物数据</returns>
        private bool GetLegendBoardInfo()
        {
            bool bSuccess = false;
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null && 
                this.mapCtrl.EnableLegendBoard)
            {                
                // Each handled geometry type builds an empty info object of its kind plus a new
                // Record, lets GisEnvironment.GetDefGeomInfo fill both, fills still-empty fields
                // through ReSetVal and then publishes the info through gInfo.
                switch (mapCtrl.LegendBoardType)
                {
                    // The text default is kept in annData. gInfo holds its TextAnnInfo in this
                    // case.
                    case GeomType.enumGeomTypeText:
                        TextAnnInfo txtGeomInfo = new TextAnnInfo();
                        rcd = new Record();
                        mapCtrl.GisEnvironment.GetDefGeomInfo(txtGeomInfo, rcd);
                        ReSetVal();
                        GeoAnno annData = new RalteTec.GeoObjects.Geometry.GeoAnno();
                        TextAnno txtAnno = new TextAnno();
                        txtAnno.SetAnnInfo(txtGeomInfo);
                        // The text info is applied to a TextAnno, which becomes the annotation
                        // template passed to UpdateInfo.
                        this.annData = txtAnno;
                        this.gInfo = txtGeomInfo;
                        bSuccess = true;
                        break;
                    case GeomType.enumGeomTypePoint:
                        PntInfo pntGeomInfo = new PntInfo();
                        rcd = new Record();
                        mapCtrl.GisEnvironment.GetDefGeomInfo(pntGeomInfo, rcd);
                        ReSetVal();
                        this.gInfo = pntGeomInfo;
                        bSuccess = true;
                        break;
                    case GeomType.enumGeomTypeLine:
                        LinInfo linGeomInfo = new LinInfo();
                        rcd = new Record();
                        mapCtrl.GisEnvironment.GetDefGeomInfo(linGeomInfo, rcd);
                        ReSetVal();
                        this.gInfo = linGeomInfo;
                        bSuccess = true;
                        break;
                    case GeomType.enumGeomTypeRegion:
                        RegInfo regGeomInfo = new RegInfo();
                        rcd = new Record();
                        mapCtrl.GisEnvironment.GetDefGeomInfo(regGeomInfo, rcd);
                        ReSetVal();
                        this.gInfo = regGeomInfo;
                        bSuccess = true;
                        break;
                    // Any other legend board type returns false, so callers fall back to the
                    // selection set or to the cache.
                    default:
                        break;
                }
            }

            return bSuccess;
        }
        /// <summary>
        /// 重新设置赋值
        /// </summary>
        private void ReSetVal()
        {
            // Only fields whose value is null and whose ExtField declares a default are touched;
            // e.g. with three fields where only field 1 is null and has default "A", only field 1
            // is set to "A".
            if (rcd != null && rcd.Fields != null)
            {
                int count = rcd.Fields.Count;
                for (int i = 0; i < count; ++i)
                {
                    Field field = rcd.Fields.GetItem(i);
                    if (field != null && rcd.get_FldVal(i) == null)
                    {
                        ExtField extField = field.GetExtField();
                        if (extField != null && extField.HasDefVal)
                        {
                            rcd.set_FldVal(i, extField.DefVal);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置选择集图元属性刷
        /// </summary>
        /// <param name="selSet">属性刷选择集</param>
        private void FormatSet(SelectSet selSet)
        {
            // The option is read from FormatParam on each brush; FormatNone makes the whole method
            // do nothing.
            FormatParam.FormatOption formatOption = FormatParam.Option;
            if (selSet != null && mapCtrl != null &&
                mapCtrl.EditHistory != null && formatOption != FormatParam.FormatOption.FormatNone)
            {
                // The legend board is read again on every brush, so a change of the legend board
                // type between brushes takes effect; otherwise the cached source object's template
                // is used as stored, even if its fields are null.
                bool bInfoSuccess = GetLegendBoardInfo();
                if (!bInfoSuccess)
                {
                    rcd     = this.layerInfo.rcd;
                    gInfo   = this.layerInfo.gInfo;
                    annData = this.layerInfo.annData;
                }
                // Every update below falls between this Start and the End call, so one brush forms
                // a single edit-history step.
                mapCtrl.EditHistory.Start(this.ToString());
                 
                DataEditOper oper = new DataEditOper(selSet, mapCtrl.EditHistory);
                if (formatOption == FormatParam.FormatOption.FormatInfo)
                {

                    // gInfo is passed through three casts; at most one of them is non-null, the
                    // one matching the template's geometry kind.
                    formatSuc = oper.UpdateInfo(gInfo as PntInfo, gInfo as LinInfo, gInfo as RegInfo, annData);
                }
                else if (formatOption == FormatParam.FormatOption.FormatAttr)
                {
                    count = oper.AttributeUpdate(rcd);
                }
                else if (formatOption == FormatParam.FormatOption.FormatBoth)
                {
                    // FormatBoth applies the graphic info first and then the attributes, setting
                    // both formatSuc and count.
                    formatSuc = oper.UpdateInfo(gInfo as PntInfo, gInfo as LinInfo, gInfo as RegInfo, annData);
                    count = oper.AttributeUpdate(rcd);
                }

                //得添加编辑历史
                mapCtrl.EditHistory.End();
                // Raised after the history step is closed, whether or not any object actually
                // changed.
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }

                //刷新并重绘
                if (mapCtrl.TryRefresh() <= 0)
                {
                    List<SelectSetItem> itemList = selSet.Get();
                    if (itemList != null)
                    {
                        foreach (SelectSetItem item in itemList)
                        {
                            if (item.Layer != null && item.IDList != null)
                            {
                                // The source spatial reference is switched to the item's layer for
                                // drawing, and ResumeSourceSRef must restore it after each layer.
                                TransParam source = OperTransformation.SetSourceSRef(mapCtrl.Transformation, item.Layer);

                                foreach (long oid in item.IDList)
                                {
                                    // DrawElem takes an int ID, so each long ID is narrowed by
                                    // this cast.
                                    int id = (int)oid;
                                    EditXORDraw.DrawElem(mapCtrl.Display, item.Layer,
                                                         id, EditDrawMode.Hilight, true);
                                }

                                OperTransformation.ResumeSourceSRef(source);
                            }
                        }

                        //更新当前地图窗口选择集
                        selTool.PostRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// 重新设置选择集
        /// </summary>
        /// <param name="layer">地图图层</param> 
        /// <param name="oid">对象标识符</param>
        private void ResetSelectSet(MapLayer layer, long oid)
        {
            // oid must be positive and the layer set; with an empty cache (legend board template)
            // the call leaves the selection set untouched.
            if (mapCtrl != null && mapCtrl.ActiveMap != null 
                && layer != null && oid > 0)
            {
                SelectSet set = mapCtrl.ActiveMap.GetSelectSet();

                if (set != null)
                {
                    // The set is cleared first so that only the source object remains selected.
                    set.Clear();
                    set.Append(layer, new List<long>() { oid });
                }
            }
        }

        /// <summary>
        /// Loads the attribute record and graphic info of object oid into the working fields; for
        /// annotation classes it also loads the geometry as a GeoAnno. It returns true for any
        /// vector class once the reads are done.
        /// </summary>
        private bool GetLayerInfo(MapLayer layer, long oid)
        {
            bool bSuccess = false;
            if (layer != null && oid > 0)
            {
                //获取基础类
			    IBasCls cls = layer.GetData();
			    if(cls != null)
			    {
				    IVectorCls vector = cls as IVectorCls;
				    if(vector != null)						
				    {
					    rcd = vector.GetAtt(oid);
					    gInfo = vector.GetInfo(oid);
					    // Only annotation classes replace annData; for other classes annData keeps
					    // the value it had before this call.
					    if(vector.ClsType == XClsType.enumClsTypeAnnotation)
					    {
						    AnnotationCls textCls = vector as AnnotationCls;
						    annData = textCls.GetGeometry(oid) as GeoAnno;
                        }
                        bSuccess = true;
				    }
			    }
            }

            return bSuccess;
        }

        /// <summary>
        ///  过滤选择集 
        /// </summary>
        private void FilterSelectSet()
		{	
			if(mapCtrl != null)
			{
				Map aMap = mapCtrl.ActiveMap;
				if(aMap != null)
				{
					SelectSet sSet = aMap.GetSelectSet();
					// SameTypeData and SelectText leave the set as it is; the four kind-specific
					// types trigger filtering.
					if (dataType != SelectDataType.SameTypeData && dataType != SelectDataType.SelectText)
					{
                        List<SelectSetItem> itemList = sSet.Get();
                        if (itemList != null && itemList.Count > 0)
                        {
                            List<SelectSetItem> RemoveItems = new List<SelectSetItem>();

                            foreach (SelectSetItem item in itemList)
                            {
                                MapLayer selLayer = item.Layer;

                                GeomType geomType = GeomType.enumGeomTypeUnknown;
                                // Layers that are not VectorLayer keep the Unknown type and are
                                // therefore removed under every filtering type.
                                VectorLayer vecLayer = selLayer as VectorLayer;
                                if (vecLayer != null)
                                {
                                    geomType = vecLayer.GeometryType;
                                }

                                switch (dataType)
                                {
                                    case SelectDataType.SelectPoint:
                                        // Point brushing accepts both point and text layers;
                                        // continue skips to the next item so the item is not
                                        // marked for removal.
                                        if (geomType == GeomType.enumGeomTypePoint || geomType == GeomType.enumGeomTypeText)
                                        {
                                            continue;
                                        }
                                        RemoveItems.Add(item);
                                        break;
                                    case SelectDataType.SelectLine:
                                        if (geomType != GeomType.enumGeomTypeLine)
                                        {
                                            RemoveItems.Add(item);
                                        }
                                        break;
                                    case SelectDataType.SelectRegion:
                                        if (geomType != GeomType.enumGeomTypeRegion)
                                        {
                                            RemoveItems.Add(item);
                                        }
                                        break;
                                    case SelectDataType.SelectAnno:
                                        if (geomType != GeomType.enumGeomTypeText)
                                        {
                                            RemoveItems.Add(item);
                                        }
                                        break;
                                    default:
                                        break;
                                }

                            }


                            // Removals are collected first and applied after the loop, because
                            // changing a List while a foreach walks it throws.
                            foreach (SelectSetItem item in RemoveItems)
                            {
                                itemList.Remove(item);
                            }

                            // The set is cleared and rebuilt from the items that remain.
                            sSet.Clear();

                            foreach (SelectSetItem item in itemList)
                            {
                                sSet.Append(item.Layer, item.IDList);
                            }
                        }
					}
				}
			}		
        }

        /// <summary>
        /// Activation ends flashing, captures the template, and shows the brush cursor only when a
        /// template was found; selTool is started in either case.
        /// </summary>
        void SelectData_Active(object sender, ToolEventArgs e)
        {
            //结束闪烁
            mapCtrl.EndFlash();

            //获取属性数据
            bFormated = GetFormatInfo();
            if (bFormated)
            {
                mapCtrl.Cursor = MyCursors.Brush;
            }

            this.selTool.Start();
            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// Pausing selTool here is matched by Start in SelectData_Active on the next activation.
        /// </summary>
        void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            this.selTool.Pause();
            mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            this.selTool.Cancel();
        }

        void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the host's refresh to selTool so its selection drawing is redrawn.
        /// </summary>
        void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            this.selTool.PostRefresh();
        }

        /// <summary>
        /// Runs after each selection: it filters the hits to the template's kind, brushes them, and
        /// puts the source object back as the selection.
        /// </summary>
        void selTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.SelSet != null)
            {
                // Both result values are cleared so the success check below reflects only this
                // selection.
                this.count = 0;
                this.formatSuc = false;
                
                 // 对 "相同类型" 进行处理
                if ( this.gInfo is PntInfo)
                {
                	this.dataType = SelectDataType.SelectPoint;
                }
                else if ( this.gInfo is LinInfo)
                {
                	this.dataType = SelectDataType.SelectLine;
                }
                else if ( this.gInfo is RegInfo)
                {
                	this.dataType = SelectDataType.SelectRegion;
                }
                else if ( this.gInfo is TextAnnInfo)
                {
                	this.dataType = SelectDataType.SelectAnno;
                }

				// 过滤图元操作选项为“单选”时,非相同类型的图元
				this.FilterSelectSet();

                if (CommMethods.GetSelectCount(e.SelSet) > 0)
                {
					// A point click that hits more than one object goes through
					// CommMethods.SingleSelect, and FormatSet runs only if that call returns true.
					if(e.IsPoint && CommMethods.GetSelectCount(e.SelSet) > 1)
					{
						MapLayer layer;
						long oid = -1;

						if(CommMethods.SingleSelect(e.SelSet, this.mapCtrl, true, out layer, out oid))
							this.FormatSet(e.SelSet);
					}
					else
					{
						this.FormatSet(e.SelSet);
					}

                    // The tip message is shown again only when the graphic info update succeeded
                    // or at least one attribute update was counted.
                    if (this.formatSuc || count > 0)
                    {
                        if (this.operComTipMessage != null)
                        {
                            this.operComTipMessage.Process();
                        }
                    }
                }

                //重置选择集，选择属性刷地物时，需要重新选择格式刷
                ResetSelectSet(this.layerInfo.layer, this.layerInfo.oid);
            }
        }

        #region 测试

        /// <summary>
        /// Holds the source object's layer and ID together with clones of its record, graphic info
        /// and annotation.
        /// </summary>
        class LayerInfo
        {
            public MapLayer layer;
            public long oid;
            public Record rcd;
            public GeomInfo gInfo;
            public GeoAnno annData;
        }

        #endregion


		#region  鼠标消息
		
		/// <summary>
		/// 鼠标左键按下消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">鼠标按键状态和和位置</param>
		/// <returns>是否成功</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press clears the selection set and ends flashing before selTool sees the
            // press, so each brush starts from an empty selection.
            if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.mapCtrl.ActiveMap.GetSelectSet().Clear();
                    //结束闪烁
                    mapCtrl.EndFlash();
                }
            }

            // Without a template the press is not forwarded and the cursor falls back to the
            // default.
            if (bFormated)
            {
                mapCtrl.Cursor = MyCursors.Brush;
                this.selTool.OnMouseDown(sender, e);
            }
            else
            {
                mapCtrl.Cursor = System.Windows.Forms.Cursors.Default;
            }
            
            return (int)BasToolErrorCode.NoErr;
        }

		/// <summary>
		/// 鼠标移动消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">鼠标按键状态和和位置</param>
		/// <returns>是否成功</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves reach selTool only when a template exists, matching OnMouseDown.
            if (bFormated)
            {
                this.selTool.OnMouseMove(sender, e);
            }
            return (int)BasToolErrorCode.NoErr;
        }

		/// <summary>
		/// 鼠标左键抬起消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">鼠标按键状态和和位置</param>
		/// <returns>是否成功</returns>
		public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The release reaches selTool before the right-button check, so a right-button release
            // is first forwarded and then cancels everything.
            if (bFormated)
            {
                this.selTool.OnMouseUp(sender, e);
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right-button release cancels selection, clears the selection set, ends
                // flashing and unsets this tool through SetBasTool(null).
                selTool.Cancel();
                if (this.mapCtrl != null && this.mapCtrl.ActiveMap != null)
                {
                    SelectSet aSelSet = mapCtrl.ActiveMap.GetSelectSet();
                    if (aSelSet != null)
                    {
                        aSelSet.Clear();
                    }
                }
                mapCtrl.EndFlash();
                this.mapCtrl.SetBasTool(null);
            }
            return (int)BasToolErrorCode.NoErr;
        }

		/// <summary>
		/// 鼠标右键按下事件
		/// </summary>
		/// <param name="X">鼠标的X坐标</param>
		/// <param name="Y">鼠标的Y位置</param>
		/// <returns>是否成功</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns NoErr and shows no menu.
            return (int)BasToolErrorCode.NoErr;
        }
		
		/// <summary>
		/// 键盘按下消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">键盘按下事件</param>
		/// <returns>是否成功</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return (int)BasToolErrorCode.NoErr;
        }

	
		/// <summary>
		/// 键盘按键抬起消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">键盘按键抬起事件</param>
		/// <returns>是否成功</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return (int)BasToolErrorCode.NoErr;
        }
		
		/// <summary>
		/// 鼠标左键双击消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">鼠标按键状态和和位置</param>
		/// <returns>是否成功</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return (int)BasToolErrorCode.NoErr;
        }

		/// <summary>
		/// 鼠标滚轮消息
		/// </summary>
		/// <param name="sender">触发本事件的对象</param>
		/// <param name="e">鼠标按键状态和和位置</param>
		/// <returns>是否成功</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return (int)BasToolErrorCode.NoErr;
        }

        /// <summary>
        /// 获取属性刷子工具编号
        /// </summary>
        public override int SubType
        {
            get
            {
                // This tool reports sub-type 0.
                return 0;
            }
        }

        #endregion
    }
}
