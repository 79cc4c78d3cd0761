/*
 * Edits a bound ParticleElement's position and uniform scale through spin editors. Assigning
 * ParticleElement copies the particle's values into the editors. Later edits write back to the
 * particle and raise ParticleChangedEvent. The isInit flag, set while loading, stops the change
 * handlers from writing back or raising the event during that load.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using RalteTec.G3DAnalysis;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;
using DevExpress.XtraEditors.Repository;
using RalteTec.PlugUtility;


namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 粒子系统控件，可绑定粒子，对粒子属性进行修改
    /// </summary>
    public partial class ParticleSystemCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        private ParticleElement particle;
        /// <summary>
        /// True only inside InitInfo. Both change handlers and TriggerEvent check it.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// 粒子属性改变事件
        /// </summary>
        public event ParticleChangedEventHandler ParticleChangedEvent;  //粒子属性改变事件

        /// <summary>
        /// 粒子系统控件的构造函数
        /// </summary>
        public ParticleSystemCtrl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置或获取粒子
        /// </summary>
        public ParticleElement ParticleElement
        {
            get{return particle;}
            set
            {
                this.particle=value;
                // Assigning null skips loading, so the editors keep showing the previous
                // particle's values.
                InitInfo();
            }
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        private void InitInfo()
        {
            if (particle != null)
            {
                // Setting EditValue below can fire the change handlers. The flag makes them skip
                // the write-back and the event.
                isInit = true;
                //修改粒子位置大小信息
                spinEdit_PosX.EditValue = particle.Position.X;
                spinEdit_PosY.EditValue = particle.Position.Y;
                spinEdit_PosZ.EditValue = particle.Position.Z;
                spinEdit_ScaleX.EditValue = particle.Scale.X;
                isInit = false;
            }
        }
        /// <summary>
        /// 触发改变事件
        /// </summary>
        private void TriggerEvent()
        {
            if (!isInit)
            {
                //触发改变事件
                if (ParticleChangedEvent != null)
                {
                    ParticleChangedEvent();
                }
            }
        }
        /// <summary>
        /// 在该系统的X坐标改变时，修改属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_PosX_EditValueChanged(object sender, EventArgs e)
        {
            //修改粒子的位置信息
            if (!isInit)
            {
                // The Y and Z editors are wired to this same handler. Any axis change therefore
                // rebuilds the whole position from all three editors.
                particle.Position = new Dot3D(Convert.ToDouble(spinEdit_PosX.EditValue), Convert.ToDouble(spinEdit_PosY.EditValue), Convert.ToDouble(spinEdit_PosZ.EditValue));
            }
            TriggerEvent();
        }
        /// <summary>
        /// 在该系统的大小改变时，修改属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit_ScaleX_EditValueChanged(object sender, EventArgs e)
        {
            //修改粒子的大小
            if (!isInit)
            {
                double value = Convert.ToDouble(spinEdit_ScaleX.EditValue);
                // One value scales all three axes, so 2 gives (2, 2, 2). InitInfo shows only
                // Scale.X, so differing Y and Z scales are replaced on the first edit.
                particle.Scale = new Dot3D(value, value, value);
            }
            TriggerEvent();
        }
    }
}
