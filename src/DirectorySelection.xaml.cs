/*
 * A reusable window that takes a path through 文件, passes it to Class_文件名, and keeps its 路径 and
 * 文件全名 as the current directory and name. Picking an .etl file replaces both values. Confirm
 * raises E目录地址返回 and then hides the window, while cancel only hides it.
 */
using System.Windows;
using System.Windows.Controls; 
using System;
namespace 我的记事本
{
    /// <summary>
    /// DirectorySelection.xaml 的交互逻辑
    /// </summary>
    public partial class DirectorySelection : Window
    {
        string m_当前模板目录地址;
        string m_当前模板;
        public DirectorySelection()
        {
            InitializeComponent();
        }
        public string 文件
        {
            set
            {
                Do分析文件(value);
            }
            get
            {
                // Empty before a file is set.
                if (m_当前模板 == null) return string.Empty;
                // Joined from the two stored fields, so it returns whichever file was analysed
                // last.
                return m_当前模板目录地址+"\\"+m_当前模板;
            }
        }
        void  Do分析文件(string 文件)
        {
             Class_文件名 m = new Class_文件名(文件);
             this.Title = m.文件名;
             this.text目录地址.Text = m_当前模板目录地址 = m.路径;
             m_当前模板 = m.文件全名;
        }
        void  Button确定_Click(object sender, RoutedEventArgs e)
        {
            // Handlers run before the window hides.
            E目录地址返回(this, EventArgs.Empty);
            this.Visibility =  System.Windows.Visibility.Hidden;
       
        }
        void  Button取消_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility =  System.Windows.Visibility.Hidden;
        }

        private void text目录地址_Loaded(object sender, RoutedEventArgs e)
        {
            // Shows the stored directory when the box loads.
            this.text目录地址.Text = this.m_当前模板目录地址;
        }
        public event EventHandler E目录地址返回;
 
 
        private void Button选择模板_Click(object sender, RoutedEventArgs e)
        {
            string m = Cls_文件操作.返回打开的文件名("ETL FILE(*.etl)|*.etl", this.m_当前模板目录地址);
            // A null or empty result keeps the current directory and name.
            if(!string.IsNullOrEmpty(m))
              Do分析文件(m);
        }

    }
}
