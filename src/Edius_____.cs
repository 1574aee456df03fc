/*
 * Turns the window's subtitle timecodes into one title file per line plus a sequence XML, with
 * optional timing changes. Edius字幕生成 gets the entries from Class窗体参数转变量集合, then for each entry
 * sets the inherited 保存文件名 and 字幕结构 and calls HS_存储为字幕文件. Only after that are gaps filled and ends
 * extended, and the adjusted list feeds 字幕文本, the sequence file and a new 字幕时码集合.
 */
using System.Collections.Generic;
using System.Windows;

namespace 我的记事本
{
    public class CY类_Edius字幕生成 : Class字幕结构变量转化为Xml文件
    {
        private bool m_结尾延长;
        private bool m_填满间隙;

        public string 字幕文本
        {
            get;
            private set;
        }
        public bool 结尾延长
        {
            get { return m_结尾延长; }
            set { m_结尾延长 = value; }
        }
        public bool 填满间隙
        {
            get { return m_填满间隙; }
            set { m_填满间隙 = value; }
        }
        public JG_字幕结构 字幕模板
        {
            get;
            set;
        }
        public string 带目录的总文件名前缀
        {
            get;
            set;
        }
        public Class窗体的字幕时码 字幕时码集合
        {
            get;
            set;
        }
        internal JG_字幕结构 HS_字幕更新文本(string 替换文字)
        {
            JG_字幕结构 jg = this.字幕模板;
            // The width per unit of text length comes from the template before its text is
            // replaced. For example, width 400 over length 10 gives 40, so a replacement of length
            // 6 gets width 240.
            float 缩放倍数 = this.字幕模板.Width_TitleRectF_2 / Class_常用子程序.Do返回文本长度(this.字幕模板.m_sText_CCtsTitleObject);
            jg.m_sText_CCtsTitleObject = 替换文字;
            jg.Width_TitleRectF_2 = 缩放倍数 * Class_常用子程序.Do返回文本长度(替换文字);
            return jg;
        }
        /// <summary>
        /// Adds 300 to an entry's end when the next entry starts more than 999 later, so end 5000
        /// with next start 6200 becomes 5300. The last entry is copied unchanged. An empty list
        /// fails at index -1, which the caller avoids by checking Count first.
        /// </summary>
        private List<JG_带时间字幕结构> Do结尾延长(List<JG_带时间字幕结构> 字幕集合)
        {
            List<JG_带时间字幕结构> 新集合=new List<JG_带时间字幕结构>();
            int 总行数 = 字幕集合.Count;
            JG_带时间字幕结构 tmp;
            for (int 行 = 1; 行 < 总行数; 行++)
            {
                tmp = 字幕集合[行 - 1];
                if (字幕集合[行].启始时间 - tmp.结束时间 > 999)
                {
                    tmp.结束时间 = tmp.结束时间 + 300;
                }
                新集合.Add(tmp);
            }
            新集合.Add(字幕集合[总行数 - 1]);
            return 新集合;
        }
        private List<JG_带时间字幕结构> Do填满间隙(List<JG_带时间字幕结构> 字幕集合)
        {
            List<JG_带时间字幕结构> 新集合 = new List<JG_带时间字幕结构>();
            int 总行数 = 字幕集合.Count;
            JG_带时间字幕结构 tmp;
            for (int 行 = 1; 行 < 总行数; 行++)
            {
                tmp = 字幕集合[行 - 1];
                // Gaps under 999 are closed, so end 5000 with next start 5400 becomes 5400. An
                // overlap gives a negative difference and also pulls the end back to the next
                // start. A gap of exactly 999 is changed by neither this step nor Do结尾延长.
                if (字幕集合[行].启始时间 != tmp.结束时间 && 字幕集合[行].启始时间 - tmp.结束时间 < 999)
                {
                    tmp.结束时间 = 字幕集合[行].启始时间;
                }
                新集合.Add(tmp);
            }
            新集合.Add(字幕集合[总行数 - 1]);
            return 新集合;
        }
        private string Do转文本(List<JG_带时间字幕结构> 字幕集合)
        {
            string 字幕 = "";
            foreach (JG_带时间字幕结构 s in 字幕集合)
            {
                字幕 = 字幕 + s.文字 + "\r\n";
            }
            return 字幕;
        }
        public void Edius字幕生成()
        {
            Class窗体参数转变量集合 cs = new Class窗体参数转变量集合(this.字幕时码集合, this.带目录的总文件名前缀);
            List<JG_带时间字幕结构> 字幕行集合 = cs.字幕行集合;
           
            if (字幕行集合.Count > 0)
            {
                foreach (JG_带时间字幕结构 jg in 字幕行集合)
                {
                    this.保存文件名 = jg.文件名;
                    this.字幕结构 = HS_字幕更新文本(jg.文字);
                    this.HS_存储为字幕文件();
                }
                if (this.m_填满间隙) 字幕行集合 = Do填满间隙(字幕行集合);
                if (this.m_结尾延长) 字幕行集合 = Do结尾延长(字幕行集合);

                this.字幕文本 = Do转文本(字幕行集合);
                CY类_Edius序列生成 jh = new CY类_Edius序列生成(字幕行集合);
                jh.文件路径 = this.带目录的总文件名前缀+".xml";
                jh.保存XML文件();
                this.字幕时码集合 = new Class窗体参数转变量集合(字幕行集合).字幕时码;


            }
        }
    }
}
