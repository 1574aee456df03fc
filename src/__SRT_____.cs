using System;
using System.Collections.Generic;
using System.Windows;

namespace 我的记事本
{
    /// <summary>
    /// Parses SRT text into the form's three text blocks. 字幕时码 stays null if parsing fails or finds
    /// no entries.
    /// </summary>
    public class 导入SRT字幕生成
    {
        /// <summary>
        /// SRT字幕转换为窗体的三个字幕参数输出
        /// </summary>
        public Class窗体的字幕时码 字幕时码
        {
            get;
            set;
        }
        /// <summary>
        /// 构造函数，用于返回字幕时码的参数
        /// </summary>
        /// <param name="字幕">SRT字幕文本</param>
        public 导入SRT字幕生成(string 字幕)
        {
            Do导入SRT字幕到窗体参数(字幕);
        }

        private void Do导入SRT字幕到窗体参数(string 字幕)
        {
            List<JG_带时间字幕结构> 字幕集合 = SRT字幕导入(Class_常用子程序.Do文本转换行(字幕));
            if (字幕集合 != null && 字幕集合.Count > 0)
            {
                Class窗体参数转变量集合 ff = new Class窗体参数转变量集合(字幕集合);
                this.字幕时码 = ff.字幕时码;
            }
        }

        /// <summary>
        /// Returns null after a message box on a malformed timing line, or on a block number that
        /// does not follow the one before. Any line that parses as an integer starts a block,
        /// including a subtitle text line made only of digits.
        /// </summary>
        private List<JG_带时间字幕结构> SRT字幕导入(List<string> 字幕行)
        {
            List<JG_带时间字幕结构> 字幕集合 = new List<JG_带时间字幕结构>();
            JG_带时间字幕结构 往字幕行;
            往字幕行 = new JG_带时间字幕结构();
            int 总行数 = 字幕行.Count;
           
            int 数;
            int 当前行 = 0;

            for (int 行 = 0; 行 < 总行数; 行++)
            {
                if (Int32.TryParse(字幕行[行], out 数))
                {
                    

                    往字幕行.序列号 = 数;

                    if (当前行 != 0)
                    {
                        if (数 - 1 != 当前行)
                        {
                            MessageBox.Show(string.Format ("第{0}行的SRT格式错误。",数),"错误");
                            
                            return null;
                           
                            
                        }
                        else
                        {
                            当前行 = 数;
                        }
                    }
                    else 当前行 = 数;
                    行++;
                    string 时间 = 字幕行[行];
                    int 位置箭头号 = 时间.IndexOf("-->");
                    if (位置箭头号 > 0)
                    {
                        // position - 1 drops the space before "-->", and position + 4 skips the
                        // arrow and the following space. A line starting with "-->" (position 0)
                        // is rejected as malformed.
                        string 字串 = 时间.Substring(0, 位置箭头号 - 1);
                        往字幕行.启始时间 = Class_时码转换.DoSrt文本转数值(字串);
                        字串 = 时间.Substring(位置箭头号 + 4);
                        往字幕行.结束时间 = Class_时码转换.DoSrt文本转数值(字串);
                        // Entries shorter than 35 are lengthened to 35. For example, 100 to 120
                        // becomes 100 to 135.
                        if (往字幕行.结束时间 - 往字幕行.启始时间 < 35)//EDIUS的字幕至少要35帧
                        {
                            往字幕行.结束时间 = 往字幕行.启始时间 + 35;
                        }
                    }
                    else
                    {
                        MessageBox.Show(string.Format("第{0}行的SRT格式错误。", 数), "错误");
                        
                        return null;
                    }
                    行++;
                    // Each block takes the text line after the timing, plus one more line if there
                    // is one and it is non-empty. Any further lines fall through and are skipped by
                    // the outer loop unless they parse as integers.
                    往字幕行.文字 = 字幕行[行];
                    行++;
                    if (行 < 总行数 && string.IsNullOrEmpty(字幕行[行]) == false)
                    {
                        往字幕行.文字 += "\r\n" + 字幕行[行];
                    }
                    字幕集合.Add(往字幕行);
                    往字幕行 = new JG_带时间字幕结构();
                }
            }
            return 字幕集合;
        }
    }
}
