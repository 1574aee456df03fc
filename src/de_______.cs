namespace 我的记事本
{
    /// <summary>
    /// Hands the template edited in TemplatePreview back to its caller.
    /// </summary>
    public delegate void de_返回字幕属性(JG_字幕结构 value);
}
