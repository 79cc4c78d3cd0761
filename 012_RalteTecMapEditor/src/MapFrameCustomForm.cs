/*
 * Builds a custom map frame dataset through a two-page wizard. Page 0 collects the extent, unit,
 * scale, spatial reference, target folder and class name; leaving it validates those fields and
 * TakePage0 copies them into range, unit and sRefData. When page 1 appears, paramControl is
 * initialised from that shared state, and Finish creates the FrameXcls dataset, draws the frame
 * into it through the decoration and closes the form. The scale, unit and range-type handlers
 * chain into AutoRangeMaxValue, so in the automatic range modes XMax and YMax are always
 * recomputed from XMin, YMin, scale and unit. Once the reference dialog returns OK, isUserSrs is
 * set and the chosen reference is no longer replaced by a standard one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraWizard;

using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.WorkSpaceEngine;

using RalteTec.UI.Controls;
using RalteTec.PlugUtility;

using RalteTec.Desktop.UI.Controls;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 用户自定义图幅面板
	/// </summary>
	public partial class MapFrameCustomForm : DevExpress.XtraEditors.XtraForm
	{
		#region Attributes
		//图层设置参数页面
		private MapFrameParamControl paramControl;
		//当前地图对象
		private RalteTec.GeoMap.Map currentMap = null;
		//比例尺
		private int scale;
		//地图坐标范围
		private SRefLenUnit[] units = new SRefLenUnit[4];
		/// <summary>
		/// Holds the frame extent; it starts with the defaults set in InitMathInfo and is
		/// overwritten from the four text fields by TakePage0.
		/// </summary>
		private Rect range = new Rect();
		/// <summary>
		/// Set by TakePage0 from the units table using the unit combo's selected index.
		/// </summary>
		private SRefLenUnit unit = SRefLenUnit.unknown;
		//空间参考系
		private SRefData sRefData = new SRefData();

		//用户定义坐标系
		private bool isUserSrs = false;
		#endregion

		#region 启动和终止
		public MapFrameCustomForm(RalteTec.GeoMap.Map curMap)
		{
			// Must run first, because the steps below and InitMathInfo read and set the designer
			// controls.
			InitializeComponent();

			wizardControl1.NextText = Resources.String_NextText;
			wizardControl1.PreviousText = Resources.String_BackText;

			// The order here must match the unit combo's item order, since every lookup indexes
			// this array with comboBoxEdit_Unit.SelectedIndex.
			units[0] = SRefLenUnit.km;
			units[1] = SRefLenUnit.m;
			units[2] = SRefLenUnit.deg;
			units[3] = SRefLenUnit.unknown;

			currentMap = curMap;
			InitMathInfo();

			//初始化参数设置窗口
			paramControl = new MapFrameParamControl();			
			this.completionWizardPage1.Controls.Add(paramControl);
			paramControl.Dock = DockStyle.Fill;
		}
		#endregion						

		#region Methods

		#region 一般方法
		//初始化坐标系;投影信息
		private void InitMathInfo()
		{
			range.XMin = 1135230.00;
			range.XMax = 1135615.00;
			range.YMin = 225000.00;
			range.YMax = 225230.00;

			scale = 10000;

			// If the temporary database cannot be opened, the method returns with the default
			// range and scale set but the combos, text fields and projection text left untouched.
			DataBase dbTemp = DataBase.OpenTempDB();
			if(dbTemp == null)
			   return;

			// The starting reference is looked up by its stored name in the temporary database.
			int srefID = dbTemp.SpatialRefMng.GetID("1:1万_西安80_38带3_北");
			sRefData = dbTemp.SpatialRefMng.Get(srefID);		

			// Setting these indices fires the selection handlers: range type 0 means manual entry
			// with the max fields editable, and unit index 3 maps to unknown.
			comboBoxEdit_RangeType.SelectedIndex = 0;
			comboBoxEdit_Unit.SelectedIndex = 3;

			// Under manual range type, the XMin and YMin change handlers take their default
			// branch, so these values stay as set.
			textEdit_XMin.EditValue = range.XMin;
			textEdit_XMax.EditValue = range.XMax;
			textEdit_YMin.EditValue = range.YMin;
			textEdit_YMax.EditValue = range.YMax;

			this.UpdateProjTextEdit();
		}

		//更新投影信息
		private void UpdateProjTextEdit()
		{
			// The spheroid enum is passed as an int; when no parameters come back, the ellipsoid
			// box shows an empty string.
			ElpParam pElpParam = ElpTransformation.GetElpParam((int)sRefData.Spheroid);
			this.textEdit_EllipType.Text = pElpParam != null ? pElpParam.Name : "";

			this.textEdit_ProjType.Text = sRefData.ProjName;
		}
		
		//切换对话框之间参数传递
		private bool TakePage0()
		{
			range.XMin = Convert.ToDouble(this.textEdit_XMin.Text);
			range.XMax = Convert.ToDouble(this.textEdit_XMax.Text);
			range.YMin = Convert.ToDouble(this.textEdit_YMin.Text);
			range.YMax = Convert.ToDouble(this.textEdit_YMax.Text);

			this.unit = units[this.comboBoxEdit_Unit.SelectedIndex];

			//根据地图范围设置投影坐标系
			if(!isUserSrs)
			{
				// For the unknown unit XMin is passed as it stands, for degrees it is first
				// converted with DToDMS, and km or m pass a fixed value; each call uses the
				// current scale.
				if(  this.unit == SRefLenUnit.unknown)  
				{
					this.sRefData = FrameTool.GetStdSrs(this.range.XMin, scale);	
				}
				else  if(  this.unit == SRefLenUnit.deg)  
				{
					this.sRefData = FrameTool.GetStdSrs(AngleConvert.DToDMS(this.range.XMin), scale);	
				}
				else
				{
					this.sRefData = FrameTool.GetStdSrs(1140000,scale);
				}
			}
			return true;
		}		
		#endregion			

		#region 其他Event响应
		//确定图框最大值
		private void AutoRangeMaxValue(double dx, double dy)
		{
			// Index 0 divides the factor by 1000 and every other unit index keeps it at 1. For
			// scale 10000 and index 0, val is 10000 / 100 / 1000 = 0.1, so dx 40 gives 4. For
			// index 1, val is 100, so dx 40 gives 4000.
			double val = (this.comboBoxEdit_Unit.SelectedIndex == 0) ? 1000 : 1;
			val = (double)this.scale /100.0/val;
			dx *=val;
			dy *=val;

			// Worked example: scale 10000, unit index 1 and XMin 1135230 with dx 40 give XMax
			// 1135230 + 4000 = 1139230. Writing Text on the max fields does not fire the XMin or
			// YMin handlers.
			double xmin = Convert.ToDouble(this.textEdit_XMin.Text);
			double ymin = Convert.ToDouble(this.textEdit_YMin.Text);
			
			this.textEdit_XMax.Text = Convert.ToString(xmin + dx);
			this.textEdit_YMax.Text =  Convert.ToString(ymin + dy);
		}
		#endregion

		#endregion				
								
		#region Form Event		
		//窗口Load处理
		private void MapFrameStandardForm_Load(object sender, EventArgs e)
		{
			// Called directly so that scale, the default class name and any automatic max values
			// come from the combo text before the user edits anything.
			comboBoxEdit_Scale_EditValueChanged(null, null);
			
			// Without a map the save-to-map option is forced off and locked, so FinishClick passes
			// null to Create.
			if(currentMap == null)
			{
				checkEdit_SaveToMap.Checked = false;
				checkEdit_SaveToMap.Enabled = false;
			}

			isUserSrs = false;
		}
		
		//对话框切换前的处理
		private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			
			//page 0 ==> 1
			if(this.wizardControl1.SelectedPageIndex == 0)
			{
				// dx and dy hold XMin and XMax, and dXMax and dYMax hold YMin and YMax. The check
				// requires min < max on both axes, plus the absolute limits for the deg and
				// unknown units.
				double dx = Convert.ToDouble(this.textEdit_XMin.Text);
				double dy = Convert.ToDouble(this.textEdit_XMax.Text);
				double dXMax = Convert.ToDouble(this.textEdit_YMin.Text);
				double dYMax = Convert.ToDouble(this.textEdit_YMax.Text);
				SRefLenUnit sReftemp = this.units[this.comboBoxEdit_Unit.SelectedIndex];
				if( dx >= dy 
					|| dXMax >= dYMax
					|| (sReftemp == SRefLenUnit.deg && 
					(Math.Abs(dx) > 360.0 || Math.Abs(dy) > 360.0 || Math.Abs(dXMax) > 90.0 || Math.Abs(dYMax) > 90.0))
					|| (sReftemp == SRefLenUnit.unknown && 
					(Math.Abs(dx) > 3600000 || Math.Abs(dy) > 3600000 || Math.Abs(dXMax) > 900000 || Math.Abs(dYMax) > 900000)) )
				{
					XMessageBox.Information(Resources.String_InvalidRange);
					// Cancelling keeps the wizard on page 0; only moves away from page 0 are
					// checked at all.
					e.Cancel = true;
					return;
				}
				if(this.buttonEdit_URL.Text.Length <= 0)
				{
					XMessageBox.Information(Resources.String_SetDataPath);
					e.Cancel = true;
					return;
				}

				if(this.textEdit_ClsName.Text.Length <= 0)
				{
					XMessageBox.Information(Resources.String_SetDataName);
					e.Cancel = true;
					return;
				}

				// Commits the field values into range, unit and sRefData, which the page-1 handler
				// then reads.
				if( !this.TakePage0() )
				{
					e.Cancel = true;
				}		
			}			
		}
		
		//对话框切换后的处理
		private void wizardControl1_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			if(1 == this.wizardControl1.SelectedPageIndex)
			{
				// Runs after the switch, so it sees the state TakePage0 has just written.
				this.paramControl.Init(this.sRefData, this.range ,this.unit, this.scale, false);				
			}			
		}
		
		//按钮[完成]处理
		private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
		{
			FrameXcls dataset = new FrameXcls();
			// If Create fails, Finish is cancelled and the form stays open.
			if(!dataset.Create( this.buttonEdit_URL.Text, this.textEdit_ClsName.Text, checkEdit_SaveToMap.Checked ? currentMap : null ))
			{
				e.Cancel = true;
				return;
			}			

			// The decoration gets the same state passed to Init on page 1 and is saved before Make
			// draws into a canvas built from the dataset's four layers. The reference is written
			// only when Make succeeds, and the dataset and form close in both cases.
			this.paramControl.MapDecoration.Init(this.sRefData, this.range, this.unit, this.scale);
			this.paramControl.Save();
			
			DataCanvas dataPic = new DataCanvas(dataset.GetReg(), dataset.GetLin(), dataset.GetPnt(), dataset.GetAnn());
			if(!this.paramControl.MapDecoration.Make(dataPic))
			{
				XMessageBox.Information(Resources.String_CreateFrameFail);
			}
			else
			{	
				dataset.SetSrs(this.sRefData);
			}
			dataset.Close();

			this.Close();
		}				
		//比例尺变化事件响应
		private void comboBoxEdit_Scale_EditValueChanged(object sender, EventArgs e)
		{
			// Negative input is made positive. The class name is rewritten on every scale change,
			// for example 10000 gives "Frame_10000". Range values are refreshed only for a scale
			// above zero.
			this.scale = Convert.ToInt32(this.comboBoxEdit_Scale.Text);
			if(this.scale<0)
			{
				this.scale = -this.scale;
			}

			this.textEdit_ClsName.Text = "Frame_" + this.scale;

			if(this.scale>0)
			{
				this.comboBoxEdit_RangeType_SelectedIndexChanged(null, null);
			}
		}

		//地图坐标系单位变化事件响应
		private void comboBoxEdit_Unit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reruns the range-type logic so that automatic max values are rescaled for the new
			// unit.
			this.comboBoxEdit_RangeType_SelectedIndexChanged(null, null);
		}

		//地图范围类型变化事件响应
		private void comboBoxEdit_RangeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			//手动输入
			if(this.comboBoxEdit_RangeType.SelectedIndex == 0)
			{
				this.textEdit_XMax.Enabled = true;
				this.textEdit_YMax.Enabled = true;

				
				// A count of two or fewer means the degree and DMS items were removed in automatic
				// mode, so they are restored.
				if(this.comboBoxEdit_Unit.Properties.Items.Count <= 2)
				{
					this.comboBoxEdit_Unit.Properties.Items.Add(Resources.String_Degree);
					this.comboBoxEdit_Unit.Properties.Items.Add(Resources.String_DMS);					
				}
			}
			//自动计算
			else
			{				
				this.textEdit_XMax.Enabled = false;
				this.textEdit_YMax.Enabled = false;
				
				// The index is read before the degree and DMS items are removed. If one of those
				// was selected, the unit falls back to index 1, and setting it can fire the unit
				// handler, which re-enters this method.
				int indextemp = this.comboBoxEdit_Unit.SelectedIndex;
				if(this.comboBoxEdit_Unit.Properties.Items.Count > 2)
				{
					this.comboBoxEdit_Unit.Properties.Items.Remove(Resources.String_Degree);
					this.comboBoxEdit_Unit.Properties.Items.Remove(Resources.String_DMS);
				}
				if(indextemp>1)
				{
					this.comboBoxEdit_Unit.SelectedIndex = 1;
				}
				// Cases 1 to 3 pass the width and height 40×40, 40×50 and 50×50 to
				// AutoRangeMaxValue; any other index re-enables manual entry of the max fields.
				switch(this.comboBoxEdit_RangeType.SelectedIndex)
				{
					case 1:
						this.AutoRangeMaxValue(40, 40);
						break;
					case 2:
						this.AutoRangeMaxValue(40, 50);
						break;
					case 3:
						this.AutoRangeMaxValue(50, 50);
						break;
					default:
						this.textEdit_XMax.Enabled = true;
						this.textEdit_YMax.Enabled = true;
						break;
				}
			}	
		}

		//地图范围最小值[X Min]

		private void textEdit_XMin_EditValueChanged(object sender, EventArgs e)
		{
			// Only the automatic range types recompute the max fields; in manual mode the typed
			// maximums are kept.
			switch(this.comboBoxEdit_RangeType.SelectedIndex)
			{
				case 1:
					this.AutoRangeMaxValue(40, 40);
					break;
				case 2:
					this.AutoRangeMaxValue(40, 50);
					break;
				case 3:
					this.AutoRangeMaxValue(50, 50);
					break;
				default:
					break;
			}
		}

		//地图范围最小值[Y Min]
		private void textEdit_YMin_EditValueChanged(object sender, EventArgs e)
		{
			switch(this.comboBoxEdit_RangeType.SelectedIndex)
			{
				case 1:
					this.AutoRangeMaxValue(40, 40);
					break;
				case 2:
					this.AutoRangeMaxValue(40, 50);
					break;
				case 3:
					this.AutoRangeMaxValue(50, 50);
					break;
				default:
					break;
			}
		}
		//修改空间参考系
		private void simpleButton_ModifySRef_Click(object sender, EventArgs e)
		{
			// Uses the same range check as the page change, but on failure it only returns.
			// Without a user reference, TakePage0 first derives the standard reference, so the
			// dialog opens with it.
			double dx = Convert.ToDouble(this.textEdit_XMin.Text);
			double dy = Convert.ToDouble(this.textEdit_XMax.Text);
			double dXMax = Convert.ToDouble(this.textEdit_YMin.Text);
			double dYMax = Convert.ToDouble(this.textEdit_YMax.Text);
			SRefLenUnit sReftemp = this.units[this.comboBoxEdit_Unit.SelectedIndex];
			if( dx >= dy 
				|| dXMax >= dYMax
				|| (sReftemp == SRefLenUnit.deg && 
				(Math.Abs(dx) > 360.0 || Math.Abs(dy) > 360.0 || Math.Abs(dXMax) > 90.0 || Math.Abs(dYMax) > 90.0))
				|| (sReftemp == SRefLenUnit.unknown && 
				(Math.Abs(dx) > 3600000 || Math.Abs(dy) > 3600000 || Math.Abs(dXMax) > 900000 || Math.Abs(dYMax) > 900000)) )
			{
				XMessageBox.Information(Resources.String_InvalidRange);
				return;
			}
			if(!isUserSrs)
			{
				if( !this.TakePage0() )
					return;
			}

			CUSpatialReference server = new CUSpatialReference(this.sRefData,true,false);
			if(server.ShowDialog()==DialogResult.OK)
			{
				this.sRefData = server.SpatialReference;
				// Once set, TakePage0 stops replacing sRefData, so this choice survives later page
				// changes.
				isUserSrs = true;

				this.UpdateProjTextEdit();
			}
		}		
		//按钮[选择目的数据源]处理
		private void buttonEdit_URL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			GDBSelectFolderDialog server = new GDBSelectFolderDialog();
			server.FolderType = FolderType.GDB;
			if(server.ShowDialog()==DialogResult.OK)
			{
				// The URL editor has its text editing disabled, so this dialog is the only way to
				// set the path.
				buttonEdit_URL.Text = server.SelectedPath;
			}
		}
		//比例尺 响应字符检查 防止比例尺 以0开头 
		private void comboBoxEdit_Scale_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// A leading zero such as "0500" is rejected. Empty or non-integer text makes
			// Convert.ToInt32 throw, which is caught and cancels the change, as does any value of
			// zero or less.
			string str =( e.NewValue).ToString();
			if(str.StartsWith("0"))
			{
				e.Cancel = true;
				return; 
			}
			try
			{
				int inttemp  = Convert.ToInt32(e.NewValue);
				if(inttemp<=0)
				{
					e.Cancel = true;
				}
			}
			catch
			{
				e.Cancel = true;
				return;
			}


		}
		#endregion
	}
}
