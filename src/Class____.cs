using System;
using System.Windows;
using System.IO;

namespace 我的记事本
{
    class Class目录操作
    {
        #region 以当前时间戳名称建立文件夹
        /// <summary>
        /// The folder is created under the current working directory and named to the second. A
        /// second call within the same second returns the existing folder.
        /// </summary>
        public static string 建立时间目录()
        {
            string 当前目录 = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            DirectoryInfo di = Directory.CreateDirectory(当前目录);
            return di.FullName;             //返回绝对路径的文件时间目录/
        }
        #endregion
    }
}
