/*
 * Wraps a snap tool and a line drawer that share one scene control, so a caller can pick snapped
 * points and draw marker dots. The constructor sets up snapping, and the mouse handlers pass
 * events straight to the snap tool. AddDotsToMng, DelDotsToMng and the Update methods drive the
 * drawer. ReleaseMng disposes both objects. After that, every forwarding method returns its
 * null-check default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 吸点助手
    /// </summary>
    public class SnapDotsMng
    {
        /// <summary>
        /// Draws and holds the marker dots. It is null after ReleaseMng, which makes every drawing
        /// method do nothing.
        /// </summary>
        private G3DDrawLineCls DrawObj;
        private SnapTool3D SnapDotObj;

        /// <summary>
        /// Kept so that ReleaseMng can unsubscribe the same delegate. Only the handler from the
        /// latest SetSnapDotEvent call is held.
        /// </summary>
        SnapTool3D.SnapDotEventHandler catchHand = null;
        public SnapDotsMng(SceneControl ctrl, uint catchType)
        {
            DrawObj = new G3DDrawLineCls(ctrl);
            SnapDotObj = new SnapTool3D(ctrl);
            SnapDotObj.SetSnapType(catchType);
            // The parameters are loaded before PickEsp is read, so the snap tolerance comes from
            // the loaded settings.
            RalteTec.Edit3DTools.InputLineParam.LoadParam();
            SnapDotObj.SetTolerance(RalteTec.Edit3DTools.InputLineParam.PickEsp);
            // Snap3DConfig.IsSnap is static, so this switches snapping on for every reader of that
            // flag. Nothing in this class switches it back off.
            Snap3DConfig.IsSnap = true;
        }
        
        /// <summary>
        /// 设置吸取吸点后事件
        /// </summary>
        /// <param name="hand"></param>
        public void SetSnapDotEvent(SnapTool3D.SnapDotEventHandler hand)
        {
            if (SnapDotObj != null)
            {
                catchHand = hand;
                SnapDotObj.SnapClickEvent += catchHand;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public int OnMouseMove(object sender, MouseEventArgs e,List<ModelInfo> mdlList)
        {
            if (SnapDotObj != null)
            {
                // Returns the snap tool's result unchanged. Once the manager has been released, it
                // returns 0.
                return SnapDotObj.OnMouseMovePickLabel(sender, e, mdlList);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标点下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public Dot3D OnMouseDown(object sender, MouseEventArgs e)
        {
            if (SnapDotObj != null)
            {
                return SnapDotObj.OnMouseDown(sender, e);
            }
            return null;
        }

        /// <summary>
        /// 移除内存
        /// </summary>
        public void ReleaseMng()
        {
            // Dots are removed while DrawObj still exists. The click handler is detached before
            // the snap tool is disposed.
            ClearAllDot();
            if (catchHand != null)
            {
                SnapDotObj.SnapClickEvent -= catchHand;
                catchHand = null;
            }
            if (SnapDotObj != null)
            {
                SnapDotObj.Dispose();
                SnapDotObj = null;
            }
            if (DrawObj != null)
            {
                DrawObj.Dispose();
                DrawObj = null;
            }
        }
        
        /// <summary>
        /// 重置状态
        /// </summary>
        public void ResetState()
        {
            if (SnapDotObj != null)
            {
                SnapDotObj.ResetState();
            }
        }

        /// <summary>
        /// 清除显示的点
        /// </summary>
        public void ClearAllDot()
        {
            if (DrawObj != null)
            {
                DrawObj.RemoveAll();
            }
        }

        /// <summary>
        /// 当前记录的点
        /// </summary>
        /// <param name="mdl"></param>
        /// <param name="dots"></param>
        /// <param name="scale"></param>
        /// <param name="clr"></param>
        /// <param name="size"></param>
        public void AddDotsToMng(ModelInfo mdl, Dots3D dots, Dot3D scale, int clr, double size)
        {
            if (DrawObj != null)
            {
                // The int cast truncates size, so 8.9 draws as 8.
                DrawObj.DrawLine(mdl, dots, (int)size, scale, clr);
            }
        }

        /// <summary>
        /// 当前记录的点
        /// </summary>
        /// <param name="mdl"></param>
        /// <param name="dots"></param>
        /// <param name="scale"></param>
        /// <param name="clr"></param>
        /// <param name="size"></param>
        public void AddDotsToMng(ModelInfo mdl, Dot3D dot, Dot3D scale, int clr, double size)
        {
            if ((mdl == null) || (dot == null))
            {
                return;
            }
            // A single dot is wrapped in a one-item Dots3D so the collection overload does the
            // drawing. The temporary collection is cleared and disposed right after. A null model
            // or dot returns without drawing.
            Dots3D dots = new Dots3D();
            dots.Append(dot);
            AddDotsToMng(mdl, dots, scale, clr, size);
            dots.Clear();
            dots.Dispose();
            dots = null;
        }

        /// <summary>
        /// 删除已经记录的点
        /// </summary>
        /// <param name="mode"></param>
        public void DelDotsToMng(ModelInfo mode)
        {
            if (DrawObj != null)
            {
                DrawObj.Remove(mode);
            }
        }

        /// <summary>
        /// Overload resolution sends a ModelInfo argument to the overload above. Any other object
        /// comes here and is removed by tag.
        /// </summary>
        public void DelDotsToMng(Object tag)
        {
            if (DrawObj != null)
            {
                DrawObj.Remove(tag);
            }
        }

        /// <summary>
        /// 更新全部颜色
        /// </summary>
        /// <param name="clr"></param>
        public void UpdateAllDotsClrAndSize(int clr = -1, double size = 0)
        {
            if (DrawObj != null)
            {
                // The defaults, clr -1 and size 0, are passed straight to DrawObj.Update, with
                // size truncated to int.
                DrawObj.Update((int)size, clr);
            }
        }

        public string UpdateLabelTagClrAndSize(object tag, Dot3D scale, int clr = -1, double size = 8)
        {
            if (DrawObj != null)
            {
                // Returns the string that DrawObj.Update produces for this tag, or null once the
                // manager has been released.
                return DrawObj.Update(tag, scale, (int)size, clr);
            }
            return null;
        }

        /// <summary>
        /// 更新三维控件的scale比例尺系数
        /// </summary>
        /// <param name="scale"></param>
        public void UpdateScale(Dot3D scale)
        {
            // A null scale is ignored, so the drawer keeps its previous scale factor.
            if ((DrawObj == null) || (scale == null))
            {
                return;
            }
            DrawObj.Update(scale);
            
        }
    }
}
