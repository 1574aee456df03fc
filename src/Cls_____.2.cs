/*
 * Reads one title template XML file into a flat value-type record of frame, text, font, fill,
 * edge, shadow, blur, emboss and geometry settings. Creating the reader with a path loads the file
 * at once and stores the filled record in a property; there is no separate load call. The loader
 * walks fixed element paths under the TitleDocument root, takes only the first text object, and
 * converts each child element's text to the field's type. Missing child elements become null for
 * strings, 0 for numbers and true for booleans. A missing section, unreadable file or malformed
 * number stops the read, shows a message box and returns only the fields filled before the
 * failure.
 */
using System;
using System.Globalization;
using System.Xml;

namespace 我的记事本
{
    /// <summary>
    /// Settings record for one title document. Most properties are named after their XML element
    /// plus a suffix for the section they are read from, so iSize_TitleFont comes from
    /// TitleFont/iSize. It is a struct, so every assignment or property read copies it, and a
    /// change must be made on a local copy and assigned back.
    /// </summary>
    public struct JG_字幕结构
    {
        /*20160915更新，新增1个版本号Version和1个作者Author
         * 
         * <TitleDocument>
  <Version>3.099</Version>   
  <Author></Author>
  <FrameSizeX>1920</FrameSizeX>
  <FrameSizeY>1080</FrameSizeY>
  <FrameAspectNumerator>16</FrameAspectNumerator>
  <FrameAspectDenominator>9</FrameAspectDenominator>
  <TitleType>0</TitleType>
  <RollPages>6</RollPages>
  <CrawlPages>6</CrawlPages>
         */
        #region 版本、作者、头帧、字幕类型、滚动速度、提升速度
        public string Version { get; set; }
        /// <summary>
        /// Null when the Author element is absent. An empty element gives an empty string, not
        /// null, because the loader returns InnerText whenever the element exists.
        /// </summary>
        public string Author { get; set; }
        /// <summary>
        /// These frame, type and page values are 0 when their elements are missing, because the
        /// loader passes a null string to Convert.ToInt32. Empty or non-numeric text throws
        /// instead.
        /// </summary>
        public int FrameSizeX { get; set; }
        public int FrameSizeY { get; set; }
        public int FrameAspectNumerator { get; set; }
        public int FrameAspectDenominator { get; set; }
        public int TitleType { get; set; }
        public int RollPages { get; set; }
        public int CrawlPages { get; set; }
        #endregion
        #region 文本内容、字体名
        /// <summary>
        /// These string properties hold the element text as written, or null when the element is
        /// absent. The shown code does not check or resolve the file paths.
        /// </summary>
        public string m_sText_CCtsTitleObject { get; set; }
        public string m_sFontName_CCtsTitleObject { get; set; }
        public string m_sFillTextureFilePath_CCtsTitleObject { get; set; }
        public string m_sEdgeTextureFilePath_CCtsTitleObject { get; set; }
        public string m_sImageFilePath_CCtsTitleObject { get; set; }
        #endregion
        #region int类型
        /// <summary>
        /// Read with Convert.ToInt32, so a word such as TRUE in any of these elements throws and
        /// ends the load. Only m_bRightAngled accepts boolean words.
        /// </summary>
        public int dashStyle_CCtsTitleObject { get; set; }
        public int startCap_CCtsTitleObject { get; set; }
        public int endCap_CCtsTitleObject { get; set; }
        public int eSelect_CCtsTitleObject { get; set; }
        public int m_bRoundRectangle_CCtsTitleObject { get; set; }
        /// <summary>
        /// True unless the element text is exactly "0". A missing element, or text such as FALSE,
        /// also gives true.
        /// </summary>
        public bool m_bTransformRatioMode_CCtsTitleObject { get; set; }
        /// <summary>
        /// Holds 1 or 0 when the file has a boolean word, and otherwise the parsed integer. Values
        /// other than 0 and 1 are kept unchanged.
        /// </summary>
        public int m_bRightAngled_CCtsTitleObject { get; set; }
        //取值为 TRUE、FALSE
        #endregion
        #region Int64类型
        public long bMatrix_CCtsTitleObject { get; set; }
        #endregion
        #region single类型
        /// <summary>
        /// Six single-precision values read from elements0 through elements5, each defaulting to 0
        /// when its element is missing.
        /// </summary>
        public float elements0_CCtsTitleObject { get; set; }
        public float elements1_CCtsTitleObject { get; set; }
        public float elements2_CCtsTitleObject { get; set; }
        public float elements3_CCtsTitleObject { get; set; }
        public float elements4_CCtsTitleObject { get; set; }
        public float elements5_CCtsTitleObject { get; set; }
        #endregion

        #region 字体
        /// <summary>
        /// 在【TitleFont】下
        /// </summary>
        ///  
        /*20160915更新，新增1个初始渐隐时间和1个初始渐现时间，目前未支持
         * <TitleFont>
        <iInitFadeOut>5</iInitFadeOut>
        <iInitFadeIn>5</iInitFadeIn>
        <iSize>72</iSize>
         */
        public int iInitFadeOut_TitleFont { get; set; }
        public int iInitFadeIn_TitleFont { get; set; }
        /// <summary>
        /// Integer font size. A decimal value such as 72.5 cannot be converted to int, so it ends
        /// the load.
        /// </summary>
        public int iSize_TitleFont { get; set; }
        /// <summary>
        /// The five font flags follow the same rule as every boolean in this record: only the exact
        /// text "0" reads as false.
        /// </summary>
        public bool bVertical_TitleFont { get; set; }
        public bool bBold_TitleFont { get; set; }
        public bool bItalic_TitleFont { get; set; }
        public bool bUnderline_TitleFont { get; set; }
        public bool bAutoFontSize_TitleFont { get; set; }
        public int iCharSpace_TitleFont { get; set; }
        public int iLineSpace_TitleFont { get; set; }
        public int iAlignment_TitleFont { get; set; }
        #endregion
        #region 填充颜色
        /// <summary>
        /// 在【TitleFillColor】下
        /// </summary>
        public bool bEnableTexture_TitleFillColor { get; set; }
        public bool bEnable_TitleFillColor { get; set; }
        /// <summary>
        /// The loader reads all seven color slots no matter what iColorNum says. Any slot missing
        /// from the file is 0.
        /// </summary>
        public int iColorNum_TitleFillColor { get; set; }
        public int color0_TitleFillColor { get; set; }
        public int color1_TitleFillColor { get; set; }
        public int color2_TitleFillColor { get; set; }
        public int color3_TitleFillColor { get; set; }
        public int color4_TitleFillColor { get; set; }
        public int color5_TitleFillColor { get; set; }
        public int color6_TitleFillColor { get; set; }
        /// <summary>
        /// Parsed as a float with the invariant culture, like every float field in this record.
        /// </summary>
        public float fDirection_TitleFillColor { get; set; }
        #endregion
        #region 描边
        /// <summary>
        /// 在【TitleEdge】下
        /// </summary>
        public bool bEnableTexture_TitleEdge { get; set; }
        public bool bEnable_TitleEdge { get; set; }
        /// <summary>
        /// The edge color count and slots are read the same way as the fill colors: all seven slots
        /// are read, and missing ones default to 0.
        /// </summary>
        public int iColorNum_TitleEdge { get; set; }
        public int color0_TitleEdge { get; set; }
        public int color1_TitleEdge { get; set; }
        public int color2_TitleEdge { get; set; }
        public int color3_TitleEdge { get; set; }
        public int color4_TitleEdge { get; set; }
        public int color5_TitleEdge { get; set; }
        public int color6_TitleEdge { get; set; }
        /// <summary>
        /// The edge widths and direction are floats, so a decimal such as 2.5 is accepted here,
        /// unlike in the integer fields.
        /// </summary>
        public float fWidth_TitleEdge { get; set; }
        public float fWidthSoft_TitleEdge { get; set; }
        public float fDirection_TitleEdge { get; set; }
        #endregion
        #region 阴影
        /// <summary>
        /// 在【TitleShadow】下
        /// </summary>
        public bool bEnable_TitleShadow { get; set; }
        /// <summary>
        /// The shadow widths are floats. The offsets further down are integers and fail on decimal
        /// text.
        /// </summary>
        public float fWidthHard_TitleShadow { get; set; }
        public float fWidthSoft_TitleShadow { get; set; }
        public int iColorNum_TitleShadow { get; set; }
        public int color0_TitleShadow { get; set; }
        public int color1_TitleShadow { get; set; }
        public int color2_TitleShadow { get; set; }
        public int color3_TitleShadow { get; set; }
        public int color4_TitleShadow { get; set; }
        public int color5_TitleShadow { get; set; }
        public int color6_TitleShadow { get; set; }
        public int iOffsetX_TitleShadow { get; set; }
        public int iOffsetY_TitleShadow { get; set; }
        public float fDirection_TitleShadow { get; set; }
        #endregion
        #region 模糊
        /// <summary>
        /// 在【TitleBlur】下
        /// </summary>
        public bool bEnable_TitleBlur { get; set; }
        /// <summary>
        /// The three blur amounts are integers, each 0 when its element is missing.
        /// </summary>
        public int iFillEdgeBlur_TitleBlur { get; set; }
        public int iEdgeBlur_TitleBlur { get; set; }
        public int iShadowBlur_TitleBlur { get; set; }
        #endregion
        #region 浮雕效果
        /// <summary>
        /// 在【TitleEmboss】下
        /// </summary>
        public bool bEnable_TitleEmboss { get; set; }
        public bool bOutside_TitleEmboss { get; set; }
        /// <summary>
        /// The emboss height, filter and light position are integers from the TitleEmboss section.
        /// </summary>
        public int iEdgeHeight_TitleEmboss { get; set; }
        public int iFilter_TitleEmboss { get; set; }
        public int iLightX_TitleEmboss { get; set; }
        public int iLightY_TitleEmboss { get; set; }
        public int iLightZ_TitleEmboss { get; set; }
        #endregion
        #region 文本区域
        /// <summary>
        /// 在【TitleRectF】下
        /// </summary>
        public float X_TitleRectF_1 { get; set; }
        public float Y_TitleRectF_1 { get; set; }
        public float Width_TitleRectF_1 { get; set; }
        public float Height_TitleRectF_1 { get; set; }
        /// <summary>
        /// The second rectangle comes from whichever node directly follows the first TitleRectF,
        /// not from a second search by name.
        /// </summary>
        public float X_TitleRectF_2 { get; set; }
        public float Y_TitleRectF_2 { get; set; }
        public float Width_TitleRectF_2 { get; set; }
        public float Height_TitleRectF_2 { get; set; }
        #endregion
        #region 两点区域【TitlePointF】下
        /// <summary>
        /// The two points come from the first TitlePointF under the title object.
        /// </summary>
        public float X1_TitlePointF { get; set; }
        public float Y1_TitlePointF { get; set; }
        public float X2_TitlePointF { get; set; }
        public float Y2_TitlePointF { get; set; }
        #endregion
        #region 多点区域【TitleMultiPointF】
        /// <summary>
        /// The point count is stored as read. It does not decide which coordinates are read, and
        /// the record keeps only two points.
        /// </summary>
        public int m_nPointCount_TitleMultiPointF { get; set; }
        public float X0_TitleMultiPointF { get; set; }
        public float Y0_TitleMultiPointF { get; set; }
        public float X1_TitleMultiPointF { get; set; }
        public float Y1_TitleMultiPointF { get; set; }
        #endregion
    }

    /// <summary>
    /// Loads one title template when it is created and exposes the result through 字幕.
    /// </summary>
    public class CY类_字幕读取
    {
        /// <summary>
        /// Holds the record as loaded. Reading it returns a copy of the struct, so to change a
        /// field, copy it out, modify it and assign the whole copy back.
        /// </summary>
        public JG_字幕结构 字幕 { get; set; }
        /// <summary>
        /// Changing this path later does not reload 字幕. Only the constructor triggers a read.
        /// </summary>
        public string 字幕路径 { get; set; }
        public CY类_字幕读取(string 模板路径)
        {
            // The path must be stored before the read, because HS_读字幕模板 takes it from 字幕路径 rather
            // than from a parameter.
            字幕路径 = 模板路径;
            字幕 = HS_读字幕模板();
        }

        /// <summary>
        /// Builds a new record from 字幕路径 and returns it even after an error. The return value alone
        /// does not show whether reading finished; a failure is reported only through the message
        /// box.
        /// </summary>
        private JG_字幕结构 HS_读字幕模板()
        {
            string 字幕内容 = string.Empty;
            string tem_路径 = 字幕路径;

            JG_字幕结构 tem_字幕结构 = new JG_字幕结构();
            XmlDocument tem_xml = new XmlDocument();
            // With no resolver, DTDs and external entities that the file references are not
            // fetched during Load.
            tem_xml.XmlResolver = null;

            try
            {
                // A missing file or malformed XML throws here and goes straight to the catch, so
                // every field keeps its default value.
                tem_xml.Load(tem_路径);
                #region 读取字幕版本和字幕类型
                // If the root element is not TitleDocument, tem_node1 is null and the next line
                // throws, which also ends in the catch.
                XmlNode tem_node1 = tem_xml.SelectSingleNode(@"/TitleDocument");
                // An absent element gives null rather than an empty string. The element is looked
                // up twice, once for the check and once for the text.
                tem_字幕结构.Version = (((tem_node1.SelectSingleNode("Version")) == null) ) ? null : tem_node1.SelectSingleNode("Version")?.InnerText;
                tem_字幕结构.Author = ((tem_node1.SelectSingleNode("Author")) == null) ? null : tem_node1.SelectSingleNode("Author")?.InnerText;
                // Convert.ToInt32 returns 0 for a null string, so a missing element gives 0, while
                // empty or non-numeric text throws FormatException.
                tem_字幕结构.FrameSizeX = Convert.ToInt32(tem_node1.SelectSingleNode("FrameSizeX")?.InnerText);
                tem_字幕结构.FrameSizeY = Convert.ToInt32(tem_node1.SelectSingleNode("FrameSizeY")?.InnerText);
                tem_字幕结构.FrameAspectNumerator = Convert.ToInt32(tem_node1.SelectSingleNode("FrameAspectNumerator")?.InnerText);
                tem_字幕结构.FrameAspectDenominator = Convert.ToInt32(tem_node1.SelectSingleNode("FrameAspectDenominator")?.InnerText);
                tem_字幕结构.TitleType = Convert.ToInt32(tem_node1.SelectSingleNode("TitleType")?.InnerText);
                tem_字幕结构.RollPages = Convert.ToInt32(tem_node1.SelectSingleNode("RollPages")?.InnerText);
                tem_字幕结构.CrawlPages = Convert.ToInt32(tem_node1.SelectSingleNode("CrawlPages")?.InnerText);
                #endregion

                #region 【CCtsTitleObject】下数据
                // SelectSingleNode returns the first match in document order, so only the first
                // CCtsTextObject is read and any later ones are ignored.
                XmlNode tem_node2 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject");

                tem_字幕结构.m_sText_CCtsTitleObject = ((tem_node2.SelectSingleNode("m_sText")) == null) ? null : tem_node2.SelectSingleNode("m_sText")?.InnerText;
                tem_字幕结构.m_sFontName_CCtsTitleObject = ((tem_node2.SelectSingleNode("m_sFontName")) == null) ? null : tem_node2.SelectSingleNode("m_sFontName")?.InnerText;
                tem_字幕结构.m_sFillTextureFilePath_CCtsTitleObject = ((tem_node2.SelectSingleNode("m_sFillTextureFilePath")) == null) ? null : tem_node2.SelectSingleNode("m_sFillTextureFilePath")?.InnerText;
                tem_字幕结构.m_sEdgeTextureFilePath_CCtsTitleObject = ((tem_node2.SelectSingleNode("m_sEdgeTextureFilePath")) == null) ? null : tem_node2.SelectSingleNode("m_sEdgeTextureFilePath")?.InnerText;
                tem_字幕结构.m_sImageFilePath_CCtsTitleObject = ((tem_node2.SelectSingleNode("m_sImageFilePath")) == null) ? null : tem_node2.SelectSingleNode("m_sImageFilePath")?.InnerText;
                tem_字幕结构.dashStyle_CCtsTitleObject = Convert.ToInt32(tem_node2.SelectSingleNode("dashStyle")?.InnerText);
                tem_字幕结构.startCap_CCtsTitleObject = Convert.ToInt32(tem_node2.SelectSingleNode("startCap")?.InnerText);
                tem_字幕结构.endCap_CCtsTitleObject = Convert.ToInt32(tem_node2.SelectSingleNode("endCap")?.InnerText);
                tem_字幕结构.eSelect_CCtsTitleObject = Convert.ToInt32(tem_node2.SelectSingleNode("eSelect")?.InnerText);
                tem_字幕结构.m_bRoundRectangle_CCtsTitleObject = Convert.ToInt32(tem_node2.SelectSingleNode("m_bRoundRectangle")?.InnerText);
                // Example: text "1" gives true, "0" gives false, and a missing element compares
                // null with "0", which also gives true.
                tem_字幕结构.m_bTransformRatioMode_CCtsTitleObject = (((tem_node2.SelectSingleNode("m_bTransformRatioMode")?.InnerText != "0") ? 1 : 0)== 1);
                // The template may hold TRUE or FALSE here, read as 1 or 0; other text must be a number.
                string tem_直角 = tem_node2.SelectSingleNode("m_bRightAngled")?.InnerText;
                // Trace: "TRUE" parses as a boolean and stores 1. "0" fails bool.TryParse, so
                // Convert.ToInt32 gives 0. A missing element gives null, which TryParse rejects
                // and Convert.ToInt32 turns into 0.
                tem_字幕结构.m_bRightAngled_CCtsTitleObject = bool.TryParse(tem_直角, out bool tem_是直角) ? (tem_是直角 ? 1 : 0) : Convert.ToInt32(tem_直角);
                // Read as a 64-bit integer. A missing element gives 0.
                tem_字幕结构.bMatrix_CCtsTitleObject = Convert.ToInt64(tem_node2.SelectSingleNode("bMatrix")?.InnerText);
                // Decimals are read with the invariant culture, as the title files write them
                // ("1.5"), whatever the system's decimal separator.
                tem_字幕结构.elements0_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements0")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.elements1_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements1")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.elements2_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements2")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.elements3_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements3")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.elements4_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements4")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.elements5_CCtsTitleObject = Convert.ToSingle(tem_node2.SelectSingleNode("elements5")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitleFont】字体参数
                // Each section below is found by its full path from the root. If a section element
                // is missing, its node is null and the first read from it throws, so that section
                // and every later one keep their defaults.
                XmlNode tem_node3 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleFont");
                tem_字幕结构.iSize_TitleFont = Convert.ToInt32(tem_node3.SelectSingleNode("iSize")?.InnerText);
                tem_字幕结构.bVertical_TitleFont = ((tem_node3.SelectSingleNode("bVertical")?.InnerText != "0") ? 1 : 0) == 1 ;
                tem_字幕结构.bBold_TitleFont = ((tem_node3.SelectSingleNode("bBold")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.bItalic_TitleFont = ((tem_node3.SelectSingleNode("bItalic")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.bUnderline_TitleFont = ((tem_node3.SelectSingleNode("bUnderline")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.bAutoFontSize_TitleFont = ((tem_node3.SelectSingleNode("bAutoFontSize")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.iCharSpace_TitleFont = Convert.ToInt32(tem_node3.SelectSingleNode("iCharSpace")?.InnerText);
                tem_字幕结构.iLineSpace_TitleFont = Convert.ToInt32(tem_node3.SelectSingleNode("iLineSpace")?.InnerText);
                tem_字幕结构.iAlignment_TitleFont = Convert.ToInt32(tem_node3.SelectSingleNode("iAlignment")?.InnerText);
                #endregion

                #region 该段【TitleFillColor】填充色参数
                // Fill settings: the two flags follow the "0"-only-false rule, and the count and
                // colors are integers.
                XmlNode tem_node4 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleFillColor");
                tem_字幕结构.bEnableTexture_TitleFillColor = ((tem_node4.SelectSingleNode("bEnableTexture")?.InnerText != "0") ? 1 : 0) == 1 ;
                tem_字幕结构.bEnable_TitleFillColor = ((tem_node4.SelectSingleNode("bEnable")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.iColorNum_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("iColorNum")?.InnerText);
                tem_字幕结构.color0_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color0")?.InnerText);
                tem_字幕结构.color1_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color1")?.InnerText);
                tem_字幕结构.color2_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color2")?.InnerText);
                tem_字幕结构.color3_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color3")?.InnerText);
                tem_字幕结构.color4_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color4")?.InnerText);
                tem_字幕结构.color5_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color5")?.InnerText);
                tem_字幕结构.color6_TitleFillColor = Convert.ToInt32(tem_node4.SelectSingleNode("color6")?.InnerText);
                tem_字幕结构.fDirection_TitleFillColor = Convert.ToSingle(tem_node4.SelectSingleNode("fDirection")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitleEdge】边缘色参数
                // Edge settings, read the same way as the fill section, plus three float widths
                // and a direction.
                XmlNode tem_node5 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleEdge");
                tem_字幕结构.bEnableTexture_TitleEdge = ((tem_node5.SelectSingleNode("bEnableTexture")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.bEnable_TitleEdge = ((tem_node5.SelectSingleNode("bEnable")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.iColorNum_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("iColorNum")?.InnerText);
                tem_字幕结构.color0_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color0")?.InnerText);
                tem_字幕结构.color1_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color1")?.InnerText);
                tem_字幕结构.color2_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color2")?.InnerText);
                tem_字幕结构.color3_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color3")?.InnerText);
                tem_字幕结构.color4_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color4")?.InnerText);
                tem_字幕结构.color5_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color5")?.InnerText);
                tem_字幕结构.color6_TitleEdge = Convert.ToInt32(tem_node5.SelectSingleNode("color6")?.InnerText);
                tem_字幕结构.fWidth_TitleEdge = Convert.ToSingle(tem_node5.SelectSingleNode("fWidth")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.fWidthSoft_TitleEdge = Convert.ToSingle(tem_node5.SelectSingleNode("fWidthSoft")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.fDirection_TitleEdge = Convert.ToSingle(tem_node5.SelectSingleNode("fDirection")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitleShadow】阴影参数
                // Shadow section. Any missing child becomes 0, or true for bEnable, but a missing
                // TitleShadow element ends the read here.
                XmlNode tem_node6 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleShadow");
                tem_字幕结构.bEnable_TitleShadow = ((tem_node6.SelectSingleNode("bEnable")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.fWidthHard_TitleShadow = Convert.ToSingle(tem_node6.SelectSingleNode("fWidthHard")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.fWidthSoft_TitleShadow = Convert.ToSingle(tem_node6.SelectSingleNode("fWidthSoft")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.iColorNum_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("iColorNum")?.InnerText);
                tem_字幕结构.color0_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color0")?.InnerText);
                tem_字幕结构.color1_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color1")?.InnerText);
                tem_字幕结构.color2_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color2")?.InnerText);
                tem_字幕结构.color3_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color3")?.InnerText);
                tem_字幕结构.color4_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color4")?.InnerText);
                tem_字幕结构.color5_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color5")?.InnerText);
                tem_字幕结构.color6_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("color6")?.InnerText);
                tem_字幕结构.iOffsetX_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("iOffsetX")?.InnerText);
                tem_字幕结构.iOffsetY_TitleShadow = Convert.ToInt32(tem_node6.SelectSingleNode("iOffsetY")?.InnerText);
                tem_字幕结构.fDirection_TitleShadow = Convert.ToSingle(tem_node6.SelectSingleNode("fDirection")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitleBlur】模糊参数
                // Blur section: one flag and three integer amounts.
                XmlNode tem_node7 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleBlur");
                tem_字幕结构.bEnable_TitleBlur = ((tem_node7.SelectSingleNode("bEnable")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.iFillEdgeBlur_TitleBlur = Convert.ToInt32(tem_node7.SelectSingleNode("iFillEdgeBlur")?.InnerText);
                tem_字幕结构.iEdgeBlur_TitleBlur = Convert.ToInt32(tem_node7.SelectSingleNode("iEdgeBlur")?.InnerText);
                tem_字幕结构.iShadowBlur_TitleBlur = Convert.ToInt32(tem_node7.SelectSingleNode("iShadowBlur")?.InnerText);
                #endregion

                #region 该段【TitleEmboss】浮雕参数
                // Emboss section: two flags and five integers.
                XmlNode tem_node8 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleEmboss");
                tem_字幕结构.bEnable_TitleEmboss = ((tem_node8.SelectSingleNode("bEnable")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.bOutside_TitleEmboss = ((tem_node8.SelectSingleNode("bOutside")?.InnerText != "0") ? 1 : 0) == 1;
                tem_字幕结构.iEdgeHeight_TitleEmboss = Convert.ToInt32(tem_node8.SelectSingleNode("iEdgeHeight")?.InnerText);
                tem_字幕结构.iFilter_TitleEmboss = Convert.ToInt32(tem_node8.SelectSingleNode("iFilter")?.InnerText);
                tem_字幕结构.iLightX_TitleEmboss = Convert.ToInt32(tem_node8.SelectSingleNode("iLightX")?.InnerText);
                tem_字幕结构.iLightY_TitleEmboss = Convert.ToInt32(tem_node8.SelectSingleNode("iLightY")?.InnerText);
                tem_字幕结构.iLightZ_TitleEmboss = Convert.ToInt32(tem_node8.SelectSingleNode("iLightZ")?.InnerText);
                #endregion

                #region 该段【TitleRectF】矩形区域
                // Selects the first TitleRectF under the title object. The second rectangle is
                // reached from it by position below.
                XmlNode tem_node9_1 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleRectF");
                tem_字幕结构.X_TitleRectF_1 = Convert.ToSingle(tem_node9_1.SelectSingleNode("X")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y_TitleRectF_1 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Y")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Width_TitleRectF_1 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Width")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Height_TitleRectF_1 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Height")?.InnerText, CultureInfo.InvariantCulture);

                // Moves to the next sibling node, which need not be named TitleRectF. If nothing
                // follows, NextSibling is null and the next line throws.
                tem_node9_1 = tem_node9_1.NextSibling;
                tem_字幕结构.X_TitleRectF_2 = Convert.ToSingle(tem_node9_1.SelectSingleNode("X")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y_TitleRectF_2 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Y")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Width_TitleRectF_2 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Width")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Height_TitleRectF_2 = Convert.ToSingle(tem_node9_1.SelectSingleNode("Height")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitlePointF】两点区域
                // Both points are read as invariant-culture floats from TitlePointF.
                XmlNode tem_node10 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitlePointF");
                tem_字幕结构.X1_TitlePointF = Convert.ToSingle(tem_node10.SelectSingleNode("X1")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y1_TitlePointF = Convert.ToSingle(tem_node10.SelectSingleNode("Y1")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.X2_TitlePointF = Convert.ToSingle(tem_node10.SelectSingleNode("X2")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y2_TitlePointF = Convert.ToSingle(tem_node10.SelectSingleNode("Y2")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

                #region 该段【TitleMultiPointF】多点区域
                // Multi-point section. A missing TitleMultiPointF throws on the next line, leaving
                // the count and all four coordinates at 0.
                XmlNode tem_node11 = tem_xml.SelectSingleNode(@"/TitleDocument/m_TitleObList/CCtsTextObject/CCtsTitleObject/TitleMultiPointF");
                tem_字幕结构.m_nPointCount_TitleMultiPointF = Convert.ToInt32(tem_node11.SelectSingleNode("m_nPointCount")?.InnerText);

                XmlNode tem_node12 = tem_node11.SelectSingleNode(@"X0");
                // X0 through Y1 are read directly from TitleMultiPointF, whatever m_nPointCount
                // holds.
                tem_字幕结构.X0_TitleMultiPointF = Convert.ToSingle(tem_node11.SelectSingleNode("X0")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y0_TitleMultiPointF = Convert.ToSingle(tem_node11.SelectSingleNode("Y0")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.X1_TitleMultiPointF = Convert.ToSingle(tem_node11.SelectSingleNode("X1")?.InnerText, CultureInfo.InvariantCulture);
                tem_字幕结构.Y1_TitleMultiPointF = Convert.ToSingle(tem_node11.SelectSingleNode("Y1")?.InnerText, CultureInfo.InvariantCulture);
                #endregion

            }
            catch (Exception XL_error)
            {
                // Shows the method label with the exception message and then lets the method
                // continue. The message box needs a WPF environment.
                System.Windows.MessageBox.Show("函数【读字幕模板】：" + XL_error.Message);
            }
            // Returns the record as far as it was filled. A read that failed partway returns its
            // earlier fields set and the rest at their defaults.
            return tem_字幕结构;
        }
    }
}
