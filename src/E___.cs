namespace 我的记事本
{
    /// <summary>
    /// 文本对齐方式，用于 Class_常用子程序.HS_文本对齐
    /// </summary>
    public enum E_对齐
    {
        左对齐,
        右对齐,
        居中
    }
}
