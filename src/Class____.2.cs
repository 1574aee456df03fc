using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace 我的记事本
{
    /// <summary>
    /// The settings behind the menus (the menu's DataContext): the split options read by
    /// Cls_文本分行, and the timing and centring values read by MainWindow. Each change raises
    /// PropertyChanged, so the menu shows values set in code.
    /// </summary>
    public class Class菜单参数 : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The settings' names, in the order of 全体属性. They are the keys of the saved settings.
        /// </summary>
        public static readonly string[] 属性名 =
        {
            nameof(每行字数), nameof(英文格式), nameof(标点保留), nameof(引号保留), nameof(括号保留),
            nameof(标点分行), nameof(顿号), nameof(顿号替换文字), nameof(删除前置空格), nameof(删除结尾空格),
            nameof(删除空行), nameof(字幕长度), nameof(起始时间), nameof(填满间隙), nameof(结尾延长), nameof(居中偏移)
        };

        private int m_每行字数 = 15;
        private bool m_英文格式;
        private bool m_标点保留;
        private bool m_引号保留;
        private bool m_括号保留;
        private bool m_标点分行;
        private int m_顿号;
        private string m_顿号替换文字 = "\u3000";
        private bool m_删除前置空格;
        private bool m_删除结尾空格;
        private bool m_删除空行;
        private int m_字幕长度 = 3;
        private int m_起始时间;
        private bool m_填满间隙;
        private bool m_结尾延长;
        private int m_居中偏移;

        public int 每行字数 { get { return m_每行字数; } set { Do设置(ref m_每行字数, value); } }
        /// <summary>
        /// true: ASCII spaces and brackets; false: full-width ones.
        /// </summary>
        public bool 英文格式 { get { return m_英文格式; } set { Do设置(ref m_英文格式, value); } }
        public bool 标点保留 { get { return m_标点保留; } set { Do设置(ref m_标点保留, value); } }
        public bool 引号保留 { get { return m_引号保留; } set { Do设置(ref m_引号保留, value); } }
        public bool 括号保留 { get { return m_括号保留; } set { Do设置(ref m_括号保留, value); } }
        public bool 标点分行 { get { return m_标点分行; } set { Do设置(ref m_标点分行, value); } }
        /// <summary>
        /// 0 keeps 、, 1 deletes it, 2 replaces it with 顿号替换文字.
        /// </summary>
        public int 顿号 { get { return m_顿号; } set { Do设置(ref m_顿号, value); } }
        public string 顿号替换文字 { get { return m_顿号替换文字; } set { Do设置(ref m_顿号替换文字, value); } }
        public bool 删除前置空格 { get { return m_删除前置空格; } set { Do设置(ref m_删除前置空格, value); } }
        public bool 删除结尾空格 { get { return m_删除结尾空格; } set { Do设置(ref m_删除结尾空格, value); } }
        public bool 删除空行 { get { return m_删除空行; } set { Do设置(ref m_删除空行, value); } }
        /// <summary>
        /// 每行字幕的长度（秒）
        /// </summary>
        public int 字幕长度 { get { return m_字幕长度; } set { Do设置(ref m_字幕长度, value); } }
        public int 起始时间 { get { return m_起始时间; } set { Do设置(ref m_起始时间, value); } }
        public bool 填满间隙 { get { return m_填满间隙; } set { Do设置(ref m_填满间隙, value); } }
        public bool 结尾延长 { get { return m_结尾延长; } set { Do设置(ref m_结尾延长, value); } }
        public int 居中偏移 { get { return m_居中偏移; } set { Do设置(ref m_居中偏移, value); } }

        /// <summary>
        /// Every setting as text, in the order of 属性名. Setting null (nothing saved yet) keeps the
        /// current values; otherwise each setting is assigned from its text through its property,
        /// so bound controls show the new values.
        /// </summary>
        public string[] 全体属性
        {
            get
            {
                return 属性名.Select(名 => Convert.ToString(GetType().GetProperty(名).GetValue(this), CultureInfo.InvariantCulture)).ToArray();
            }
            set
            {
                if (value == null) return;
                for (int i = 0; i < value.Length && i < 属性名.Length; i++)
                {
                    PropertyInfo 属性 = GetType().GetProperty(属性名[i]);
                    属性.SetValue(this, Convert.ChangeType(value[i], 属性.PropertyType, CultureInfo.InvariantCulture));
                }
            }
        }

        private void Do设置<T>(ref T 字段, T 值, [CallerMemberName] string 属性名称 = null)
        {
            字段 = 值;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(属性名称));
        }
    }
}
