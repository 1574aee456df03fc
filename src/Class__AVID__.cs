using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 我的记事本
{
    /// <summary>
    /// Builds the Avid DS text once, in the constructor, and keeps it in 带字幕格式的文本 for the caller to
    /// read.
    /// </summary>
    class Class返回AVID格式
    {
        private string m_带字幕格式的文本;
        public string 带字幕格式的文本
        {
            get { return m_带字幕格式的文本; }
            set { m_带字幕格式的文本 = value; }
        }
        public Class返回AVID格式(JG_生成字幕参数 参数)        //参数为合适的字幕行数组
        {
            m_带字幕格式的文本 = 返回AVID格式(参数);
        }
        public Class返回AVID格式(Class窗体的字幕时码 带时码的字幕)        //此重载已经完成合适机械字幕行的切分，用众多子程序之形式
        {
            m_带字幕格式的文本 = 返回AVID格式(带时码的字幕);
        }
        /// <summary>
        /// 参数为合适的字幕行数组
        /// </summary>
        /// <param name="参数"></param>
        /// <returns></returns>
        private string 返回AVID格式(JG_生成字幕参数 参数)        //输入为准备生成字幕的结构
        {
            #region 从机械字幕生成分行字幕的子程序
            // Line i covers i*字幕长度 to (i+1)*字幕长度 after the start, so consecutive lines sit back to
            // back with no gap.
            int 公用时基 = 0;
            string text = "@ 这个文件是由【示例作者】创建。\r\n@ 有问题请写电子邮件author@mail.example，或访问：http://www.subtitle.example/ \r\n\r\n<begin subtitles>\r\n";
            foreach (string each文字 in 参数.分行内容)
            {
                // DS时码显示 already ends with CRLF, so the subtitle text goes on the next line.
                text = text + Class_时码转换.DS时码显示(公用时基, 参数.字幕长度, 参数.起始时间);
                text += each文字 + "\r\n";
                // Rows past the end of the secondary lines, or with an empty one, keep the main text
                // alone.
                if (参数.副分行内容 != null && 公用时基 < 参数.副分行内容.Length && !string.IsNullOrEmpty(参数.副分行内容[公用时基]))
                    text += 参数.副分行内容[公用时基] + "\r\n";
                text += "\r\n";
                公用时基++;
            }
            text += "<end subtitles>\r\n";
            return text;
            #endregion
        }

        private string 返回AVID格式(Class窗体的字幕时码 带时码的字幕)
        {
            List<JG_带时间字幕结构> a = Do转Avid格式(带时码的字幕);
            string text = "@ 这个文件是由【示例作者】创建。\r\n@ 有问题请写电子邮件author@mail.example，或访问：http://www.subtitle.example/ \r\n\r\n<begin subtitles>\r\n";
            for (int i = 0; i < a.Count; i++)
            {
                // The CRLF here separates the timecode line from the text line.
                text += a[i].ToDsString() + "\r\n";
                text = text + a[i].文字 + "\r\n\r\n";
            }
            text += "<end subtitles>\r\n";
            return text;
        }
        /// <summary>
        /// Turns each display line into a struct numbered from 1. 时码行 must have at least as many
        /// entries as 字幕行.
        /// </summary>
        private List<JG_带时间字幕结构> Do转Avid格式(Class窗体的字幕时码 带时码的字幕)
        {
            List<JG_带时间字幕结构> 新闻列表形式 = new List<JG_带时间字幕结构>();
            for (int i = 0; i < 带时码的字幕.字幕行.Length; i++)
            {
                JG_带时间字幕结构 tmp字幕结构 = new JG_带时间字幕结构() { 序列号 = i + 1, 文字 = 带时码的字幕.字幕行[i] };
                // Secondary lines are optional and may be fewer than the main lines. A line with
                // no partner, or an empty one, keeps only its main text.
                if (带时码的字幕.副字幕行 != null)
                {
                    if (i < 带时码的字幕.副字幕行.Length && !string.IsNullOrEmpty(带时码的字幕.副字幕行[i]))
                        tmp字幕结构.文字 += "\r\n" + 带时码的字幕.副字幕行[i];
                }
                // Splitting "00:00:01,000 --> 00:00:02,500" on space, '-' and '>' leaves empty
                // entries in the middle. So only the first entry (start) and the last entry (end)
                // are used.
                string[] 起始结束值数组 = 带时码的字幕.时码行[i].Split(new char[] { ' ', '-', '>' });
                // Both values are in the unit of DoSrt文本转数值, where one second counts 999.
                tmp字幕结构.启始时间 = Class_时码转换.DoSrt文本转数值(起始结束值数组[0]);        //帧数 1/25秒
                tmp字幕结构.结束时间 = Class_时码转换.DoSrt文本转数值(起始结束值数组[起始结束值数组.Length - 1]);
                新闻列表形式.Add(tmp字幕结构);
            }
            return 新闻列表形式;
        }



    }
}
