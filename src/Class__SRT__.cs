using System.Collections.Generic;

namespace 我的记事本
{
    /// <summary>
    /// Builds SRT text once, in the constructor. Blocks are numbered from 1, and each block ends
    /// with a blank line.
    /// </summary>
    class Class返回SRT格式
    {
        private string m_带字幕格式的文本;
        public string 带字幕格式的文本
        {
            get { return m_带字幕格式的文本; }
            set { m_带字幕格式的文本 = value; }
        }
        public Class返回SRT格式(Class窗体的字幕时码 带时码的字幕)
        {
            m_带字幕格式的文本 = Do返回SRT格式(带时码的字幕);
        }
        public Class返回SRT格式(List<JG_带时间字幕结构> 字幕集合)
        {
            m_带字幕格式的文本 = Do返回SRT格式(字幕集合);
        }
        public Class返回SRT格式(JG_生成字幕参数 参数)        //参数为合适的字幕行数组
        {
            m_带字幕格式的文本 = Do返回SRT格式(参数);
        }

        private string Do返回SRT格式(List<JG_带时间字幕结构> 参数)        //此重载已经完成合适机械字幕行的切分，用众多子程序之形式
        {
            int Num当前次数 = 0;
            string text = "";
            foreach (JG_带时间字幕结构 each字幕 in 参数)
            {
                // The number comes from this counter, not from the struct's 序列号, so output is
                // always numbered 1, 2, 3 in list order.
                text += (Num当前次数 + 1).ToString() + "\r\n";
                text += each字幕.ToSrtString() + "\r\n";
                text += each字幕.文字 + "\r\n\r\n";
                Num当前次数++;
            }
            return text;
        }

        /// <summary>
        /// 从机械字幕生成分行字幕的子程序
        /// </summary>
        /// <param name="参数"></param>
        /// <returns></returns>
        private string Do返回SRT格式(JG_生成字幕参数 参数)        //用结构作为输入，输出为字符串
        {
            #region 从机械字幕生成分行字幕的子程序
            // 数量 is the length of 分行内容. 副分行内容 may be shorter: rows past its end keep the main
            // text alone.
            int Num总次数 = 参数.数量;
            string text = "";
            for (int Num当前次数 = 0; Num当前次数 < Num总次数; Num当前次数++)
            {
                text = text + (Num当前次数 + 1).ToString() + "\r\n";
                // This overload of Srt时码显示 already ends with CRLF.
                text = text + Class_时码转换.Srt时码显示(Num当前次数, 参数.字幕长度, 参数.起始时间);
                text = text + 参数.分行内容[Num当前次数] + "\r\n";
                // Null or empty secondary lines are skipped, so a block never contains a blank
                // text line before its separator.
                if (参数.副分行内容 != null && Num当前次数 < 参数.副分行内容.Length)
                    if (!string.IsNullOrEmpty(参数.副分行内容[Num当前次数]))
                        text = text + 参数.副分行内容[Num当前次数] + "\r\n";
                text += "\r\n";
            }
            return text;

            #endregion
        }
        private string Do返回SRT格式(Class窗体的字幕时码 带时码的字幕)
        {
            string text = "";
            for (int i = 0; i < 带时码的字幕.字幕行.Length; i++)
            {
                text = text + (i + 1).ToString() + "\r\n";
                // 时码行 is written as it stands, so it must already be in SRT "start --> end" form.
                text = text + 带时码的字幕.时码行[i] + "\r\n";
                text = text + 带时码的字幕.字幕行[i] + "\r\n";

                if (带时码的字幕.副字幕行 != null && i < 带时码的字幕.副字幕行.Length)
                    if (!string.IsNullOrEmpty(带时码的字幕.副字幕行[i]))
                    {
                        text = text + 带时码的字幕.副字幕行[i] + "\r\n";
                    }
                text += "\r\n";
            }
            return text;
        }

    }
}
