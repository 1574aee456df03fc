/*
 * Shows a window for editing one caption template and hands the edited settings back when it
 * closes. The constructor fills the font list and creates the Cls字幕 holder. It then binds the
 * grid's DataContext to the holder's 字幕结构 object, fills the combo lists, copies the incoming
 * JG_字幕结构 into that object and sizes the preview. On close, 窗体到参数 copies the values back into
 * BL_预览, and 返回预览事件 passes it to any subscriber. The vertical-text and emboss-side flags travel as
 * 1 or 0, and the frame width picks the format and aspect indexes.
 */
using 我的记事本;
using System;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace 我的记事本
{
    /// <summary>
    /// TemplatePreview.xaml 的交互逻辑
    /// </summary>
    public partial class TemplatePreview : Window
    {
        /// <summary>
        /// Template received by the constructor. It is read to fill the form and overwritten field
        /// by field on close.
        /// </summary>
        JG_字幕结构 BL_预览;
        Cls字幕 Cy字幕结构;
        /// <summary>
        /// Format index set from the incoming frame width. It is kept so 窗体到参数 rewrites the frame
        /// size only when the user picked a different format.
        /// </summary>
        int 原视频格式;
        public event de_返回字幕属性 返回预览事件;

        public TemplatePreview ( JG_字幕结构 预览参数 )
        {
            InitializeComponent();
            BL_预览 = 预览参数;
            HS显示字体库();
            // 初始化 must run before 显示到窗体, which writes into Cy字幕结构 and would hit a null reference
            // otherwise.
            初始化();
            显示到窗体();
        }

        void 初始化()
        {
            Cy字幕结构 = new Cls字幕();
            Binding myBinding = new Binding();
            myBinding.Source = Cy字幕结构.字幕结构;
            // With a Source and no Path, the DataContext becomes the object 字幕结构 holds right now.
            // 显示到窗体 and 窗体到参数 change that object's properties, so assigning a new object to 字幕结构
            // later would leave the grid on the old one.
            BindingOperations.SetBinding( grid窗体, FrameworkElement.DataContextProperty, myBinding );
            HS添加帧尺寸();
            HS添加视频格式();
            HS添加字幕类型();
            HS添加宽高比();
        }

        private void HS显示字体库()
        {
            using System.Drawing.Text.InstalledFontCollection 字体库 = new InstalledFontCollection();//实例化对象
            foreach (System.Drawing.FontFamily 字体名 in 字体库.Families)
                listbox字体库.Items.Add( 字体名.Name );
        }

        private void HS添加帧尺寸()
        {
            // The items appear in the same width order as the 0 to 3 format indexes chosen in
            // 显示到窗体.
            comboBox_帧尺寸.Items.Add( "1920 x 1080" );
            comboBox_帧尺寸.Items.Add( "720 x 576" );
            comboBox_帧尺寸.Items.Add( "2048 x 1080" );
            comboBox_帧尺寸.Items.Add( "3840 x 2160" );
        }

        private void HS添加视频格式()
        {
            // Positions 0 to 3 line up with the 视频格式 values set in 显示到窗体: 1920 gives 0, 720 gives
            // 1, 2048 gives 2 and 3840 gives 3.
            comboBox_视频格式.Items.Add( "高清" );
            comboBox_视频格式.Items.Add( "标清" );
            comboBox_视频格式.Items.Add( "2K" );
            comboBox_视频格式.Items.Add( "4K" );
        }

        private void HS添加字幕类型()
        {
            comboBox_字幕类型.Items.Add( "静止" );
            comboBox_字幕类型.Items.Add( "滚动(从下)" );
            comboBox_字幕类型.Items.Add( "滚动(从上)" );
            comboBox_字幕类型.Items.Add( "爬动(从右)" );
            comboBox_字幕类型.Items.Add( "爬动(从左)" );
        }

        private void HS添加宽高比()
        {
            // Positions line up with the 宽高比 values from 显示到窗体: 720 selects 1 (4 : 3), 2048
            // selects 2 (1.85 : 1), and other widths select 0 (16 : 9).
            comboBox_宽高比.Items.Add( "16 : 9" );
            comboBox_宽高比.Items.Add( "4 : 3" );
            comboBox_宽高比.Items.Add( "1.85 : 1" );
            comboBox_宽高比.Items.Add( "2.35 : 1" );
        }


        private void Window_Closed(object sender, EventArgs e)
        {
            // Copies the edits back before raising the event. The null-conditional call skips the
            // event when nothing is subscribed.
            窗体到参数();
            返回预览事件?.Invoke(BL_预览);
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        void 显示到窗体()
        {
            Cy字幕结构.字幕结构.文本 = BL_预览.m_sText_CCtsTitleObject;
            Cy字幕结构.字幕结构.字体 = BL_预览.m_sFontName_CCtsTitleObject;
            Cy字幕结构.字幕结构.字号 = BL_预览.iSize_TitleFont;
            Cy字幕结构.字幕结构.粗体 = BL_预览.bBold_TitleFont;
            Cy字幕结构.字幕结构.斜体 = BL_预览.bItalic_TitleFont;
            Cy字幕结构.字幕结构.下划线 = BL_预览.bUnderline_TitleFont;
            Cy字幕结构.字幕结构.排列 = BL_预览.iAlignment_TitleFont;
            // true becomes 1 and false becomes 0; 窗体到参数 reverses this, treating only 1 as true.
            Cy字幕结构.字幕结构.纵横 = BL_预览.bVertical_TitleFont == true ? 1 : 0;//转换为int
            Cy字幕结构.字幕结构.字间距 = BL_预览.iCharSpace_TitleFont;
            Cy字幕结构.字幕结构.行间距 = BL_预览.iLineSpace_TitleFont;

            Cy字幕结构.字幕结构.固定宽高比 = BL_预览.m_bTransformRatioMode_CCtsTitleObject;
            Cy字幕结构.字幕结构.变换X = BL_预览.X_TitleRectF_2;
            Cy字幕结构.字幕结构.变换Y = BL_预览.Y_TitleRectF_2;
            Cy字幕结构.字幕结构.变换宽度 = BL_预览.Width_TitleRectF_2;
            Cy字幕结构.字幕结构.变换高度 = BL_预览.Height_TitleRectF_2;

            Cy字幕结构.字幕结构.边缘 = BL_预览.bEnable_TitleEdge;
            Cy字幕结构.字幕结构.边缘实边宽度 = BL_预览.fWidth_TitleEdge;
            Cy字幕结构.字幕结构.边缘柔边宽度 = BL_预览.fWidthSoft_TitleEdge;

            Cy字幕结构.字幕结构.阴影 = BL_预览.bEnable_TitleShadow;
            Cy字幕结构.字幕结构.阴影实边宽度 = BL_预览.fWidthHard_TitleShadow;
            Cy字幕结构.字幕结构.阴影柔边宽度 = BL_预览.fWidthSoft_TitleShadow;
            Cy字幕结构.字幕结构.阴影横向位移 = BL_预览.iOffsetX_TitleShadow;
            Cy字幕结构.字幕结构.阴影纵向位移 = BL_预览.iOffsetY_TitleShadow;

            Cy字幕结构.字幕结构 .浮雕 = BL_预览.bEnable_TitleEmboss;
            Cy字幕结构.字幕结构.浮雕内外部 = BL_预览.bOutside_TitleEmboss == true ? 1 : 0; //二进制转换 int
            Cy字幕结构.字幕结构.浮雕角度 = BL_预览.iFilter_TitleEmboss;
            Cy字幕结构.字幕结构.浮雕边缘高度 = BL_预览.iEdgeHeight_TitleEmboss;
            Cy字幕结构.字幕结构.浮雕照明X轴 = BL_预览.iLightX_TitleEmboss;
            Cy字幕结构.字幕结构.浮雕照明Y轴 = BL_预览.iLightY_TitleEmboss;
            Cy字幕结构.字幕结构.浮雕照明Z轴 = BL_预览.iLightZ_TitleEmboss;

            Cy字幕结构.字幕结构.模糊 = BL_预览.bEnable_TitleBlur;
            Cy字幕结构.字幕结构.模糊文本 = BL_预览.iFillEdgeBlur_TitleBlur;
            Cy字幕结构.字幕结构.模糊边缘 = BL_预览.iEdgeBlur_TitleBlur;
            Cy字幕结构.字幕结构.模糊阴影 = BL_预览.iShadowBlur_TitleBlur;
            Cy字幕结构.字幕结构.字幕类型 = BL_预览.TitleType;

            // Only four widths are recognised. Anything else falls to default and shows as format
            // 3 with aspect 0, the same as 3840; this includes the 4096 that HS_视频分辨率赋值 writes for
            // DCI_4K.
            switch (BL_预览.FrameSizeX)
            {
                case 720:
                    Cy字幕结构.字幕结构.视频格式 = 1;
                    Cy字幕结构.字幕结构.宽高比 = 1;
                    break;
                case 2048:
                    Cy字幕结构.字幕结构.视频格式 = 2;
                    Cy字幕结构.字幕结构.宽高比 = 2;
                    break;
                case 3840:
                    Cy字幕结构.字幕结构.视频格式 = 3;
                    Cy字幕结构.字幕结构.宽高比 = 0;
                    break;
                case 1920:
                    Cy字幕结构.字幕结构.视频格式 = 0;
                    Cy字幕结构.字幕结构.宽高比 = 0;
                    break;
                default:
                    Cy字幕结构.字幕结构.视频格式 = 3;
                    Cy字幕结构.字幕结构.宽高比 = 0;
                    break;
            }
            原视频格式 = Cy字幕结构.字幕结构.视频格式;

            HS_字幕显示窗口大小(BL_预览.FrameSizeX, BL_预览.FrameSizeY);
            // The float rectangle position is truncated to int before scaling.
            HS_字幕在窗口的位置((int)BL_预览.X_TitleRectF_2, (int)BL_预览.Y_TitleRectF_2);
        }

        void HS_字幕在窗口的位置(int X , int Y)
        {
            // (X + X) / 5 scales by 0.4 with integer division, matching the panel scale in
            // HS_字幕显示窗口大小. For example, X = 100 gives a left margin of 40.
            textblock_预览文字.Margin = new Thickness(((X + X) / 5), ((Y + Y) / 5), 0, 0);
        }

        void HS_字幕显示窗口大小(int X, int Y)
        {
            // Same 0.4 scale. 1920 x 1080 gives a 768 x 432 panel and, after the 250 and 200
            // margins, a 1018 x 632 window. 720 x 576 gives 288 x 230, and its 538 x 430 window is
            // raised to the 960 x 540 minimum.
            int 宽度 = (X + X) / 5;
            int 高度 = (Y + Y) / 5;
            panel_预览屏幕.Width = 宽度; panel_预览屏幕.Height = 高度;
            宽度 = 宽度 + 250; 高度 = 高度 + 200;
            // 窗口最小宽高限制    
            if (宽度 < 960) 宽度 = 960;
            if (高度 < 540) 高度 = 540;
            // 窗体大小限制
            this.MaxWidth  = this.MinWidth  = 宽度;
            this.MaxHeight = this.MinHeight = 高度;
        }

        /// <summary>
        /// Writes frame size and aspect fields straight into BL_预览; any E_分辨率 value not listed
        /// takes the 1920 x 1080 default.
        /// </summary>
        void HS_视频分辨率赋值(E_分辨率 分辨率)
        {
            switch (分辨率)
            {
                case E_分辨率.标清:
                    BL_预览.FrameSizeX = 720;
                    BL_预览.FrameSizeY = 576;
                    BL_预览.FrameAspectNumerator = 16;
                    BL_预览.FrameAspectDenominator = 15;
                    break;
                case E_分辨率.DCI_2K:
                    BL_预览.FrameSizeX = 2048;
                    BL_预览.FrameSizeY = 1080;
                    BL_预览.FrameAspectNumerator = 2048;
                    BL_预览.FrameAspectDenominator = 2048;
                    break;
                case E_分辨率.DCI_4K:
                    BL_预览.FrameSizeX = 4096;
                    BL_预览.FrameSizeY = 2160;
                    BL_预览.FrameAspectNumerator = 4096;
                    BL_预览.FrameAspectDenominator = 4096;
                    break;
                default:
                    BL_预览.FrameSizeX = 1920;
                    BL_预览.FrameSizeY = 1080;
                    BL_预览.FrameAspectNumerator = 1920;
                    BL_预览.FrameAspectDenominator = 1920;
                    break;
            }
        }

        /// <summary>
        /// Copies every edited field back in the same grouping 显示到窗体 used, converting the 1 or 0
        /// ints back to Boolean flags.
        /// </summary>
        void 窗体到参数()
        {
            BL_预览.m_sText_CCtsTitleObject = Cy字幕结构.字幕结构.文本;
            BL_预览.m_sFontName_CCtsTitleObject = Cy字幕结构.字幕结构.字体;
            BL_预览.iSize_TitleFont = Cy字幕结构.字幕结构.字号;
            BL_预览.bBold_TitleFont = Cy字幕结构.字幕结构.粗体;
            BL_预览.bItalic_TitleFont = Cy字幕结构.字幕结构.斜体;
            BL_预览.iAlignment_TitleFont = Cy字幕结构.字幕结构.排列;
            BL_预览.bUnderline_TitleFont = Cy字幕结构.字幕结构.下划线;
            // Any value other than 1, not only 0, clears the vertical flag.
            if (Cy字幕结构.字幕结构.纵横 == 1) BL_预览.bVertical_TitleFont = true; else BL_预览.bVertical_TitleFont = false;
            BL_预览.iCharSpace_TitleFont = Cy字幕结构.字幕结构.字间距;
            BL_预览.iLineSpace_TitleFont = Cy字幕结构.字幕结构.行间距;

            BL_预览.m_bTransformRatioMode_CCtsTitleObject = Cy字幕结构.字幕结构.固定宽高比;
            BL_预览.X_TitleRectF_2 = Cy字幕结构.字幕结构.变换X;
            BL_预览.Y_TitleRectF_2 = Cy字幕结构.字幕结构.变换Y;
            BL_预览.Width_TitleRectF_2 = Cy字幕结构.字幕结构.变换宽度;
            BL_预览.Height_TitleRectF_2 = Cy字幕结构.字幕结构.变换高度;

            BL_预览.bEnable_TitleEdge = Cy字幕结构.字幕结构.边缘;
            BL_预览.fWidth_TitleEdge = Cy字幕结构.字幕结构.边缘实边宽度;
            BL_预览.fWidthSoft_TitleEdge = Cy字幕结构.字幕结构.边缘柔边宽度;

            BL_预览.bEnable_TitleShadow = Cy字幕结构.字幕结构.阴影;
            BL_预览.fWidthHard_TitleShadow = Cy字幕结构.字幕结构.阴影实边宽度;
            BL_预览.fWidthSoft_TitleShadow = Cy字幕结构.字幕结构.阴影柔边宽度;
            BL_预览.iOffsetX_TitleShadow = Cy字幕结构.字幕结构.阴影横向位移;
            BL_预览.iOffsetY_TitleShadow = Cy字幕结构.字幕结构.阴影纵向位移;

            BL_预览.bEnable_TitleEmboss = Cy字幕结构.字幕结构.浮雕;
            // As with 纵横, only 1 means outside; every other value gives false.
            if (Cy字幕结构.字幕结构.浮雕内外部 == 1) BL_预览.bOutside_TitleEmboss = true; else BL_预览.bOutside_TitleEmboss = false;
            BL_预览.iFilter_TitleEmboss = Cy字幕结构.字幕结构.浮雕角度;
            BL_预览.iEdgeHeight_TitleEmboss = Cy字幕结构.字幕结构.浮雕边缘高度;
            BL_预览.iLightX_TitleEmboss = Cy字幕结构.字幕结构.浮雕照明X轴;
            BL_预览.iLightY_TitleEmboss = Cy字幕结构.字幕结构.浮雕照明Y轴;
            BL_预览.iLightZ_TitleEmboss = Cy字幕结构.字幕结构.浮雕照明Z轴;

            BL_预览.bEnable_TitleBlur = Cy字幕结构.字幕结构.模糊;
            BL_预览.iFillEdgeBlur_TitleBlur = Cy字幕结构.字幕结构.模糊文本;
            BL_预览.iEdgeBlur_TitleBlur = Cy字幕结构.字幕结构.模糊边缘;
            BL_预览.iShadowBlur_TitleBlur = Cy字幕结构.字幕结构.模糊阴影;
            BL_预览.TitleType = Cy字幕结构.字幕结构.字幕类型;
            // The cast relies on E_分辨率 values matching the order of the 视频格式 items. The frame size
            // is taken from the format combo, not from the unbound 帧尺寸 combo, and only when the
            // format was changed here: a size that shares an item with another (3840 and 4096 both
            // show as 4K) stays as the template has it.
            if (Cy字幕结构.字幕结构.视频格式 != 原视频格式)
                HS_视频分辨率赋值( ( E_分辨率 ) comboBox_视频格式.SelectedIndex ); 
        }//窗体到参数
    }// partial class TemplatePreview
}// namespace
