/*
 * Edits a ParticleElement: its position, a uniform scale and, for non-default templates, the first
 * emitter's Z offset, emission rate and angle. Setting the ParticleElement property calls
 * InitInfo, which copies the particle's values into the spin edits while isInit is true, so the
 * EditValueChanged handlers ignore those writes. After loading, each handler writes its edited
 * value straight back to the particle or emitter and then raises ParticleChangedEvent through
 * TriggerEvent.
 */
using System;
using RalteTec.GeoMap;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    ///     DefaultParticleInfoCtrl
    /// </summary>
    public partial class DefaultParticleInfoCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        private ParticleElement particle;
        /// <summary>
        /// First emitter of the particle's first effect, as captured by InitInfo; stays null when
        /// either is missing, which turns the three emitter handlers into no-ops.
        /// </summary>
        private Emitter emitter;
        /// <summary>
        /// True only while InitInfo fills the spin edits, so their change handlers neither write
        /// values back nor raise the event.
        /// </summary>
        private bool isInit = false;

        public DefaultParticleInfoCtrl()
        {
            InitializeComponent();
            // The particle field is still null here, so this call changes nothing.
            InitInfo();
        }

        /// <summary>
        ///     获取或设置参数发生改变时的委托
        /// </summary>
        public event ParticleChangedEventHandler ParticleChangedEvent;
        /// <summary>
        ///     获取或设置ParticleElement对象
        /// </summary>
        public ParticleElement ParticleElement
        {
            get => particle;
            set
            {
                particle = value;
                // Cleared before reloading so the emitter of a previously shown particle is not
                // edited if the new one has no first effect or emitter.
                emitter = null;
                InitInfo();
            }
        }

        private void InitInfo()
        {
            if (particle != null)
            {
                isInit = true;
                spinEdit_PosX.EditValue = particle.Position.X;
                spinEdit_PosY.EditValue = particle.Position.Y;
                spinEdit_PosZ.EditValue = particle.Position.Z;
                spinEdit_ScaleX.EditValue = particle.Scale.X;

                var templateType = (DefParticleType)particle.GetProperty("TemplateType");

                //默认粒子
                groupControl_Emitter.Visible = templateType != DefParticleType.DefaultTemplate;
                // Read-only flags are set only for the listed emitter templates; DefaultTemplate
                // and any other value leave them as the previously loaded particle left them.
                switch (templateType)
                {
                    case DefParticleType.DefaultTemplate:
                        break;
                    case DefParticleType.ExploseTemplate:
                        spinEdit_EmitterPosZ.Properties.ReadOnly = false;
                        spinEdit_EmissionRate.Properties.ReadOnly = false;
                        spinEdit_MaxAngle.Properties.ReadOnly = true;
                        break;
                    case DefParticleType.FireTemplate:
                        spinEdit_EmitterPosZ.Properties.ReadOnly = true;
                        spinEdit_EmissionRate.Properties.ReadOnly = false;
                        spinEdit_MaxAngle.Properties.ReadOnly = false;
                        break;
                    case DefParticleType.SmokeTemplate:
                        spinEdit_EmitterPosZ.Properties.ReadOnly = false;
                        spinEdit_EmissionRate.Properties.ReadOnly = false;
                        spinEdit_MaxAngle.Properties.ReadOnly = true;
                        break;
                    case DefParticleType.SnowTemplate:
                        spinEdit_EmitterPosZ.Properties.ReadOnly = false;
                        spinEdit_EmissionRate.Properties.ReadOnly = false;
                        spinEdit_MaxAngle.Properties.ReadOnly = true;
                        break;
                }

                var pe = particle.GetParticleEffect(0);
                if (pe != null)
                {
                    // Only the first effect's first emitter is edited. If either is missing, the
                    // emitter field stays null and no emitter is edited.
                    emitter = pe.GetEmitter(0);
                    if (emitter != null)
                    {
                        spinEdit_EmitterPosZ.EditValue = emitter.Offset.Z;
                        spinEdit_EmissionRate.EditValue = emitter.EmissionRate;
                        spinEdit_MaxAngle.EditValue = emitter.Angle;
                    }
                }
                // The handlers fire synchronously while the values are assigned above, so
                // resetting the flag only here keeps every one of those writes from being echoed.
                isInit = false;
            }
        }

        private void TriggerEvent()
        {
            if (isInit == false && ParticleChangedEvent != null)
                ParticleChangedEvent();
        }

        /// <summary>
        /// Also wired to PosY and PosZ, so the full position is rebuilt from all three boxes
        /// whichever axis changed.
        /// </summary>
        private void spinEdit_PosX_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit == false && particle != null)
            {
                particle.Position = new RalteTec.GeoObjects.Geometry.Dot3D(Convert.ToDouble(spinEdit_PosX.EditValue), Convert.ToDouble(spinEdit_PosY.EditValue), Convert.ToDouble(spinEdit_PosZ.EditValue));

                TriggerEvent();
            }
        }

        private void spinEdit_ScaleX_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit == false && particle != null)
            {
                // One value drives all three axes, e.g. 2 gives a scale of (2, 2, 2); only Scale.X
                // is shown when loading.
                var size = Convert.ToDouble(spinEdit_ScaleX.EditValue);
                particle.Scale = new RalteTec.GeoObjects.Geometry.Dot3D(size, size, size);

                TriggerEvent();
            }
        }

        private void spinEdit_EmitterPosZ_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit == false && emitter != null)
            {
                var oldZ = emitter.Offset.Z;

                var newEmitterPos = new RalteTec.GeoObjects.Geometry.Dot3D(emitter.Offset.X, emitter.Offset.Y, Convert.ToDouble(spinEdit_EmitterPosZ.EditValue));
                // Live times are scaled in step with the Z offset, e.g. old Z 10 and new Z 20 give
                // a factor of 2, so a live range of 1 to 3 becomes 2 to 6.
                var scale = newEmitterPos.Z / oldZ;

                emitter.Offset = newEmitterPos;
                // With an old Z of 0 the ratio is infinite or NaN, so the live range is left as is
                // while the offset is still updated.
                if (oldZ != 0)
                    emitter.SetTimeLiveRange(emitter.MinLiveTime * (float)scale, emitter.MaxLiveTime * (float)scale);

                TriggerEvent();
            }
        }

        private void spinEdit_Emission_Rate_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit == false && emitter != null)
            {
                emitter.EmissionRate = Convert.ToSingle(spinEdit_EmissionRate.EditValue);

                TriggerEvent();
            }
        }

        private void spinEdit_MaxAngle_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit == false && emitter != null)
            {
                // The designer caps this spin edit at 180.
                emitter.Angle = Convert.ToSingle(spinEdit_MaxAngle.EditValue);

                TriggerEvent();
            }
        }
    }
}
