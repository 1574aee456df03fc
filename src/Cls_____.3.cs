using System;
using System.IO;
using System.Windows.Forms;

namespace 我的记事本
{
    static class Cls_文件操作
    {
        #region 文件存盘
        public static void 存盘(string 文件名, string 文本)
        {
            // Encoding.Default is the system ANSI code page, so reading must use the same
            // encoding.
            File.WriteAllText(文件名, 文本, System.Text.Encoding.Default);
        }
        public static void 存盘(string 文件名, string 文本, System.Text.Encoding 编码)
        {
            File.WriteAllText(文件名, 文本, 编码);
        }

        public static string 读取(string 文件名)
        {
            string 文本 = "";
            // A missing file yields an empty string rather than an exception.
            if (!File.Exists(文件名))
            {
                return 文本;
            }
            else
            {
                文本 = File.ReadAllText(文件名, System.Text.Encoding.Default);
                return 文本;
            }
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="后缀名">TXT FILE(*.txt)|*.txt|All files(*.*)|*.*</param>
        /// <param name="初始目录"></param>
        /// <returns></returns>
        public static string 返回打开的文件名(string 后缀名, string 初始目录 = null)
        {
            using OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = 后缀名;
            if (初始目录 != null) openFileDialog1.InitialDirectory = 初始目录;
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }
            else return null;
        }

        /// <summary>
        /// 点击保存按钮弹出的对话框
        /// </summary>
        public static string 返回保存的文件名()
        {
            using SaveFileDialog sfd = new SaveFileDialog()
            {
                FilterIndex = 1,
                Filter = @"TXT FILE(*.txt);SRT FILE(*.srt)|*.txt;*.srt"
            };
            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return sfd.FileName;
            }
            else return null;
        }
        /// <summary>
        /// 返回选择目录下的全部文件
        /// </summary>
        public static System.IO.FileInfo[] 返回选择目录下的全部文件()
        {
            using FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
            {
                // Only files directly in the folder are listed, not subfolders. Cancel returns
                // null.
                FileInfo[] path = new DirectoryInfo(fbd.SelectedPath).GetFiles();
                return path;
            }
            else return null;
        }
        #endregion

    }
    /// <summary>
    /// 把输入的文件字符串，转换成各种元素
    /// </summary>
    public class Class_文件名
    {
        /// <summary>
        /// Assumes a dot and a three-letter extension: the last four characters are taken as the
        /// extension. For example, "c:\doc\a.srt" gives 文件名 "a" and 后缀名 ".srt". Names shorter than
        /// four characters throw.
        /// </summary>
        public Class_文件名(string 带路径的文件)
        {
            string[] tmp文件名切割 = 带路径的文件.Split(new char[] { '\\' });
            this.文件 = 带路径的文件;
            this.文件全名 = tmp文件名切割[tmp文件名切割.Length - 1];
            this.文件名 = this.文件全名.Substring(0, this.文件全名.Length - 4);
            this.后缀名 = this.文件全名.Substring(this.文件全名.Length - 4);
            this.路径 = 带路径的文件.Substring(0, 带路径的文件.Length - this.文件全名.Length);
        }
        /// <summary>
        /// 表示不带路径的文件带后缀，如doc.doc
        /// </summary>
        public String 文件全名 { get; }
        /// <summary>
        /// 表示不带路径的文件名，但不带后缀，如doc
        /// </summary>
        public String 文件名 { get; }
        /// <summary>
        /// 表示带路径的文件全名，如c:\doc\doc.doc
        /// </summary>
        public String 文件 { get; }
        /// <summary>
        /// 表示带路径的文件的后缀名，如".doc"
        /// </summary>
        public String 后缀名 { get; }
        /// <summary>
        /// 表示路径，如c:\doc\
        /// </summary>
        public String 路径 { get; }
    }
}
