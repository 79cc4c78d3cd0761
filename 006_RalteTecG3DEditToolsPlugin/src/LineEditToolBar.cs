/*
 * Defines the line-editing toolbar as a fixed array of buttons. Each button is keyed by a command
 * class's full type name. Related commands are bundled into captioned SubItems, which hold child
 * Items: line input, point moving, smoothing and line moving. Single buttons cover deleting,
 * linking, cutting, and adding or removing points. The constructor fills the array in display
 * order, and IItems hands it to the plugin engine.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
	/// <summary>
	/// 线编辑工具条
	/// </summary>
	public class LineEditToolBar : IToolBar
	{
		IItem[] items;
        /// <summary>
        /// 地质图中的编辑工具条的插入工具的工具条按钮
        /// </summary>
		public LineEditToolBar() : base()
		{
			// Fifteen slots are allocated. The constructor fills indices 0 to 8 and leaves the
			// remaining six null.
			items = new IItem[15];
			int i = 0;
            List<IItem> itmlist = new List<IItem>();
            //输入线
            Item triitem = new Item();
            // Keys come from typeof(...).ToString(), which yields the namespace-qualified class
            // name of each command.
            triitem.Key = typeof(CLine_Create_Cmd).ToString();//点击输入线
            triitem.Group = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(Edit3DTools.CmdEdit3DToolCreateLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(Edit3DTools.CmdEdit3DToolCreateBrakeLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(Edit3DTools.CmdEdit3DToolCreateSmoothLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(Edit3DTools.CmdEdit3DToolKeyBordCreateLine).ToString();
            triitem.Group = true;
            itmlist.Add(triitem);

            SubItem triSubItem = new SubItem();
            triSubItem.Items = itmlist.ToArray();
            // Each SubItem takes the key of its first child.
            triSubItem.Key = typeof(CLine_Create_Cmd).ToString();
            triSubItem.Caption = "输入线";
            triSubItem.Group = true;
			// i tracks the next free slot; each block stores at items[i] and then increments it.
			items[i] = triSubItem;
			i++;

            //删除线
			items[i] = new Item();
			items[i].Key = typeof(CDel_Line_Cmd).ToString();
			items[i].Group = true;
			i++;

			//连接线
			items[i] = new Item();
			items[i].Key = typeof(CLink_Lines_Cmd).ToString();
			items[i].Group = false;
			i++;

			//剪切线
			items[i] = new Item();
			items[i].Key = typeof(CLine_Cut_Cmd).ToString();
			items[i].Group = false;
			i++;

            //增加线点
			items[i] = new Item();
			items[i].Key = typeof(CLine_AddPnts_Cmd).ToString();
			items[i].Group = true;
			i++;

			items[i] = new Item();
			items[i].Key = typeof(CLine_DelPnts_Cmd).ToString();
			items[i].Group = false;
			i++;

			//移动点
            itmlist = new List<IItem>();
			triitem = new Item();
			triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMovePnt).ToString();
			triitem.Group = false;
            // Only the point-moving children set ShowLargeImage to false.
            triitem.ShowLargeImage = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolLineJoinPnt).ToString();
            triitem.Group = false;
            triitem.ShowLargeImage = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolLineSmoothMovePnt).ToString();
            triitem.Group = false;
            triitem.ShowLargeImage = false;
            itmlist.Add(triitem);

			triSubItem = new SubItem();
			triSubItem.Items = itmlist.ToArray();
			triSubItem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMovePnt).ToString();
			triSubItem.Caption = "线移动点";
			triSubItem.Group = false;
			items[i] = triSubItem;
			i++;

			//光滑线
            itmlist = new List<IItem>();
			triitem = new Item();
			triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolSmoothLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            triitem = new Item();
            triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolSegSmoothLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            
			triSubItem = new SubItem();
			triSubItem.Items = itmlist.ToArray();
			triSubItem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolSmoothLine).ToString();
			triSubItem.Caption = "光滑线";
			triSubItem.Group = true;
			items[i] = triSubItem;
			i++;

            //移动线
            itmlist = new List<IItem>();
            triitem = new Item();
            triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);

            triitem = new Item();
            triitem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolCopyLine).ToString();
            triitem.Group = false;
            itmlist.Add(triitem);
            // The move and copy line commands share one SubItem keyed by the move command.
            triSubItem = new SubItem();
            triSubItem.Items = itmlist.ToArray();
            triSubItem.Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolMoveLine).ToString();
            triSubItem.Caption = "移动线";
            triSubItem.Group = false;
            items[i] = triSubItem;
            i++;
		}

		#region IToolBar 成员

		/// <summary>
		/// An empty string is returned for the attached contents view key.
		/// </summary>
		public string AttachContentsViewKey
		{
			get
			{ 
				return "";
			}
		}

		public string Caption
		{
			get
			{ 
				return "线编辑工具条";
			}
		}

		/// <summary>
		/// Returns the array instance itself, including its null trailing slots.
		/// </summary>
		public IItem[] IItems
		{
			get { return items; }
		}

		#endregion

		#region IBar 成员

		/// <summary>
		/// Name and Caption return the same text.
		/// </summary>
		public string Name
		{
			get { return "线编辑工具条"; }
		}
		#endregion
	}
}
