using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace 我的记事本
{
    /// <summary>
    /// Converts between the form's three text blocks (subtitle, secondary subtitle, timecode) and a
    /// list of timed subtitle rows, in either direction depending on the constructor used.
    /// </summary>
    class Class窗体参数转变量集合
    {
        /// <summary>
        /// 字幕时码(字幕,副字幕,时码)
        /// </summary>
        public Class窗体的字幕时码 字幕时码
        {
            get;
            set;
        }
        public string 带目录文件名
        {
            get;
            set;
        }
        public List<JG_带时间字幕结构> 字幕行集合
        {
            get;
            set;
        }
        /// <summary>
        /// 从窗体的字幕参数转换为变量集合，要进行进度条的处理
        /// </summary>
        /// <param name="字幕时码"></param>
        /// <param name="带目录文件名"></param>
        public Class窗体参数转变量集合(Class窗体的字幕时码 字幕时码, string 带目录文件名)
        {
            this.字幕时码 = 字幕时码;
            this.带目录文件名 = 带目录文件名;
            // This constructor converts immediately. 字幕时码 must be non-null and its 时码行 must have
            // at least as many rows as 字幕行.
            this.字幕行集合 = 转换为集合();
        }
        /// <summary>
        /// 从变量集合转换为窗体的字幕参数，用于导入SRT字幕,不用进度条处理集合文本
        /// </summary>
        /// <param name="字幕行集合"></param>
        public Class窗体参数转变量集合(List<JG_带时间字幕结构> 字幕行集合)
        {
            this.字幕行集合 = 字幕行集合;
            // This constructor converts the other way, filling 字幕时码 from the list. 带目录文件名 stays
            // unset.
            this.字幕时码 = 转换为窗体参数();
        }
        private List<JG_带时间字幕结构> 转换为集合()
        {
            List<JG_带时间字幕结构> 集合 = new List<JG_带时间字幕结构>();
            // The row count comes from the subtitle lines. Timecode rows beyond it are ignored,
            // and secondary rows are optional.
            int Ct其总行数 = this.字幕时码.字幕行.Length;

            类.Class_进度条 进度条 = new 类.Class_进度条(); ;
            进度条.最大值 = Ct其总行数;

            for (int 取行号 = 0; 取行号 < Ct其总行数; 取行号++)//取出每行的文本内容
            {
                // Splitting on space, '-' and '>' breaks "00:00:01,000 --> 00:00:02,500" into the
                // two times plus empty pieces. Only the first and last pieces are used, so the
                // empties do not matter.
                string[] 取当前行时码 = this.字幕时码.时码行[取行号].Split(new char[] { ' ', '-', '>' });
                string 取总字幕文本 = this.字幕时码.字幕行[取行号];
                if (this.字幕时码.副字幕行 != null)
                {
                    // A secondary line is joined under the main one with CRLF only when that row
                    // exists and is not empty. Rows past the end of 副字幕行 keep the main text alone.
                    if (this.字幕时码.副字幕行.Length > 取行号 && !string.IsNullOrEmpty(this.字幕时码.副字幕行[取行号])) 取总字幕文本 = 取总字幕文本 + "\r\n" + this.字幕时码.副字幕行[取行号];
                }
                JG_带时间字幕结构 jg = new JG_带时间字幕结构
                {
                    序列号 = 取行号 + 1,
                    启始时间 = Class_时码转换.DoSrt文本转数值(取当前行时码[0]),
                    结束时间 = Class_时码转换.DoSrt文本转数值(取当前行时码[取当前行时码.Length - 1]),
                    文件名 = 带目录文件名 + "-" + (取行号 + 1).ToString("D5") + ".etl",
                    文字 = 取总字幕文本
                };

                集合.Add(jg);
                进度条.下一步();
            }
            进度条.关闭();

            return 集合;
        }

        /// <summary>
        /// Rebuilds the three form texts with CRLF line ends. Only the first two lines of each
        /// entry's text are used.
        /// </summary>
        private Class窗体的字幕时码 转换为窗体参数()
        {
            StringBuilder 字幕文本 = new StringBuilder();
            StringBuilder 副字幕文本 = new StringBuilder();
            StringBuilder 时码文本 = new StringBuilder();

            foreach (JG_带时间字幕结构 c in this.字幕行集合)
            {
               List<string> 转换行 = Class_常用子程序.Do文本转换行(c.文字);

               // 副字幕 gets a line for every entry, empty where it has no second line, so its rows
               // match 字幕 rows one-to-one.
               if (转换行.Count > 1)
               {
                   副字幕文本.Append(转换行[1]);
               }
               副字幕文本.Append("\r\n");
               // Do文本转换行 must return at least one line, or indexing [0] throws.
               字幕文本.Append(转换行[0]);
               字幕文本.Append("\r\n");
               时码文本.Append(c.ToString());
               时码文本.Append("\r\n");
   
            }
            Class窗体的字幕时码 gg = new Class窗体的字幕时码();
            gg.字幕 = 字幕文本.ToString();
            gg.副字幕 = 副字幕文本.ToString();
            gg.时码 = 时码文本.ToString();

            return gg;

        }
    }
}
