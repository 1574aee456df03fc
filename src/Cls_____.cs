/*
 * Turns an array of text lines into display lines by running a fixed chain of list-to-list passes,
 * chosen by the flags of a Class菜单参数 settings object. The public 文本分行 first splits every line at
 * punctuation, then deletes quotes and brackets or blanks unpaired ones, and converts bracket and
 * space widths to the chosen format. It then optionally splits over-long lines through a Cls_分行窗体
 * instance, rewrites the enumeration comma, trims and collapses spaces, and drops empty lines.
 * Each pass builds a new list, so the order of the passes decides what later ones see. The
 * constructor stores the lines and settings, and the properties allow either to be replaced before
 * calling 文本分行.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace 我的记事本
{
    class Cls_文本分行
    {
        /// <summary>
        /// The source lines, read only by 文本分行 through the punctuation split.
        /// </summary>
        private string[] m_文本行;
        /// <summary>
        /// Settings that select which passes run and with which options, such as the line length
        /// limit and the width format.
        /// </summary>
        private Class菜单参数 m_分行参数;

        //创建文件分行
        public Cls_文本分行(string[] 文本行, Class菜单参数 分行参数)
        {
            m_文本行 = 文本行;
            m_分行参数 = 分行参数;
        }

        public string[] 文本行
        {
            get { return m_文本行; }
            set { m_文本行 = value; }
        }
        public Class菜单参数 分行参数
        {
            get { return m_分行参数; }
            set { m_分行参数 = value; }
        }

        /// <summary>
        /// 按标点符号分行
        /// </summary>
        private List<string> Do按标点符号分行(string[] 文本,bool 标点保留)
        {
            List<string> 结果 = new List<string>();
            // Each input line is split on its own, so no piece spans two input lines. An empty
            // input line adds nothing, even when empty lines are kept.
            foreach (var 文字 in 文本)
            {
                结果.AddRange(Do按标点符号分行(文字, 标点保留));
            }
            return 结果;
        }
        /// <summary>
        /// Walks the characters while 索引 counts those kept since the last cut. At a break mark it
        /// takes that many characters, plus the mark when 保留标点 is 1, and removes them and the mark
        /// from 未分文本. Trace for "ab,cd" without keeping marks: 索引 reaches 2, "ab" is added, 未分文本
        /// becomes "cd", and the final check adds it. Two marks in a row give an empty piece, or
        /// the mark alone when marks are kept.
        /// </summary>
        private List<string> Do按标点符号分行(string 分行内容,bool 标点保留)
        {
            List<string> 结果 = new List<string>();
            string 文本 = "";
            string 未分文本 = 分行内容;
            int 索引 = 0;
            char[] 分行文本数组;
            // Updated only by ordinary characters, so the decimal test below looks at the last
            // character that was not a break mark.
            char 上一个字符 = ' ';
            // Holds 0 or 1 so that the same Substring call either stops before the mark or
            // includes it.
            int 保留标点 = 0;
            if (标点保留)
                保留标点 = 1;
            bool 开始分行 = false;
            分行文本数组 = 分行内容.ToCharArray();
            foreach (var 分行文本 in 分行文本数组)
            {
                switch (分行文本)
                {
                    case '!':
                    case ',':
                    case ';':
                    case '?':
                    case '—':
                    case '…':
                    case '。':
                    case '！':
                    case '，':
                    case '：':
                    case '；':
                    case '？':
                        文本 = 未分文本.Substring(0, 索引 + 保留标点);
                        开始分行 = true;
                        break;
                    case '.':
                        // A period right after a digit stays in the line, as in 3.14. The previous
                        // character is not updated, so "1..2" also stays whole.
                        if (上一个字符 >= '0' && 上一个字符 <= '9')
                        {
                            索引++;
                        }
                        else
                        {
                            文本 = 未分文本.Substring(0, 索引 + 保留标点);
                            开始分行 = true;
                        }
                        break;
                    default:
                        索引++;
                        上一个字符 = 分行文本;
                        break;
                }
                if (开始分行)
                {
                    // The mark sits at position 索引 of 未分文本, because 索引 counts only characters
                    // since the last cut, so skipping 索引 + 1 characters drops the mark too.
                    未分文本 = 未分文本.Substring(索引 + 1);
                    结果.Add(文本);
                    索引 = 0;
                    文本 = "";
                    开始分行 = false;
                }
            }
            // Adds the text after the last mark. A line that ends in a mark leaves an empty
            // remainder and adds nothing here.
            if (未分文本 != "")
                结果.Add(未分文本);

            return 结果;
        }

        /// <summary>
        /// 删除空行
        /// </summary>
        private List<string> Do删除空行(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                // Only exact empty strings are removed. A line of spaces survives unless a
                // trimming pass ran earlier.
                if (文字 != "")
                {
                    新文本.Add(文字);
                }
            }
            return 新文本;
        }

        /// <summary>
        /// 删除前置空格
        /// </summary>
        private List<string> Do删除前置空格(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(文字.TrimStart());
            }
            return 新文本;
        }
        /// <summary>
        /// 删除结尾空格
        /// </summary>
        private List<string> Do删除结尾空格(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(文字.TrimEnd());
            }
            return 新文本;
        }
        /// <summary>
        /// 合并空格
        /// </summary>
        private List<string> Do合并空格(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(Do合并空格(文字));
            }
            return 新文本;
        }
        private string Do合并空格(string 文本)
        {
            StringBuilder 新文本 = new StringBuilder();
            bool 已经出现空格 = false;
            // Collapses each run of ASCII and ideographic spaces to the run's first character. For
            // example, letter, space, ideographic space, space, letter becomes letter, space,
            // letter.
            foreach (var 字 in 文本)
            {
                switch (字)
                {
                    case ' ':
                    case '\u3000':
                        if (!已经出现空格)
                        {
                            新文本.Append(字);
                            已经出现空格 = true;
                        }
                        break;
                    default:
                        已经出现空格 = false;
                        新文本.Append(字);
                        break;
                }
            }
            return 新文本.ToString();
        }
        /// <summary>
        /// 替换括号
        /// </summary>
        private List<string> Do替换括号(List<string> 文本, bool 英文 = true)
        {
            char 英文括号 = '（';
            char 替换括号 = '(';
            char 英文括号右 = '）';
            char 替换括号右 = ')';
            // With 英文 true, full-width round brackets become ASCII ones; with false, the reverse.
            // Square and curly brackets are not changed.
            if (!英文)
            {
                英文括号 = '(';
                替换括号 = '（';
                英文括号右 = ')';
                替换括号右 = '）';
            }
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                string 临时文本 = 文字.Replace(英文括号, 替换括号);
                临时文本 = 临时文本.Replace(英文括号右, 替换括号右);
                新文本.Add(临时文本);
            }
            return 新文本;
        }
        /// <summary>
        /// 替换空格
        /// </summary>
        private List<string> Do替换空格(List<string> 文本, bool 英文 = true)
        {
            char 中文空格 = '　';
            char 英文空格 = ' ';
            // With 英文 true, the ideographic space becomes an ASCII space; with false, the reverse.
            if (!英文)
            {
                中文空格 = ' ';
                英文空格 = '　';
            }
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(文字.Replace(中文空格, 英文空格));
            }
            return 新文本;
        }
        /// <summary>
        /// 顿号替换
        /// </summary>
        private List<string> Do顿号替换(List<string> 文本, string 替换字符)
        {
            List<string> 结果 = new List<string>();
            foreach (var 文字 in 文本)
            {
                // Replaces every enumeration comma with the given text. An empty string deletes
                // them.
                结果.Add(文字.Replace("、", 替换字符));
            }
            return 结果;
        }
        /// <summary>
        /// 引号删除
        /// </summary>
        private List<string> Do引号删除(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(Do引号删除(文字));
            }
            return 新文本;
        }
        private List<string> Do括号删除(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(Do括号删除(文字));
            }
            return 新文本;
        }
        private string Do括号删除(string 文本)
        {
            string 临时文本 = 文本;
            string[] 需删除括号 = new string[] { "(", "（", "{", "[", "【", ")", "）", "}", "]", "】" };
            foreach (var 括号 in 需删除括号)
                临时文本 = 临时文本.Replace(括号, "");
            return 临时文本;
        }
        private string Do引号删除(string 文本)
        {
            string 临时文本 = 文本;
            // Removes ASCII apostrophes and curly double quotes. The straight ASCII double quote
            // is not in this list.
            string[] 需删除引号 = new string[] { "'", "“", "”" };
            foreach (var 引号 in 需删除引号)
                临时文本 = 临时文本.Replace(引号, "");
            return 临时文本;
        }
        private string Do引号替换空(string 文本, bool 英文)
        {
            string 替换 = " ";
            if (!英文)
            {
                替换 = "　";
            }
            string 临时文本 = 文本;
            // Replaces every curly double quote with the format's space: ASCII for English,
            // ideographic otherwise.
            string[] 需删除引号 = new string[] { "”", "“" };
            foreach (var 引号 in 需删除引号)
                临时文本 = 临时文本.Replace(引号, 替换);
            return 临时文本;
        }
        private List<string> Do单独引号替换空格(List<string> 文本, bool 英文)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(Do单独引号替换空格(文字, 英文));
            }
            return 新文本;
        }
        //只替换单独引号为空格，如XXX“里面的内容”，前面的“不替换。
        private string Do单独引号替换空格(string 文本, bool 英文)
        {
            string 临时文本 = 文本;
            char[] 临时数组 = 文本.ToCharArray();
            int 次数 = 0;
            foreach (var 字符 in 临时数组)
            {
                switch (字符)
                {
                    case '“':
                    case '”':
                        次数++;
                        break;
                    default:
                        break;
                }
            }
            // Only a line with exactly one curly quote is changed. For example, 他说“你好 becomes 他说,
            // space, 你好, while a line with both quotes, or none, is left as it is.
            if (次数 == 1)
            {
                临时文本 = Do引号替换空(临时文本, 英文);
            }

            return 临时文本;
        }
        //只替换单独括号为空格，如XXX（里面的内容），前面的（不替换。
        private List<string> Do单独括号替换空格(List<string> 文本, bool 英文)
        {
            List<string> 新文本 = new List<string>();
            foreach (var 文字 in 文本)
            {
                新文本.Add(Do单独括号替换空格(文字, 英文));
            }
            return 新文本;
        }

        private string Do单独括号替换空格(string 文本, bool 英文)
        {
            string 临时文本 = 文本;
            char[] 临时数组 = 文本.ToCharArray();
            int 次数 = 0;
            foreach (var 字符 in 临时数组)
            {
                switch (字符)
                {
                    case '(':
                    case ')':
                    case '[':
                    case ']':
                    case '{':
                    case '}':
                    case '【':
                    case '】':
                    case '（':
                    case '）':
                        次数++;
                        break;
                    default:
                        break;
                }
            }
            // Counts all ten bracket characters across both widths. Only a line with exactly one
            // of them is changed, and that bracket becomes the format's space.
            if (次数 == 1)
            {
                临时文本 = Do括号替换空格(临时文本, 英文);
            }

            return 临时文本;
        }
        private string Do括号替换空格(string 文本, bool 英文)
        {
            string 替换 = " ";
            if (!英文)
            {
                替换 = "　";
            }
            string 临时文本 = 文本;
            string[] 需删除引号 = new string[] { "(", "（", "{", "[", "【", ")", "）", "}", "]", "】" };
            foreach (var 引号 in 需删除引号)
                临时文本 = 临时文本.Replace(引号, 替换);
            return 临时文本;
        }

        /// <summary>
        /// 按字数分行
        /// </summary>
        private List<string> Do按字数分行(List<string> 文本)
        {
            List<string> 新文本 = new List<string>();

            // One Cls_分行窗体 is reused for every line, with its line limit set once from 每行字数.
            Cls_分行窗体 成品分行 = new Cls_分行窗体();
            成品分行.一行字数上限 = m_分行参数.每行字数;
            // Once a call reports 是跳过, every later line passes through unsplit. The flag is
            // checked once per line, so the remaining space-separated pieces of the current line
            // are still processed.
            bool 跳过标记 = false;
            foreach (var 文字 in 文本)
            {
                if ((文字.Length > m_分行参数.每行字数) && (!跳过标记))
                {
                    // The separator is the format's space. It matches the text because 文本分行
                    // converts spaces to that width before this pass.
                    if(文字.Contains((m_分行参数.英文格式) ? ' '.ToString() : '　'.ToString())) //存在空格需按空格分行
                    {
                        // Splitting removes the separators. Consecutive spaces produce empty
                        // pieces, which are added as they are.
                        string[] 文本列表 = 文字.Split((m_分行参数.英文格式) ? ' ' : '　'); //以空格分行
                        foreach (var 子文本 in 文本列表)
                        {
                            if (子文本.Length > m_分行参数.每行字数)
                            {
                                成品分行.需分行字符串 = 子文本;
                                成品分行.HS_分行窗体();
                                跳过标记 = 成品分行.是跳过;
                                // When 文本s is null nothing is added, so that text is left out of
                                // the result.
                                if (成品分行.文本s != null)
                                    新文本.AddRange(成品分行.文本s);
                            }
                            else
                                新文本.Add(子文本);
                        }
                    }
                    else
                    {
                        成品分行.需分行字符串 = 文字;
                        成品分行.HS_分行窗体();
                        跳过标记 = 成品分行.是跳过;
                        if (成品分行.文本s != null)
                            新文本.AddRange(成品分行.文本s);
                    }
                }
                else
                    新文本.Add(文字);
            }

            return 新文本;
        }

        /// <summary>
        /// Runs the passes in order. The space-based split in Do按字数分行 comes after spaces are
        /// converted to the format's width. Empty-line removal comes last, so lines emptied by
        /// trimming or by bracket and quote removal are also dropped.
        /// </summary>
        public string[] 文本分行()
        {
            List<string> 文本 = Do按标点符号分行(m_文本行, m_分行参数.标点保留);
            // With quotes kept, only an unpaired curly quote is turned into a space; otherwise all
            // listed quotes are deleted.
            if (!m_分行参数.引号保留)
                文本 = Do引号删除(文本);
            else
                文本 = Do单独引号替换空格(文本, m_分行参数.英文格式);
            if (!m_分行参数.括号保留)
                文本 = Do括号删除(文本);
            else
                文本 = Do单独括号替换空格(文本, m_分行参数.英文格式);
            if(m_分行参数.英文格式)
            {
                文本 = Do替换括号(文本, true);
                文本 = Do替换空格(文本, true);
            }
            else
            {
                文本 = Do替换括号(文本, false);
                文本 = Do替换空格(文本, false);
            }
            // The character-count split runs only when 标点分行 is false.
            if (!m_分行参数.标点分行)
                文本 = Do按字数分行(文本);
            // A 顿号 value of 1 deletes the enumeration comma, 2 replaces it with 顿号替换文字, and any
            // other value leaves it.
            switch (m_分行参数.顿号)
            {
                case 1:
                    文本 = Do顿号替换(文本, "");
                    break;
                case 2:
                    文本 = Do顿号替换(文本, m_分行参数.顿号替换文字);
                    break;
                default:
                    break;
            }
            if (m_分行参数.删除前置空格)
                文本 = Do删除前置空格(文本);
            if (m_分行参数.删除结尾空格)
                文本 = Do删除结尾空格(文本);
            // Space merging always runs, whatever the settings, after the optional trims.
            文本 = Do合并空格(文本);
            if (m_分行参数.删除空行)
                文本 = Do删除空行(文本);
            return 文本.ToArray();
            
        }

    }
}
