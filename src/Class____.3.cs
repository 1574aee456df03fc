using System.Windows.Forms;

namespace 类
{
    /// <summary>
    /// A small progress window, shown when it is created. Set 最大值, call 下一步() once per item,
    /// then 关闭().
    /// </summary>
    public class Class_进度条
    {
        private readonly Form m_窗体;
        private readonly ProgressBar m_进度条;

        public Class_进度条()
        {
            m_进度条 = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Step = 1 };
            m_窗体 = new Form
            {
                Text = "进度",
                Width = 400,
                Height = 80,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                TopMost = true
            };
            m_窗体.Controls.Add(m_进度条);
            m_窗体.Show();
        }

        public int 最大值
        {
            set { m_进度条.Maximum = value; }
        }

        public void 下一步()
        {
            m_进度条.PerformStep();
            m_进度条.Refresh();
        }

        public void 关闭()
        {
            m_窗体.Close();
        }
    }
}
