namespace 我的记事本
{
    /// <summary>
    /// The status-bar refresh that Class新线程 runs on the window's thread.
    /// </summary>
    public delegate void Dg时间显示回调();
}
