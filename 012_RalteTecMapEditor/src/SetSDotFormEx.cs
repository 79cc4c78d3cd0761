namespace RalteTec.MapEditor
{
    /// <summary>
    /// 规定控制点窗口的唯一实例：工具激活时打开（已打开则沿用并刷新），工具失效或取消时关闭
    /// </summary>
    public static class SetSDotFormEx
    {
        private static SetSDotForm form;

        public static void CloseForm()
        {
            if (form != null && !form.IsDisposed)
                form.Close();
            form = null;
        }

        public static SetSDotForm ShowForm(RalteTec.GISControl.MapControl mapCtrl, SymbolEditForm source)
        {
            if (form == null || form.IsDisposed || form.Source != source)
            {
                CloseForm();
                form = new SetSDotForm();
                form.Show(source);
            }
            form.Attach(mapCtrl, source);
            form.Activate();
            return form;
        }
    }
}
