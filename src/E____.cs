namespace 我的记事本
{
    /// <summary>
    /// 视频分辨率。The order follows the items of TemplatePreview's 视频格式 combo box, whose
    /// SelectedIndex is cast to this type.
    /// </summary>
    public enum E_分辨率
    {
        高清,
        标清,
        DCI_2K,
        DCI_4K
    }
}
