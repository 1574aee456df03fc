/*
 * Runs the main window of a subtitle editor. A main text box, an optional secondary box and a
 * timecode box are bound to one shared Class窗体的字幕时码 object, and every menu action reads or
 * replaces that object. The bindings push text only when a box loses focus, so actions call Do更新
 * before reading 字幕, 副字幕 or 时码. A dirty flag is set on text change and cleared after Do保存文件 writes
 * a file, or after opening, importing or starting a new document; it drives the prompts in Do询问保存
 * and on closing. Exports reuse existing timecodes or build them from the line-split settings.
 * Template commands rewrite the .etl files in the template directory using M_字幕模板.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;
using System.Threading;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace 我的记事本
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set when a text file or SRT is opened and cleared by 新建. While it is null, saving on
        /// close goes to a timestamped desktop file and generated subtitles are named by date.
        /// </summary>
        Class_文件名 Cy打开文件;
        /// <summary>
        /// The single binding source shared by all three edit boxes. Every action replaces its
        /// properties rather than the object, so the bindings made in do初始化 stay attached.
        /// </summary>
        Class窗体的字幕时码 M_字幕时码;
        Cls窗体配置参数 M_窗体参数;
        /// <summary>
        /// The subtitle template used by generation and restyling. It is replaced when a file is
        /// chosen in the directory window or when the preview reports edits back.
        /// </summary>
        JG_字幕结构 M_字幕模板;
        Thread M_时间显示;
        DirectorySelection M_目录选择窗体;
        /// <summary>
        /// True once the text-changed handler fires. Every path that loads, clears or saves text
        /// sets it back to false afterwards, and Do询问保存 reads it after a save to tell a finished
        /// save from a cancelled dialog.
        /// </summary>
        bool richboxTextHasChanged = false;
               
        /// <summary>
        /// A bare file name, so it resolves against the working directory until a template is
        /// chosen.
        /// </summary>
        string M_当前模板 = "Edius字幕模板.etl";
        /// <summary>
        /// Captured when the window is constructed. 选择模板 joins it with M_当前模板 to preselect the
        /// current template.
        /// </summary>
        string M_当前模板目录地址 = Environment.CurrentDirectory;
      
        public MainWindow()
        {
            // The named controls exist only after InitializeComponent, and both initializers use
            // them.
            InitializeComponent();
            do初始化时间();
            do初始化();
        }

        private void do初始化()
        {
            this.Title = Assembly.GetExecutingAssembly().GetName().Name;
            textBlock说明.Text = "欢迎使用" + this.Title;
            {
                // Loads the startup template from M_当前模板 before any binding is made, so generation
                // has a template even if none is ever chosen.
                CY类_字幕读取 读取 = new CY类_字幕读取(M_当前模板);
                M_字幕模板 = 读取.字幕;
            }

            M_字幕时码 = new Class窗体的字幕时码();
            // Each box binds to one property of the same object. Clearing 字幕, 副字幕 and 时码 elsewhere
            // therefore updates the boxes without touching the controls directly.
            TextBox文本编辑区.SetBinding(System.Windows.Controls.TextBox.TextProperty,new Binding("字幕"){Source=M_字幕时码 });
            TextBox文本编辑区2.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("副字幕") { Source = M_字幕时码 });
            TextBox时间码编辑区.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("时码") { Source = M_字幕时码 });
            
            M_窗体参数 = new Cls窗体配置参数();
            // The menu binds to the 分行配置 object itself. The next step fills that same object from
            // the stored settings instead of replacing it, so the binding source stays the same.
            菜单.SetBinding(Menu.DataContextProperty, new Binding()
            {
                Source = M_窗体参数.分行配置
            });
            
            M_窗体参数.分行配置.全体属性 = Class配置.do读取配置();

            // Created once and reused. Each Show from 选择模板 reports back through E目录地址返回 rather
            // than by a return value.
            M_目录选择窗体 = new DirectorySelection();
            M_目录选择窗体.E目录地址返回 += M_目录选择窗体_E目录地址返回;  
        }

        /// <summary>
        /// Moving focus between the text boxes and back to the window makes each box lose focus, so
        /// its TextBox.Text binding (which updates its source on LostFocus) pushes the edited text
        /// into M_字幕时码. Callers must run this before reading 字幕, 副字幕 or 时码. Each call is made
        /// once: Focus returns false while the window is not active, yet it still moves the logical
        /// focus that the bindings follow, so waiting for true would never end.
        /// </summary>
        private bool Do更新()
        {
            // Three focus moves plus Activate make both bound boxes lose focus at least once,
            // which is what triggers their LostFocus source updates.
            TextBox时间码编辑区.Focus();
            TextBox文本编辑区.Focus();
            TextBox时间码编辑区.Focus();
            this.Activate();

            // The result is constant, so callers that test it go on in every case. The call
            // matters only for its binding side effect.
            return true;
        }

        void M_目录选择窗体_E目录地址返回(object sender, EventArgs e)
        {
           Do更新字幕模板();
        }

        private void Do更新字幕模板()
        {
            // An empty or null path, as when the window closes without a choice, leaves the
            // current template and directory unchanged.
            if (!string.IsNullOrEmpty(M_目录选择窗体.文件))
            {
                Class_文件名 文件 = new Class_文件名(M_目录选择窗体.文件);
                M_当前模板 = 文件.文件全名;
                M_当前模板目录地址 = 文件.路径;
                textBlock说明.Text = "打开模板文件:" + 文件.文件全名;
                // The template is read from the path held in 文件, while the name and directory are
                // kept apart so 选择模板 can rebuild the full path later.
                CY类_字幕读取 读取 = new CY类_字幕读取(文件.文件);
                M_字幕模板 = 读取.字幕;
            }
        }

        private void do初始化时间()
        {
            // The helper receives the interval 500, the clock text block and Do设置时间 as its
            // callback. The thread below only runs the helper's Do回调方法.
            Class新线程 博解新线程 = new Class新线程(500, textBlock时间,
                                                 new Dg时间显示回调(Do设置时间));
            M_时间显示 = new Thread(new ThreadStart(博解新线程.Do回调方法));
            // The thread handle is kept so Window_Closing can stop it.
            M_时间显示.Start();
        }

        private void Do设置时间()
        {
            textBlock时间.Text = DateTime.Now.ToLongTimeString().ToString();
            // Refreshing the statistics from the clock callback keeps the caret position and
            // counts current without handlers on every key press.
            TextBox文本编辑区_统计();          
        }
       
        /// <summary>
        /// 文本框统计
        /// </summary>
        private void TextBox文本编辑区_统计()
        {
            int i插入点;
            string s统计;
            int i行数 = TextBox文本编辑区.LineCount;
            // Text.Length counts line-break characters too. For example "ab\r\ncd" gives 6
            // characters and a LineCount of 2.
            int i字数 = TextBox文本编辑区.Text.Length;
              
            // The caret position comes from the secondary box only while it has keyboard focus;
            // otherwise the main box's SelectionStart is shown even if neither box is focused.
            if(TextBox文本编辑区2.IsFocused)
            {
                i插入点 = TextBox文本编辑区2.SelectionStart;
                s统计 = string.Format("当前 {0} 位置，", i插入点);
            }
            else
            {
                i插入点 = TextBox文本编辑区.SelectionStart;
                s统计 = string.Format("当前 {0} 位置，", i插入点);
            }
          
            s统计 += string.Format("小计 {0} 行，{1} 字",i行数,i字数); 

            // Secondary counts are appended only while that box is visible, so a hidden secondary
            // text does not appear in the status line.
            if (TextBox文本编辑区2.Visibility == Visibility.Visible)
            {
                i行数 = TextBox文本编辑区2.LineCount;
                i字数 = TextBox文本编辑区2.Text.Length;
                s统计 += string.Format("，副字幕{0}行，{1} 字", i行数, i字数);
            }
          
                    

            textBlock行列数.Text = s统计;
        }

        private void SV2_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // ScrollChanged is a routed event, so sources that are not a ScrollViewer are skipped
            // by the as-cast. Both boxes follow the same vertical offset so text rows stay beside
            // their timecode rows.
            ScrollViewer myScrollViewer = e.OriginalSource as ScrollViewer;
            if (myScrollViewer != null)
            {
                TextBox文本编辑区.ScrollToVerticalOffset(myScrollViewer.VerticalOffset);
                TextBox时间码编辑区.ScrollToVerticalOffset(myScrollViewer.VerticalOffset);
            }
        }

        /// 主窗口关闭时的处理
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (M_目录选择窗体 != null)
            {
                // The directory window is a separate non-modal window, so it is closed here before
                // the main window goes away.
                M_目录选择窗体.Close();
            }

            // Do更新 runs only when the flag is set, because of the short-circuit. Choosing Cancel
            // skips saving but does not cancel closing.
            if (richboxTextHasChanged && Do更新())
                if (MessageBox.Show("文本内容已更改\n是否保存修改？", "信息提示", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    // Saving on close writes straight to the opened file, or to a new desktop
                    // file, without a save dialog.
                    if (Cy打开文件 != null) Cls_文件操作.存盘(Cy打开文件.文件, M_字幕时码.字幕);
                    else Cls_文件操作.存盘(do返回临时文件名(), M_字幕时码.字幕);
                }
            // Settings are saved whether or not the text was saved.
            Class配置.Do保存配置(M_窗体参数.分行配置);
            M_时间显示.Abort();
            // Waits at most 10 milliseconds for the clock thread after aborting it, so closing is
            // never held up for long.
            M_时间显示.Join(10);
        }

        private void window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Do改变编辑区宽度();
        }

        private void Do改变编辑区宽度()
        {
            if (TextBox文本编辑区2.Visibility!=Visibility.Visible)
            {
                // The 200 units are left to the rest of the grid. With an ActualWidth of 1000 the
                // main box gets 800 when alone, or 400 when the secondary box shares the space.
                TextBox文本编辑区.Width = grid文本区.ActualWidth - 200;
            }
            else TextBox文本编辑区.Width = (grid文本区.ActualWidth - 200) / 2; 
        }

        private void TextBox文本编辑区_TextChanged(object sender, TextChangedEventArgs e)
        {
            richboxTextHasChanged = true;
        }

        private void MenuItem_新建_Click(object sender, RoutedEventArgs e)
        {
            if (Do询问保存())
            {
                this.Title = Assembly.GetExecutingAssembly().GetName().Name;
                // Clearing through the bound object also clears the boxes. The flag is reset
                // afterwards so change events raised by these assignments do not mark the new
                // document as edited.
                M_字幕时码.字幕 = String.Empty;
                M_字幕时码.副字幕 = String.Empty;
                M_字幕时码.时码 = String.Empty;

                Cy打开文件 = null;
                richboxTextHasChanged = false;
            }
        }

        private void 查看帮助ToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.subtitle-tool.example/");
        }

        private void 关于记事本AToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("联系邮件：contact@subtitle-tool.example");
        }

        private void 退出ToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void MenuItem_字体_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FontDialog fontDialog1 =
                new System.Windows.Forms.FontDialog();

            // The WinForms dialog starts from the main box's current family and size.
            fontDialog1.Font = new Font(TextBox文本编辑区.FontFamily.ToString(), (float)TextBox文本编辑区.FontSize);
            // The dialog result is not checked, so the font it returns is applied either way; on
            // Cancel that is the starting font.
            fontDialog1.ShowDialog();

            TextBox文本编辑区.FontFamily = new System.Windows.Media.FontFamily(fontDialog1.Font.Name);
            // The timecode box gets the same size so its rows keep the same height as the text
            // rows. Weight, style and decoration are applied to the main box only.
            TextBox文本编辑区.FontSize = TextBox时间码编辑区.FontSize = fontDialog1.Font.Size;
            if (fontDialog1.Font.Bold) TextBox文本编辑区.FontWeight = System.Windows.FontWeights.Bold;
            else TextBox文本编辑区.FontWeight = System.Windows.FontWeights.Normal;

            if (fontDialog1.Font.Italic) TextBox文本编辑区.FontStyle = System.Windows.FontStyles.Italic;
            else TextBox文本编辑区.FontStyle = System.Windows.FontStyles.Normal;

            if (fontDialog1.Font.Underline) TextBox文本编辑区.TextDecorations = System.Windows.TextDecorations.Underline;
            else TextBox文本编辑区.TextDecorations = null;
            // The dialog holds a WinForms Font, so it is disposed once its values have been
            // copied.
            fontDialog1.Dispose();
        }

        private void 打开ToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (Do询问保存())
            {
                // Only .txt and .srt files are offered. An .srt opened here is loaded as plain
                // text, not split into timecodes.
                string 打开文件名 = Cls_文件操作.返回打开的文件名("TXT FILE(*.txt),SRT FILE(*.srt)|*.srt;*.txt", null);
                if (!string.IsNullOrEmpty(打开文件名))
                {
                    Cy打开文件 = new Class_文件名(打开文件名);
                    this.Title = Cy打开文件.文件全名;
                    TextBox文本编辑区.Clear();
                    // The file is read through the opened file object and written into the control
                    // directly, not through the bound object. The flag reset follows so this load
                    // does not count as an edit.
                    TextBox文本编辑区.AppendText(Cls_文件操作.读取(Cy打开文件.文件));
                    richboxTextHasChanged = false;
                }
                else
                {
                    this.Title = Assembly.GetExecutingAssembly().GetName().Name;
                }
            }
        }

        private void 保存ToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Saves only the main text as it is; the secondary text and timecodes are not written.
            if (Do更新()) Do保存文件(M_字幕时码.字幕);
        }

        private string do返回临时文件名()
        {
            // ToFileTime gives a 100-nanosecond tick count, so each call produces a new name such
            // as a long run of digits after 文本.
            return string.Format("{0}\\文本{1}.txt",
                Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                DateTime.Now.ToFileTime());
        }

        /// <summary>
        /// 保存文件时询问是否保存
        /// </summary> 
        private bool Do询问保存()
        {
            bool 更新完成=Do更新();
            // The non-short-circuit & has no effect here, because Do更新 already ran on the line
            // above.
            if (richboxTextHasChanged & 更新完成)
            {
                if (MessageBox.Show("文本已经改动，保存吗？", "保存选择", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Go on only once the text is saved; a cancelled save dialog keeps it.
                    Do保存文件(M_字幕时码.字幕);
                    // Do保存文件 clears the flag only when a file was written, so a cancelled save
                    // dialog returns false and the caller stops.
                    return !richboxTextHasChanged;
                }
            }
            // Reached when nothing changed or the user chose No, so the caller may discard the
            // text.
            return true;
        }

        /// <summary>
        /// When no timecodes exist yet, they are built from the configured length and start time,
        /// counted at 25 frames a second as the DS generator counts them, and the secondary lines
        /// are included only while that box is visible. Otherwise the
        /// existing timecodes are used as they are.
        /// </summary>
        private void MenuItem_保存Avid_Click(object sender, RoutedEventArgs e)
        {
            bool 更新完成 = Do更新();
            if (更新完成)
            {
                string 保存内容;
                if (string.IsNullOrEmpty(M_字幕时码.时码))
                {
                    JG_生成字幕参数 生成参数 = new JG_生成字幕参数();
                    生成参数.分行内容 = M_字幕时码.字幕行;
                    // For example, a configured length of 3 and start time of 10 become 75 and
                    // 250.
                    生成参数.字幕长度 = M_窗体参数.分行配置.字幕长度 * 25;
                    生成参数.起始时间 = M_窗体参数.分行配置.起始时间 * 25;

                    if (TextBox文本编辑区2.Visibility == Visibility.Visible)
                        生成参数.副分行内容 = M_字幕时码.副字幕行;
                    else 生成参数.副分行内容 = null;

                    Class返回AVID格式 返回 = new Class返回AVID格式(生成参数);
                    保存内容 = 返回.带字幕格式的文本;
                }
                else
                {
                    // Existing timecodes are passed with the whole shared object, so the main and
                    // secondary texts go with them.
                    保存内容 = new Class返回AVID格式(M_字幕时码).带字幕格式的文本;
                }
                Do保存文件(保存内容);
            }
        }

        /// <summary>
        /// Same selection of timecode source as the Avid export, producing SRT text instead. The
        /// configured values are multiplied by 999, the SRT unit, as 生成字幕 does.
        /// </summary>
        private void MenuItem_保存SRT_Click(object sender, RoutedEventArgs e)
        {
            bool 更新完成 = Do更新();
            if (更新完成)
            {
                string 保存内容;
                if (string.IsNullOrEmpty(M_字幕时码.时码))
                {
                    JG_生成字幕参数 生成参数 = new JG_生成字幕参数();
                    生成参数.分行内容 = M_字幕时码.字幕行;
                    // For example, a configured length of 3 becomes 2997 and a start time of 10
                    // becomes 9990.
                    生成参数.字幕长度 = M_窗体参数.分行配置.字幕长度 * 999;
                    生成参数.起始时间 = M_窗体参数.分行配置.起始时间 * 999;

                    if (TextBox文本编辑区2.Visibility == Visibility.Visible)
                        生成参数.副分行内容 = M_字幕时码.副字幕行;
                    else 生成参数.副分行内容 = null;

                    Class返回SRT格式 返回 = new Class返回SRT格式(生成参数);
                    保存内容 = 返回.带字幕格式的文本;
                }
                else
                {
                    保存内容 = new Class返回SRT格式(M_字幕时码).带字幕格式的文本;
                }

                Do保存文件(保存内容);
            }
        }

        /// 保存文件
        private void Do保存文件(string 保存内容)
        {
            // Flushes the bindings once more before writing, even though callers passed in text
            // they had already read.
            bool 更新完成 = Do更新();
            if (更新完成)
            {
                string 保存文件名 = Cls_文件操作.返回保存的文件名();
                if (!string.IsNullOrEmpty(保存文件名))
                {
                    Cls_文件操作.存盘(保存文件名, 保存内容);
                    // The flag is cleared only after a file was written. Do询问保存 relies on this to
                    // detect a cancelled dialog.
                    richboxTextHasChanged = false;
                }
            }
        }

        private void 使用帮助ToolStripMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Appends to the main text box, so showing help changes the document and sets the
            // dirty flag like any other edit.
            TextBox文本编辑区.AppendText(
            "使用帮助：\n版权所有者：示例电视台“示例作者”，\n" +
            "\t(下载网站：http://www.subtitle-tool.example/) ，欢迎传播！\n"
            + "程序的功能：保存Avid、Edius中的插件字幕格式、唱词格式SRT\n"
            + "\t程序只能打开TXT文件，或者粘贴文本进来。\n"
            + "菜单-编辑：副字幕行是输入第二行的字幕，比如中文对照。\n"
            + "菜单-分行：根据设置，去除或保留所有的标点符号。\n"
            + "菜单-字幕：在本程序的目录下生成Edius专用字幕文件。\n"
            + "菜单-样式：选择字幕模板、并修改字幕模板下全部字幕的样式，或者将其居中。\n"
            + "\t在Edius中生成的默认字幕模板，请只保留一行文字。\n"
            + "\t预览并不与Edius显示一致，但是设置会保存到字幕。\n"
            );
        }

        private void MenuItem_副字幕行_Click(object sender, RoutedEventArgs e)
        {
            if (TextBox文本编辑区2.Visibility == Visibility.Visible)
                TextBox文本编辑区2.Visibility = Visibility.Hidden;
            else TextBox文本编辑区2.Visibility = Visibility.Visible;
            Do改变编辑区宽度();   
        }

        /// <summary>
        /// Replaces the main text, the secondary text and the timecodes together, so the three stay
        /// line-aligned. A file that fails to import leaves them as they are.
        /// </summary>
        private void MenuItem_导入STR格式_Click(object sender, RoutedEventArgs e)
        {
            if (Do询问保存())
            {
                // Do询问保存 runs first, so the current text is saved or discarded before it is
                // overwritten.
                string 打开文件名 = Cls_文件操作.返回打开的文件名("SRT FILE(*.srt)|*.srt", null);
                if (!string.IsNullOrEmpty(打开文件名))
                {
                    导入SRT字幕生成 导入 = new 导入SRT字幕生成(Cls_文件操作.读取(打开文件名));
                    // A null result from the importer returns silently, with no message and no
                    // change to the title or the open file.
                    if (导入.字幕时码 == null) return;
                    Cy打开文件 = new Class_文件名(打开文件名);
                    this.Title = 打开文件名;
                    M_字幕时码.字幕 = 导入.字幕时码.字幕;
                    M_字幕时码.副字幕 = 导入.字幕时码.副字幕;
                    M_字幕时码.时码 = 导入.字幕时码.时码;
                    textBlock说明.Text = "完成导入STR文件。";
                    richboxTextHasChanged = false;
                }
                else
                {
                    // Also shown when the file dialog is simply cancelled, because an empty name
                    // is handled here.
                    MessageBox.Show("导入出错，没有生成相应文件。");
                }
            }
        }

        private void MenuItem_分行_Click(object sender, RoutedEventArgs e)
        {
            // The else message is shown only when the main text is empty, since Do更新 returns true.
            if (Do更新() && !string.IsNullOrEmpty(M_字幕时码.字幕))
            {
                if (MessageBox.Show("马上进行分行\n是否分行？", "信息提示", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    Cls_文本分行 分行 = new Cls_文本分行(M_字幕时码.字幕行, M_窗体参数.分行配置);
                    // Writing 字幕行 back through the shared object refreshes the main box with the
                    // split lines.
                    M_字幕时码.字幕行 = 分行.文本分行();
                    MessageBox.Show("分行完成！");
                }
            }
            else MessageBox.Show("并没有可以分行的文本", "信息提示");
        }

        private void MenuItem_选择模板_Click(object sender, RoutedEventArgs e)
        {
            // Preselects the current template. The reply comes later through E目录地址返回 because Show
            // does not block.
            M_目录选择窗体.文件 = M_当前模板目录地址 + "\\" + M_当前模板;
            M_目录选择窗体.Show();
        }

        private void MenuItem_模板预览_Click(object sender, RoutedEventArgs e)
        {
            TemplatePreview 预览 = new TemplatePreview(M_字幕模板);
            // The preview is non-modal, so its edited template replaces M_字幕模板 whenever it reports
            // back, and later generation or restyling uses that template.
            预览.返回预览事件 += new de_返回字幕属性(预览返回);
            预览.Show();
        }

        private void 预览返回(JG_字幕结构 value)
        {
            M_字幕模板 = value;
        }

        private void MenuItem_生成字幕_Click(object sender, RoutedEventArgs e)
        {
            bool 更新完成 = Do更新();
            if (!string.IsNullOrEmpty(M_字幕时码.字幕) & 更新完成)
            {
                string 字幕生成时总文件名;
                CY类_Edius字幕生成 EDIUS字幕生成;
                string srt_str;
                MessageBoxResult 确认;

                if (string.IsNullOrEmpty(M_字幕时码.时码))
                {
                    int 帧数 = 999;
                    // The generated timecodes are stored in the shared object, so the timecode box
                    // shows them and later exports reuse them instead of generating again.
                    M_字幕时码.时码 = Class_时码转换.Srt时码集生成(M_字幕时码.字幕行.Length,
                        M_窗体参数.分行配置.字幕长度 * 帧数, M_窗体参数.分行配置.起始时间 * 帧数
                        );
                }
                
                if (Cy打开文件 != null)
                {
                    字幕生成时总文件名 = Cy打开文件.文件名;
                }
                else
                {
                    // Without an opened file the base name is the current date, so generating
                    // twice on one day reuses the same name.
                    字幕生成时总文件名 = DateTime.Now.ToString("yyyyMMdd") ;
                }

                EDIUS字幕生成 = new CY类_Edius字幕生成();
                EDIUS字幕生成.填满间隙 = M_窗体参数.分行配置.填满间隙;
                EDIUS字幕生成.结尾延长 = M_窗体参数.分行配置.结尾延长;
                EDIUS字幕生成.字幕模板 = M_字幕模板;
                // Every output file uses this prefix, so the .srt and .txt written below land
                // beside the Edius files in the new time-based folder.
                EDIUS字幕生成.带目录的总文件名前缀 = Class目录操作.建立时间目录() + "\\" + 字幕生成时总文件名;
                EDIUS字幕生成.字幕时码集合 = M_字幕时码;
                EDIUS字幕生成.Edius字幕生成();
                // The SRT is built from the collection after Edius字幕生成 has run, so it carries
                // whatever that step left in the timecodes.
                srt_str = new Class返回SRT格式(EDIUS字幕生成.字幕时码集合).带字幕格式的文本;
                Cls_文件操作.存盘(EDIUS字幕生成.带目录的总文件名前缀 + ".srt", srt_str);
               
                Cls_文件操作.存盘(EDIUS字幕生成.带目录的总文件名前缀 + ".txt", EDIUS字幕生成.字幕文本);

                确认 = MessageBox.Show("生成完成!打开生成目录吗？", "信息提示", MessageBoxButton.OKCancel);
                if (确认 == MessageBoxResult.OK)
                {
                    // Opens the program's working directory in the shell, not the time-based
                    // folder made above.
                    Process.Start(Environment.CurrentDirectory);
                }
            }
            else MessageBox.Show("没有可以生成的文本", "信息提示");
        }

        private void MenuItem_字幕居中_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult 确认;
            确认 = MessageBox.Show("将居中模板目录下的字幕(标准字幕为黑体)，是否进行？", "居中",
                 MessageBoxButton.YesNo);
            // Works on the folder of the current template, using the centre offset from the
            // line-split settings.
            if (确认 == MessageBoxResult.Yes) Do字幕修改为居中(M_当前模板目录地址, M_窗体参数.分行配置.居中偏移);

        }

        private void Do字幕修改为居中(string 目录地址, int 偏移值)
        {
            DirectoryInfo OpenFoder = new DirectoryInfo(目录地址);
            FileInfo[] 文件组 = OpenFoder.GetFiles();
            if (文件组 != null)
            {        
                Class字幕居中处理 居中;
                居中 = new Class字幕居中处理();

                类.Class_进度条 进度 =new 类.Class_进度条();
                // The progress maximum counts every file, and the loop steps once per file
                // including skipped ones, so the bar reaches its end.
                进度.最大值 = 文件组.Length;
                
                foreach (FileInfo fl in 文件组)
                {
                    // The extension check is case-insensitive, so .ETL files are handled too.
                    // Other files are left untouched.
                    if (fl.Extension.ToLower() == ".etl")
                    {
                        // One processor object is reused, with its file name and offset set again
                        // before each file.
                        居中.文件名 = fl.FullName;
                        居中.偏移值 = 偏移值;
                        居中.Do修改字幕居中();
                    }
                    进度.下一步();
                }
                进度.关闭();
                MessageBox.Show("居中修改完成。");
            }
            else MessageBox.Show("居中修改失败。");
        }

        private void MenuItem_更换样式_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult 确认;
            确认 = MessageBox.Show("将修改模板目录下的字幕样式，是否进行？", "样式",
                 MessageBoxButton.YesNo);
            if (确认 == MessageBoxResult.Yes) Do字幕更换模板(M_当前模板目录地址);
        }

        /// <summary>
        /// Restyles with the current template: the one chosen in the directory window, as it was
        /// loaded when chosen, with any edits made in the preview since.
        /// </summary>
        private void Do字幕更换模板(string 目录地址)
        {
            DirectoryInfo OpenFoder = new DirectoryInfo(目录地址);
            FileInfo[] 文件组 = OpenFoder.GetFiles();
            if (文件组 != null)
            {
                Class样式修改 修改样式 = new Class样式修改();
                // Every .etl file in the folder receives this single template object.
                修改样式.字幕模板 = M_字幕模板;

                类.Class_进度条 进度 = new 类.Class_进度条();
                进度.最大值 = 文件组.Length;
                foreach (FileInfo fl in 文件组)
                {
                    if (fl.Extension.ToLower() == ".etl")
                    {
                        // The reused object gets a new target before each Do样式修改, so files are
                        // processed one at a time in directory order.
                        修改样式.待修改字幕的文件名 = fl.FullName;
                        修改样式.Do样式修改();
                    }
                    进度.下一步();
                }
                进度.关闭();
                MessageBox.Show("样式修改完成。");
            }
            else
                MessageBox.Show("样式修改失败。");
        }

        


    }
}
