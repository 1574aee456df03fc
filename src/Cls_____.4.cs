using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace 我的记事本
{
    /// <summary>
    /// Asks the user where to break a line that is too long: shows 需分行字符串 cut into pieces of at
    /// most 一行字数上限 characters in an editable box. 确定 gives the box's non-empty lines, 跳过 gives
    /// the line whole and sets 是跳过, and any other close gives null.
    /// </summary>
    class Cls_分行窗体
    {
        public int 一行字数上限 { get; set; }
        public string 需分行字符串 { get; set; }
        public string[] 文本s { get; private set; }
        public bool 是跳过 { get; private set; }

        public void HS_分行窗体()
        {
            文本s = null;
            是跳过 = false;
            List<string> 切分 = new List<string>();
            for (int i = 0; i < 需分行字符串.Length; i += 一行字数上限)
                切分.Add(需分行字符串.Substring(i, System.Math.Min(一行字数上限, 需分行字符串.Length - i)));

            using (Form 窗体 = new Form())
            {
                TextBox 文本框 = new TextBox
                {
                    Multiline = true,
                    AcceptsReturn = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Dock = DockStyle.Fill,
                    Text = string.Join("\r\n", 切分)
                };
                FlowLayoutPanel 按钮区 = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                按钮区.Controls.Add(new Button { Text = "跳过", DialogResult = DialogResult.Ignore });
                按钮区.Controls.Add(new Button { Text = "确定", DialogResult = DialogResult.OK });
                窗体.Controls.Add(文本框);
                窗体.Controls.Add(按钮区);
                窗体.Text = "分行（每行不超过" + 一行字数上限 + "字）";
                窗体.StartPosition = FormStartPosition.CenterScreen;
                窗体.MinimizeBox = 窗体.MaximizeBox = false;

                switch (窗体.ShowDialog())
                {
                    case DialogResult.OK:
                        文本s = 文本框.Lines.Where(行 => 行 != "").ToArray();
                        break;
                    case DialogResult.Ignore:
                        是跳过 = true;
                        文本s = new string[] { 需分行字符串 };
                        break;
                }
            }
        }
    }
}
