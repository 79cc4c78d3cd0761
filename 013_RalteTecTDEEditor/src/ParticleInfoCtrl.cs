/*
 * Edits one particle effect's settings: size, quota, emitter kind, billboard facing with its
 * direction and up vectors, texture image, rotation and blend. Assigning ParticleEffect fetches a
 * ParticleInfo from the effect and loads it into the editors while isInit is raised, so the change
 * handlers fired by that loading write nothing back. After loading, each handler copies its
 * editor's value into info, and TriggerEvent pushes the whole info back through SetParticleInfo
 * and raises ParticleChangedEvent. Emitter type changes skip info and instead rebuild the effect's
 * emitters directly.
 */
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace RalteTec.TDEEditor
{
    public partial class ParticleInfoCtrl : XtraUserControl
    {
        /// <summary>
        /// Raised with no arguments after an edit has been applied to the effect, so listeners can
        /// refresh.
        /// </summary>
        public event ParticleChangedEventHandler ParticleChangedEvent;

        public ParticleInfoCtrl()
        {
            InitializeComponent();
        }

        #region XtraUserControl消息

        /// <summary>
        /// 获取粒子效果
        /// </summary>
        /// <value>The particle effect.</value>
        public ParticleEffect ParticleEffect
        {
            get
            {
                return effect;
            }
            // A null effect sets info to null, and InitInfo then returns without touching the
            // editors, so they keep the values they last showed.
            set
            {
                effect = value;
                if (null != effect)
                {
                    info = effect.GetParticleInfo();
                }
                else
                {
                    info = null;
                }
                InitInfo();
            }
        }

        /// <summary>
        /// Setting EditValue or SelectedIndex fires the handlers below, so isInit is held true for
        /// the whole load; they then neither write into info nor call TriggerEvent. When info is
        /// non-null, effect is non-null too, because the setter obtains info from it.
        /// </summary>
        void InitInfo()
        {
            if (null != info)
            {
                isInit = true;

                spinEdit_Height.EditValue = info.Height;
                spinEdit_Width.EditValue = info.Width;
                spinEdit_Quota.EditValue = info.Quota;

                // Only the emitter at index 0 is read: box maps to item 0, point to item 1, and
                // any other type or no emitter clears the selection with -1.
                EmitterType type = EmitterType.UnknownEmitterType;
                Emitter emitter = effect.GetEmitter(0);
                if (null != emitter)
                {
                    type = emitter.Type;
                }

                if (type == EmitterType.BoxEmitterType)
                    comboBoxEdit_EmitterType.SelectedIndex = 0;
                else if (type == EmitterType.PointEmitterType)
                    comboBoxEdit_EmitterType.SelectedIndex = 1;
                else
                    comboBoxEdit_EmitterType.SelectedIndex = -1;

                RenderFaceType faceType = info.FaceType;
                // The numeric value of RenderFaceType is used directly as the item index of the
                // five-item list.
                this.comboBoxEdit_BillboardType.SelectedIndex = (int)faceType;

                // Items 1 and 3 enable the direction editors, and only item 3 enables the up
                // editors; for example item 3 enables both, item 1 only direction, item 0 neither.
                // Editors left read-only are not reloaded and keep their earlier values.
                bool isEnable = (comboBoxEdit_BillboardType.SelectedIndex == 1 || comboBoxEdit_BillboardType.SelectedIndex == 3);
                spinEdit_VecX.Properties.ReadOnly = !isEnable;
                spinEdit_VecY.Properties.ReadOnly = !isEnable;
                spinEdit_VecZ.Properties.ReadOnly = !isEnable;
                bool isEnable2 = (comboBoxEdit_BillboardType.SelectedIndex == 3);
                spinEdit_UpVecX.Properties.ReadOnly = !isEnable2;
                spinEdit_UpVecY.Properties.ReadOnly = !isEnable2;
                spinEdit_UpVecZ.Properties.ReadOnly = !isEnable2;
                if (isEnable)
                {
                    this.spinEdit_VecX.EditValue = info.CommDirection.X;
                    this.spinEdit_VecY.EditValue = info.CommDirection.Y;
                    this.spinEdit_VecZ.EditValue = info.CommDirection.Z;
                }
                if (isEnable2)
                {
                    this.spinEdit_UpVecX.EditValue = info.CommUpDirection.X;
                    this.spinEdit_UpVecY.EditValue = info.CommUpDirection.Y;
                    this.spinEdit_UpVecZ.EditValue = info.CommUpDirection.Z;
                }

                this.buttonEdit_TexPath.Text = info.TextureImage;
                this.spinEdit_TextureRotate.EditValue = info.TextureRotate;
                this.comboBoxEdit_TexBlendType.SelectedIndex = (int)info.TexBlendType;

                // Cleared only at the end, so every assignment above counts as loading.
                isInit = false;
            }
        }


        #endregion

        #region 事件控制

        /// <summary>
        /// Does nothing during loading; otherwise sends the complete info, not just the changed
        /// field, so every field of info must already hold current values.
        /// </summary>
        void TriggerEvent()
        {
            if (!isInit)
            {
                effect.SetParticleInfo(info);

                if (null != ParticleChangedEvent)
                    ParticleChangedEvent();
            }
        }

        /// <summary>
        /// Like the other value handlers, it still calls TriggerEvent after the isInit check;
        /// TriggerEvent repeats that check, so loading never reaches the effect.
        /// </summary>
        void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                info.Height = Convert.ToSingle(spinEdit_Height.EditValue);
            }
            TriggerEvent();
        }

        void spinEdit_Width_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                info.Width = Convert.ToSingle(spinEdit_Width.EditValue);
            }
            TriggerEvent();
        }

        void spinEdit_Quota_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // The decimal editor value is converted to an unsigned integer for the quota.
                info.Quota = Convert.ToUInt32(spinEdit_Quota.EditValue);
            }
            TriggerEvent();
        }

        /// <summary>
        /// A cleared selection (index -1) stores nothing, yet TriggerEvent still resends the
        /// unchanged info.
        /// </summary>
        void comboBoxEdit_BillboardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit editor = sender as ComboBoxEdit;

            if (!isInit)
            {
                if (editor.SelectedIndex >= 0)
                {
                    info.FaceType = (RenderFaceType)editor.SelectedIndex;

                    bool isEnable = (editor.SelectedIndex == 1 || editor.SelectedIndex == 3);
                    spinEdit_VecX.Properties.ReadOnly = !isEnable;
                    spinEdit_VecY.Properties.ReadOnly = !isEnable;
                    spinEdit_VecZ.Properties.ReadOnly = !isEnable;
                    bool isEnable2 = (editor.SelectedIndex == 3);
                    spinEdit_UpVecX.Properties.ReadOnly = !isEnable2;
                    spinEdit_UpVecY.Properties.ReadOnly = !isEnable2;
                    spinEdit_UpVecZ.Properties.ReadOnly = !isEnable2;
                    // Raised around the vector reloads so the six vector handlers don't each
                    // rebuild a vector and resend info; a single TriggerEvent follows at the end
                    // instead.
                    isInit = true;
                    if (isEnable)
                    {
                        this.spinEdit_VecX.EditValue = info.CommDirection.X;
                        this.spinEdit_VecY.EditValue = info.CommDirection.Y;
                        this.spinEdit_VecZ.EditValue = info.CommDirection.Z;
                    }
                    if (isEnable2)
                    {
                        this.spinEdit_UpVecX.EditValue = info.CommUpDirection.X;
                        this.spinEdit_UpVecY.EditValue = info.CommUpDirection.Y;
                        this.spinEdit_UpVecZ.EditValue = info.CommUpDirection.Z;
                    }
                    isInit = false;
                }
            }
            TriggerEvent();
        }

        void spinEdit_VecX_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                // The Y and Z editors share this handler, so the whole vector is rebuilt from all
                // three editors on any single change. It is stored only while index 1 or 3 is selected.
                Dot3D vec = new Dot3D(Convert.ToDouble(spinEdit_VecX.EditValue), Convert.ToDouble(spinEdit_VecY.EditValue), Convert.ToDouble(spinEdit_VecZ.EditValue));
                if (this.comboBoxEdit_BillboardType.SelectedIndex == 1 || this.comboBoxEdit_BillboardType.SelectedIndex == 3)
                {
                    this.info.CommDirection = vec;
                }
            }
            TriggerEvent();
        }

        /// <summary>
        /// Also wired to the UpVecY and UpVecZ editors, so the up vector is rebuilt from all three;
        /// it is stored only while item 3 is selected.
        /// </summary>
        void spinEdit_UpVecX_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                Dot3D vec = new Dot3D(Convert.ToDouble(spinEdit_UpVecX.EditValue), Convert.ToDouble(spinEdit_UpVecY.EditValue), Convert.ToDouble(spinEdit_UpVecZ.EditValue));
                if (this.comboBoxEdit_BillboardType.SelectedIndex == 3)
                {
                    this.info.CommUpDirection = vec;
                }
            }
            TriggerEvent();
        }

        /// <summary>
        /// Not gated by isInit, since only a button press reaches it. The picker is rooted at the
        /// media\materials\textures\particle folder under the entry assembly's directory. Cancel
        /// leaves the text and info unchanged, and the form is disposed in both cases.
        /// </summary>
        void buttonEdit_TexPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string workDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            PictureSelectForm form = new PictureSelectForm(workDir + "\\media\\materials\\textures\\particle");

            form.TextureName = this.buttonEdit_TexPath.Text;
            if (DialogResult.OK == form.ShowDialog())
            {
                this.buttonEdit_TexPath.Text = form.TextureName;
                info.TextureImage = this.buttonEdit_TexPath.Text;
                TriggerEvent();
            }
            form.Dispose();
        }

        /// <summary>
        /// The designer limits this editor to at most 360, stepping by 10.
        /// </summary>
        void spinEdit_TextureRotate_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit)
            {
                this.info.TextureRotate = Convert.ToSingle(spinEdit_TextureRotate.EditValue);
            }

            TriggerEvent();
        }

        void comboBoxEdit_TexBlendType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit editor = sender as ComboBoxEdit;
            if (!isInit)
            {
                if (editor.SelectedIndex >= 0)
                {
                    // The item index is cast straight to SceneBlendType, across four items.
                    this.info.TexBlendType = (SceneBlendType)editor.SelectedIndex;
                }
            }

            TriggerEvent();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxEdit_EmitterType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void comboBoxEdit_EmitterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works on the effect's emitters rather than info, so TriggerEvent is not used and
            // SetParticleInfo is not called here.
            if (!isInit)
            {
                if (null != effect)
                {
                    EmitterType type = EmitterType.UnknownEmitterType;
                    if (comboBoxEdit_EmitterType.SelectedIndex == 0)
                        type = EmitterType.BoxEmitterType;
                    else if (comboBoxEdit_EmitterType.SelectedIndex == 1)
                        type = EmitterType.PointEmitterType;

                    if (type != EmitterType.UnknownEmitterType)
                    {
                        // Every setting of the first emitter is read before RemoveAllEmitter so it
                        // can be reapplied to the replacement; Offset and Direction are taken
                        // through Clone.
                        Emitter em = effect.GetEmitter(0);
                        if (null != em)
                        {
                            Dot3D offset = em.Offset.Clone();
                            Dot3D direction = em.Direction.Clone();

                            float rate = em.EmissionRate;
                            float angle = em.Angle;

                            Color start = em.GetStartColour();
                            Color end = em.GetEndColour();

                            float mindur = em.MinDuration;
                            float maxdur = em.MaxDuration;
                            float mindelay = em.MinRepeatDelay;
                            float maxdelay = em.MaxRepeatDelay;
                            float minv = em.MinVelocity;
                            float maxv = em.MaxVelocity;
                            float minlive = em.MinLiveTime;
                            float maxlive = em.MaxLiveTime;

                            // All emitters are removed, not just the first, and one emitter of the
                            // chosen type replaces them. A new box emitter always gets box size
                            // 60, 60, 0, whatever size the previous emitter had.
                            this.effect.RemoveAllEmitter();
                            Emitter em2 = this.effect.AddParticleEmitter(type);
                            em2.Offset = offset;
                            em2.Direction = direction;
                            if (em2 is BoxEmitter)
                                (em2 as BoxEmitter).SetBoxInfo(60.0f, 60.0f, 0.0f);
                            em2.EmissionRate = rate;
                            em2.Angle = angle;
                            em2.SetColourRange(start, end);
                            em2.SetDurationRange(mindur, maxdur);
                            em2.SetRepeatDelayRange(mindelay, maxdelay);
                            em2.SetVelocityRange(minv, maxv);
                            em2.SetTimeLiveRange(minlive, maxlive);
                        }
                        else
                            this.effect.AddParticleEmitter(type);
                    }


                    // Raised even when the selection was -1 and nothing changed, because it sits
                    // outside the type check.
                    if (null != ParticleChangedEvent)
                        ParticleChangedEvent();
                }
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// The effect being edited; it may be null after a null assignment.
        /// </summary>
        ParticleEffect effect;

        /// <summary>
        /// Obtained from the effect via GetParticleInfo, changed in place by the handlers, and sent
        /// back whole by TriggerEvent.
        /// </summary>
        ParticleInfo info;

        /// <summary>
        /// True while editors are being filled by code rather than by the user; every handler
        /// checks it before writing into info.
        /// </summary>
        bool isInit;

        #endregion
    }
}
