using Scene3DAlias = RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    #region 太阳光高度角、方位角变更事件
    /// <summary>
    /// 太阳光高度角、方位角变更委托
    /// </summary>
    public delegate void SunLightInfoChangedHandler();
    #endregion

    #region 雨雪粒子编辑窗口委托及委托参数
    /// <summary>
    /// 粒子位置选择的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ParticlePositionSelectedEventHandler(object sender, ParticlePositionEventArgs e);

    /// <summary>
    /// 粒子参数发生变化的委托
    /// </summary>
    public delegate void ParticleChangedEventHandler();
    #endregion
}
