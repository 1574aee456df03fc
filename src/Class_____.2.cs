using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace 我的记事本
{
    public class Class_常用子程序
    {
        #region 定义堆栈
        /// <summary>
        /// Last-in, first-out linked list. Pop on an empty stack throws InvalidOperationException.
        /// </summary>
        public class Stack
        {
            private Entry top;

            public void Push(object data)
            {
                top = new Entry(top, data);
            }

            public object Pop()
            {
                if (top == null)
                {
                    throw new InvalidOperationException();
                }
                object data = top.data;
                top = top.next;
                return data;
            }

            private class Entry
            {
                public Entry next;
                public object data;

                public Entry(Entry next, object data)
                {
                    this.next = next;
                    this.data = data;
                }
            }
        }
        #endregion

        #region 泛型转换为标准数组
        public static T[] HS_泛型转T组<T>(List<T> 泛型)
        {
            int n = 泛型.Count;
            T[] 变数 = new T[n];
            for (int i = 0; i < n; i++)
            {
                变数[i] = 泛型[i];
            }
            return 变数;
        }
        #endregion

        #region int数组求最大值
        public static int HS_最大值(int[] 数组)
        {
            // An empty array throws IndexOutOfRangeException, and a null array throws
            // NullReferenceException. The first element seeds the search, so duplicates do not
            // matter.
            int max = 数组[0];
            foreach (int each数 in 数组)
            {
                if (max < each数) max = each数;
            }
            return max;
        }
        #endregion
        #region int数组求最小值
        public static int HS_最小值(int[] 数组)
        {
            // Same input rules as HS_最大值.
            int min = 数组[0];
            foreach (int each数 in 数组)
            {
                if (min > each数) min = each数;
            }
            return min;
        }
        #endregion

        #region java写的把数组转换为NVIDIA时码显示的函数
        public static string HS_数字转字符(int[] 数字)
        {
            // Each number is written with two digits and separated by a space, with no trailing
            // space. An empty array makes a = -1, so 数字[a] throws.
            int a = 数字 == null ? -1 : 数字.Length - 1;
            if (数字 == null) return string.Empty;
            else
            {
                string text = string.Empty;
                for (int i = 0; i < a; i++)
                {
                    text = text + 数字[i].ToString("00") + " ";
                }
                text += 数字[a].ToString("00");
                return text;
            }
        }


        /// <summary>
        /// 把数组转换为NVIDIA时码显示的函数
        /// </summary>
        /// <param name="数字"></param>
        /// <param name="个数分行">分行会破坏时码显示</param>
        /// <returns></returns>
        public static string HS_数字转字符(int[] 数字, int 个数分行)
        {
            if (数字 == null) return string.Empty;
            else
            {
                string text = string.Empty;
                int 个数索引 = 0;
                foreach (int each数 in 数字)
                {
                    text = text + each数.ToString("00") + " ";

                    个数索引++;
                    // A value of 0 or less never matches, so no line breaks are added.
                    if (个数索引 == 个数分行)
                    {
                        text += "\r\n";
                        个数索引 = 0;
                    }
                }

                // TrimEnd with an empty array trims whitespace, removing the trailing space and
                // any final CRLF.
                return text.TrimEnd(new char[0]);
            }
        }
        #endregion
        #region 文字对齐
        /// <summary>
        /// 文本对齐
        /// </summary>
        /// <param name="文本">文本内容</param>
        /// <param name="显示宽度">表示显示宽度</param>
        /// <param name="对齐方式">对齐方式</param>
        /// <returns></returns>
        public static string HS_文本对齐(string 文本, int 显示宽度, E_对齐 对齐方式 = E_对齐.居中)
        {
            string 对齐后 = 文本;
            string 插入字符组 = "";
            int 文本长度 = 文本.Length;
            int 差额 = 显示宽度 - 文本长度;

            // Text as long as the width or longer is returned unchanged, never cut.
            if (文本长度 < 显示宽度)
            {
                switch (对齐方式)
                {
                    case E_对齐.左对齐:          //两遍写这段，可以写成子程序，但效率会低些
                        for (int i = 0; i < 差额; i++) 插入字符组 += " ";
                        对齐后 = 文本 + 插入字符组;
                        break;
                    case E_对齐.右对齐:
                        for (int i = 0; i < 差额; i++) 插入字符组 += " ";
                        对齐后 = 插入字符组 + 文本;
                        break;
                    default:                //居中为默认
                        // An odd padding puts the extra space on the left. For example, "ab" at
                        // width 5 gets 2 spaces on the left and 1 on the right.
                        int 一侧长度 = (差额 + 1) / 2;
                        for (int i = 0; i < 一侧长度; i++) 插入字符组 += " ";
                        对齐后 = 插入字符组 + 文本;
                        for (int i = 0; i < 差额 - 一侧长度; i++) 对齐后 += " ";
                        break;
                }
            }
            return 对齐后;
        }

        public static string HS_文本对齐(int 数字, int 显示宽度, E_对齐 对齐方式 = E_对齐.居中)
        {
            string 对齐后 = HS_文本对齐(数字.ToString(), 显示宽度, 对齐方式);
            return 对齐后;
        }
        #endregion

        #region 泛型转换成换行显示的字符串
        public static string HS_泛型转字符串(List<string> 泛型)
        {
            string text = "";
            foreach (string item in 泛型)
            {
                text += item + "\r\n";
            }
            return text;
        }
        #endregion

        #region 泛型转换为固定数组
        public static string[] HS_泛型转字符串组(List<string> 泛型)
        {
            int n = 泛型.Count;
            string[] 变数 = new string[n];
            for (int i = 0; i < n; i++)
            {
                变数[i] = 泛型[i];
            }
            return 变数;
        }
        #endregion

        #region 从字符分解成段落
        public static List<string> Do文本转换行(string 文本)
        {
            List<string> 分行文本 = new List<string>();
            System.Text.StringBuilder 临时字符 = new System.Text.StringBuilder();

            foreach (char 迭代字符 in 文本)
            {
                switch (迭代字符)
                {
                    // CR is dropped and LF ends a line, so both CRLF and LF input split the same
                    // way. Blank lines in the middle are kept, but a final empty line is not
                    // added.
                    case '\r':
                        break;
                    case '\n':
                        分行文本.Add(临时字符.ToString());
                        临时字符 = new System.Text.StringBuilder();
                        break;
                    default:
                        临时字符.Append(迭代字符);
                        break;
                }
            }
            if (临时字符.Length > 0)
            {
                分行文本.Add(临时字符.ToString());
            }
            return 分行文本;
        }
        #endregion

        #region 返回输入文本的长度
        /// <summary>
        /// 中英文、数字混合情况下，按照字符数量计算文本长度
        /// </summary>
        /// <param name="文本"></param>
        /// <returns></returns>
        public static int Do返回文本长度(string 文本)
        {
            int 计数 = 0;
            if (string.IsNullOrEmpty(文本)) return 0;
            else
            {
                int 转义;
                char[] textCharacters = 文本.ToCharArray();
                foreach (char c in textCharacters)
                {
                    转义 = Convert.ToInt32(c);
                    // Characters with code below 8192 count 1, and others count 2. For example,
                    // "a中" counts 3.
                    if (转义 < (1 << 13)) 计数 = 计数 + 1;//判断汉字的范围在 1<<13  
                    else 计数 = 计数 + 2;
                }
                return 计数;
            }
        }
        #endregion


    }
}
