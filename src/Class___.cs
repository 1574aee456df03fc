using System.Threading;
using System.Windows.Threading;

namespace 我的记事本
{
    /// <summary>
    /// Runs on its own thread: every 间隔 milliseconds, Do回调方法 has the control's Dispatcher run
    /// the callback, until the thread is aborted.
    /// </summary>
    class Class新线程
    {
        private readonly int m_间隔;
        private readonly DispatcherObject m_控件;
        private readonly Dg时间显示回调 m_回调;

        public Class新线程(int 间隔, DispatcherObject 控件, Dg时间显示回调 回调)
        {
            m_间隔 = 间隔;
            m_控件 = 控件;
            m_回调 = 回调;
        }

        public void Do回调方法()
        {
            while (true)
            {
                m_控件.Dispatcher.Invoke(m_回调);
                Thread.Sleep(m_间隔);
            }
        }
    }
}
