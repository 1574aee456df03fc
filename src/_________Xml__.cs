/*
 * Builds one title document as XML from a JG_字幕结构 and writes it to a file. HS_生成Xml字幕文件 turns
 * every field of the structure into an element under a TitleDocument root, and HS_存储为字幕文件
 * serialises that tree and saves it as big-endian UTF-16 to 保存文件名. A caller sets 字幕结构 and 保存文件名
 * through the constructor or the properties, then calls 保存字幕 or, from a derived class, HS_存储为字幕文件.
 * Each save reads only those two fields, so one instance can write many files if the two are reset
 * between calls.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Windows;
using 我的记事本;

namespace 我的记事本
{
    /// <summary>
    /// Holds the structure to write and the target path between calls. Nothing is validated when
    /// these are set; problems only surface as message boxes during a save.
    /// </summary>
    public class Class字幕结构变量转化为Xml文件
    {
        /// <summary>
        /// The structure read by every save; it is replaced through the 字幕结构 property before each
        /// file.
        /// </summary>
        private JG_字幕结构 m_字幕结构;
        /// <summary>
        /// The target path handed to Cls_文件操作.存盘; each save overwrites whatever that call does with
        /// an existing file.
        /// </summary>
        private string m_保存文件名;

        /// <summary>
        /// Leaves both fields at their defaults, so 字幕结构 and 保存文件名 must be assigned before a save.
        /// </summary>
        public Class字幕结构变量转化为Xml文件() { }

        /// <summary>
        /// Sets both inputs at once, so 保存字幕 can be called right after construction.
        /// </summary>
        public Class字幕结构变量转化为Xml文件(JG_字幕结构 字幕结构, string 保存文件名)
        {
            m_保存文件名 = 保存文件名;
            m_字幕结构 = 字幕结构;
        }
        public JG_字幕结构 字幕结构
        {
            get { return m_字幕结构; }
            set { m_字幕结构 = value; }
        }
        public string 保存文件名
        {
            get { return m_保存文件名; }
            set { m_保存文件名 = value; }
        }
        /// <summary>
        /// Builds the whole element tree in a fixed order, using one scratch variable per parent
        /// element. Element order in the output follows the order of the AppendChild calls, so
        /// moving a block moves its element in the file. On any exception it shows the message and
        /// returns null instead of a partial document.
        /// </summary>
        protected XmlDocument HS_生成Xml字幕文件(JG_字幕结构 输入的字幕)
        {
            // myXmlElement2 is reused for every leaf element. Once a leaf is appended it stays in
            // the tree, so pointing the variable at the next element detaches nothing.
            XmlElement myXmlElement1 = null;
            XmlElement myXmlElement2 = null;
            XmlElement myXmlElement3 = null;
            XmlElement myXmlElement4 = null;
            XmlElement myXmlElement5 = null;
            XmlElement myXmlElement6 = null;
            XmlElement myXmlElement7 = null;
            XmlElement myXmlElement8 = null;
            XmlElement myXmlElement9 = null;
            XmlElement myXmlElement10 = null;
            XmlElement myXmlElement11 = null;
            XmlElement myXmlElement12 = null;
            XmlElement myXmlElement13 = null;
            XmlElement myXmlElement14 = null;
            XmlElement myXmlElement15 = null;
            XmlDocument myXmlDocument = new XmlDocument();

            //需要先加载一个框架，不然下面就不能加载已经保存的数据了。                    
            string head = "<TitleDocument></TitleDocument>";
            // Loading a one-element string gives the document its root first. The declaration and
            // all later elements are then attached around or under that root.
            myXmlDocument.LoadXml(head);

            //创建第一个头部
            XmlDeclaration myXmlDeleration = myXmlDocument.CreateXmlDeclaration("1.0", "UTF-16", null);
            // DocumentElement is the TitleDocument root just loaded, and every top-level field
            // below is appended to it. Inserting the declaration before it makes OuterXml start
            // with the UTF-16 declaration. That matches the big-endian Unicode encoding used when
            // saving.
            myXmlElement1 = myXmlDocument.DocumentElement;//注意这个DocumentElement==TitleDocument节点
            myXmlDocument.InsertBefore(myXmlDeleration, myXmlElement1);

            // Everything from here to the return can throw, for example when a field that gets
            // ToString called on it is null. All such failures end in the same catch.
            try
            {
                // The header fields are direct children of the root, in this order, before the
                // m_TitleObList branch.
                myXmlElement2 = myXmlDocument.CreateElement("Version");
                myXmlElement2.InnerText = 输入的字幕.Version;
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Author");
                myXmlElement2.InnerText = 输入的字幕.Author;
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("CreateTime");
                // The invariant culture keeps the separators as "/" and ":" whatever the machine's
                // regional settings. The value is the local time at the moment of generation, with
                // day first and a 24-hour clock, not a time stored in the structure.
                myXmlElement2.InnerText = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("FrameSizeX");
                myXmlElement2.InnerText = 输入的字幕.FrameSizeX.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("FrameSizeY");
                myXmlElement2.InnerText = 输入的字幕.FrameSizeY.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("FrameAspectNumerator");
                myXmlElement2.InnerText = 输入的字幕.FrameAspectNumerator.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("FrameAspectDenominator");
                myXmlElement2.InnerText = 输入的字幕.FrameAspectDenominator.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("TitleType");
                myXmlElement2.InnerText = 输入的字幕.TitleType.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("RollPages");
                myXmlElement2.InnerText = 输入的字幕.RollPages.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("CrawlPages");
                myXmlElement2.InnerText = 输入的字幕.CrawlPages.ToString();
                myXmlElement1.AppendChild(myXmlElement2);

                // Builds the chain root → m_TitleObList → CCtsTextObject → CCtsTitleObject. All
                // the text and style fields below are appended to CCtsTitleObject
                // (myXmlElement10). The chain is attached to the root before those children are
                // added, which XmlDocument allows.
                myXmlElement10 = myXmlDocument.CreateElement("CCtsTitleObject");
                myXmlElement9 = myXmlDocument.CreateElement("CCtsTextObject");
                myXmlElement8 = myXmlDocument.CreateElement("m_TitleObList");
                myXmlElement9.AppendChild(myXmlElement10);
                myXmlElement8.AppendChild(myXmlElement9);
                myXmlElement1.AppendChild(myXmlElement8);

                // Setting InnerText escapes characters such as < and &, so any subtitle text gives
                // well-formed XML. Text joined from a main and a secondary line keeps its CRLF
                // inside this element.
                myXmlElement2 = myXmlDocument.CreateElement("m_sText");
                myXmlElement2.InnerText = 输入的字幕.m_sText_CCtsTitleObject;
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_sFontName");
                myXmlElement2.InnerText = 输入的字幕.m_sFontName_CCtsTitleObject;
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_sFillTextureFilePath");
                myXmlElement2.InnerText = 输入的字幕.m_sFillTextureFilePath_CCtsTitleObject;
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_sEdgeTextureFilePath");
                myXmlElement2.InnerText = 输入的字幕.m_sEdgeTextureFilePath_CCtsTitleObject;
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_sImageFilePath");
                myXmlElement2.InnerText = 输入的字幕.m_sImageFilePath_CCtsTitleObject;
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("dashStyle");
                // dashStyle, startCap, endCap and eSelect are written with plain ToString, so
                // their text is whatever their types produce.
                myXmlElement2.InnerText = 输入的字幕.dashStyle_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("startCap");
                myXmlElement2.InnerText = 输入的字幕.startCap_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("endCap");
                myXmlElement2.InnerText = 输入的字幕.endCap_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("eSelect");
                myXmlElement2.InnerText = 输入的字幕.eSelect_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_bRoundRectangle");
                // m_bRoundRectangle, m_bRightAngled and bMatrix go through ToString, unlike
                // m_bTransformRatioMode and the font and fill flags, which are mapped to "1" or
                // "0" explicitly. Changing one style to the other changes the text written for
                // that field.
                myXmlElement2.InnerText = 输入的字幕.m_bRoundRectangle_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_bTransformRatioMode");
                myXmlElement2.InnerText = 输入的字幕.m_bTransformRatioMode_CCtsTitleObject ? "1" : "0";
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("m_bRightAngled");
                myXmlElement2.InnerText = 输入的字幕.m_bRightAngled_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bMatrix");
                myXmlElement2.InnerText = 输入的字幕.bMatrix_CCtsTitleObject.ToString();
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements0");
                // Every float in the document uses the format "0.000000" with the invariant
                // culture. That gives exactly six decimals and a dot separator, so 1.5 is written
                // as 1.500000 even on a system that uses a decimal comma.
                myXmlElement2.InnerText = 输入的字幕.elements0_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements1");
                myXmlElement2.InnerText = 输入的字幕.elements1_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements2");
                myXmlElement2.InnerText = 输入的字幕.elements2_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements3");
                myXmlElement2.InnerText = 输入的字幕.elements3_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements4");
                myXmlElement2.InnerText = 输入的字幕.elements4_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("elements5");
                myXmlElement2.InnerText = 输入的字幕.elements5_CCtsTitleObject.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement10.AppendChild(myXmlElement2);

                // TitleFont and each later style group below are children of CCtsTitleObject,
                // appended in turn after the transform elements.
                myXmlElement3 = myXmlDocument.CreateElement("TitleFont");
                myXmlElement10.AppendChild(myXmlElement3);

                myXmlElement2 = myXmlDocument.CreateElement("iSize");
                myXmlElement2.InnerText = 输入的字幕.iSize_TitleFont.ToString();
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bVertical");
                // Each bool in this group is written as "1" for true and "0" for false.
                myXmlElement2.InnerText = 输入的字幕.bVertical_TitleFont ? "1" : "0";
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bBold");
                myXmlElement2.InnerText = 输入的字幕.bBold_TitleFont ? "1" : "0";
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bItalic");
                myXmlElement2.InnerText = 输入的字幕.bItalic_TitleFont ? "1" : "0";
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bUnderline");
                myXmlElement2.InnerText = 输入的字幕.bUnderline_TitleFont ? "1" : "0";
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bAutoFontSize");
                myXmlElement2.InnerText = 输入的字幕.bAutoFontSize_TitleFont ? "1" : "0";
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iCharSpace");
                myXmlElement2.InnerText = 输入的字幕.iCharSpace_TitleFont.ToString();
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iLineSpace");
                myXmlElement2.InnerText = 输入的字幕.iLineSpace_TitleFont.ToString();
                myXmlElement3.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iAlignment");
                myXmlElement2.InnerText = 输入的字幕.iAlignment_TitleFont.ToString();
                myXmlElement3.AppendChild(myXmlElement2);

                // The fill color group writes iColorNum and then all seven color slots, color0
                // through color6. All seven are written whatever value iColorNum holds.
                myXmlElement4 = myXmlDocument.CreateElement("TitleFillColor");
                myXmlElement10.AppendChild(myXmlElement4);

                myXmlElement2 = myXmlDocument.CreateElement("bEnableTexture");
                myXmlElement2.InnerText = 输入的字幕.bEnableTexture_TitleFillColor ? "1" : "0";
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bEnable");
                myXmlElement2.InnerText = 输入的字幕.bEnable_TitleFillColor ? "1" : "0";
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iColorNum");
                myXmlElement2.InnerText = 输入的字幕.iColorNum_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color0");
                // Color values are written with ToString, so their text form depends on the field
                // type.
                myXmlElement2.InnerText = 输入的字幕.color0_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color1");
                myXmlElement2.InnerText = 输入的字幕.color1_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color2");
                myXmlElement2.InnerText = 输入的字幕.color2_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color3");
                myXmlElement2.InnerText = 输入的字幕.color3_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color4");
                myXmlElement2.InnerText = 输入的字幕.color4_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color5");
                myXmlElement2.InnerText = 输入的字幕.color5_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color6");
                myXmlElement2.InnerText = 输入的字幕.color6_TitleFillColor.ToString();
                myXmlElement4.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fDirection");
                // fDirection follows the same six-decimal invariant format as the other floats.
                myXmlElement2.InnerText = 输入的字幕.fDirection_TitleFillColor.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement4.AppendChild(myXmlElement2);

                // TitleEdge reuses the names bEnableTexture, bEnable, iColorNum and color0 to
                // color6 from the fill group. Each set sits under its own parent, so the names do
                // not clash.
                myXmlElement5 = myXmlDocument.CreateElement("TitleEdge");
                myXmlElement10.AppendChild(myXmlElement5);

                myXmlElement2 = myXmlDocument.CreateElement("bEnableTexture");
                myXmlElement2.InnerText = 输入的字幕.bEnableTexture_TitleEdge ? "1" : "0";
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bEnable");
                myXmlElement2.InnerText = 输入的字幕.bEnable_TitleEdge ? "1" : "0";
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iColorNum");
                myXmlElement2.InnerText = 输入的字幕.iColorNum_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color0");
                myXmlElement2.InnerText = 输入的字幕.color0_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color1");
                myXmlElement2.InnerText = 输入的字幕.color1_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color2");
                myXmlElement2.InnerText = 输入的字幕.color2_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color3");
                myXmlElement2.InnerText = 输入的字幕.color3_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color4");
                myXmlElement2.InnerText = 输入的字幕.color4_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color5");
                myXmlElement2.InnerText = 输入的字幕.color5_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color6");
                myXmlElement2.InnerText = 输入的字幕.color6_TitleEdge.ToString();
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fWidth");
                // Edge width and soft width are floats written with six decimals.
                myXmlElement2.InnerText = 输入的字幕.fWidth_TitleEdge.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fWidthSoft");
                myXmlElement2.InnerText = 输入的字幕.fWidthSoft_TitleEdge.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement5.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fDirection");
                myXmlElement2.InnerText = 输入的字幕.fDirection_TitleEdge.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement5.AppendChild(myXmlElement2);

                // The shadow group has no bEnableTexture element; it writes bEnable, two widths,
                // the color count, seven colors, two integer offsets and a direction.
                myXmlElement6 = myXmlDocument.CreateElement("TitleShadow");
                myXmlElement10.AppendChild(myXmlElement6);

                myXmlElement2 = myXmlDocument.CreateElement("bEnable");
                myXmlElement2.InnerText = 输入的字幕.bEnable_TitleShadow ? "1" : "0";
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fWidthHard");
                myXmlElement2.InnerText = 输入的字幕.fWidthHard_TitleShadow.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fWidthSoft");
                myXmlElement2.InnerText = 输入的字幕.fWidthSoft_TitleShadow.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iColorNum");
                myXmlElement2.InnerText = 输入的字幕.iColorNum_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color0");
                myXmlElement2.InnerText = 输入的字幕.color0_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color1");
                myXmlElement2.InnerText = 输入的字幕.color1_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color2");
                myXmlElement2.InnerText = 输入的字幕.color2_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color3");
                myXmlElement2.InnerText = 输入的字幕.color3_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color4");
                myXmlElement2.InnerText = 输入的字幕.color4_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color5");
                myXmlElement2.InnerText = 输入的字幕.color5_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("color6");
                myXmlElement2.InnerText = 输入的字幕.color6_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                // The offsets are integers written with ToString, so they have no decimals.
                myXmlElement2 = myXmlDocument.CreateElement("iOffsetX");
                myXmlElement2.InnerText = 输入的字幕.iOffsetX_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iOffsetY");
                myXmlElement2.InnerText = 输入的字幕.iOffsetY_TitleShadow.ToString();
                myXmlElement6.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("fDirection");
                myXmlElement2.InnerText = 输入的字幕.fDirection_TitleShadow.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement6.AppendChild(myXmlElement2);

                // The blur group writes its enable flag as 1/0 and three integer blur values.
                myXmlElement7 = myXmlDocument.CreateElement("TitleBlur");
                myXmlElement10.AppendChild(myXmlElement7);

                myXmlElement2 = myXmlDocument.CreateElement("bEnable");
                myXmlElement2.InnerText = 输入的字幕.bEnable_TitleBlur ? "1" : "0";
                myXmlElement7.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iFillEdgeBlur");
                myXmlElement2.InnerText = 输入的字幕.iFillEdgeBlur_TitleBlur.ToString();
                myXmlElement7.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iEdgeBlur");
                myXmlElement2.InnerText = 输入的字幕.iEdgeBlur_TitleBlur.ToString();
                myXmlElement7.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iShadowBlur");
                myXmlElement2.InnerText = 输入的字幕.iShadowBlur_TitleBlur.ToString();
                myXmlElement7.AppendChild(myXmlElement2);

                // The emboss group writes two 1/0 flags and five integers: edge height, filter and
                // the three light coordinates.
                myXmlElement11 = myXmlDocument.CreateElement("TitleEmboss");
                myXmlElement10.AppendChild(myXmlElement11);

                myXmlElement2 = myXmlDocument.CreateElement("bEnable");
                myXmlElement2.InnerText = 输入的字幕.bEnable_TitleEmboss ? "1" : "0";
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("bOutside");
                myXmlElement2.InnerText = 输入的字幕.bOutside_TitleEmboss ? "1" : "0";
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iEdgeHeight");
                myXmlElement2.InnerText = 输入的字幕.iEdgeHeight_TitleEmboss.ToString();
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iFilter");
                myXmlElement2.InnerText = 输入的字幕.iFilter_TitleEmboss.ToString();
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iLightX");
                myXmlElement2.InnerText = 输入的字幕.iLightX_TitleEmboss.ToString();
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iLightY");
                myXmlElement2.InnerText = 输入的字幕.iLightY_TitleEmboss.ToString();
                myXmlElement11.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("iLightZ");
                myXmlElement2.InnerText = 输入的字幕.iLightZ_TitleEmboss.ToString();
                myXmlElement11.AppendChild(myXmlElement2);

                // Two TitleRectF elements are written one after the other under CCtsTitleObject.
                // This first one carries the fields ending in _1.
                myXmlElement12 = myXmlDocument.CreateElement("TitleRectF");
                myXmlElement10.AppendChild(myXmlElement12);

                myXmlElement2 = myXmlDocument.CreateElement("X");
                myXmlElement2.InnerText = 输入的字幕.X_TitleRectF_1.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y");
                myXmlElement2.InnerText = 输入的字幕.Y_TitleRectF_1.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Width");
                myXmlElement2.InnerText = 输入的字幕.Width_TitleRectF_1.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Height");
                myXmlElement2.InnerText = 输入的字幕.Height_TitleRectF_1.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                // The same variable gets a fresh element here, so the second TitleRectF is a
                // sibling after the first rather than a replacement. It carries the _2 fields.
                myXmlElement12 = myXmlDocument.CreateElement("TitleRectF");
                myXmlElement10.AppendChild(myXmlElement12);

                myXmlElement2 = myXmlDocument.CreateElement("X");
                myXmlElement2.InnerText = 输入的字幕.X_TitleRectF_2.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y");
                myXmlElement2.InnerText = 输入的字幕.Y_TitleRectF_2.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Width");
                // Width_TitleRectF_2 is the value HS_字幕更新文本 rescales to the new text's length.
                // Only this second rectangle's width reflects the replacement text.
                myXmlElement2.InnerText = 输入的字幕.Width_TitleRectF_2.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Height");
                myXmlElement2.InnerText = 输入的字幕.Height_TitleRectF_2.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement12.AppendChild(myXmlElement2);

                // TitlePointF writes two points, X1/Y1 and X2/Y2, as six-decimal floats.
                myXmlElement13 = myXmlDocument.CreateElement("TitlePointF");
                myXmlElement10.AppendChild(myXmlElement13);

                myXmlElement2 = myXmlDocument.CreateElement("X1");
                myXmlElement2.InnerText = 输入的字幕.X1_TitlePointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement13.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y1");
                myXmlElement2.InnerText = 输入的字幕.Y1_TitlePointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement13.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("X2");
                myXmlElement2.InnerText = 输入的字幕.X2_TitlePointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement13.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y2");
                myXmlElement2.InnerText = 输入的字幕.Y2_TitlePointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement13.AppendChild(myXmlElement2);

                // TitleMultiPointF writes m_nPointCount and then exactly two points, X0/Y0 and
                // X1/Y1, whatever that count holds.
                myXmlElement14 = myXmlDocument.CreateElement("TitleMultiPointF");
                myXmlElement10.AppendChild(myXmlElement14);

                myXmlElement2 = myXmlDocument.CreateElement("m_nPointCount");
                myXmlElement2.InnerText = 输入的字幕.m_nPointCount_TitleMultiPointF.ToString();
                myXmlElement14.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("X0");
                myXmlElement2.InnerText = 输入的字幕.X0_TitleMultiPointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement14.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y0");
                myXmlElement2.InnerText = 输入的字幕.Y0_TitleMultiPointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement14.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("X1");
                myXmlElement2.InnerText = 输入的字幕.X1_TitleMultiPointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement14.AppendChild(myXmlElement2);

                myXmlElement2 = myXmlDocument.CreateElement("Y1");
                myXmlElement2.InnerText = 输入的字幕.Y1_TitleMultiPointF.ToString("0.000000", CultureInfo.InvariantCulture);
                myXmlElement14.AppendChild(myXmlElement2);

                // Returns the finished document; the caller reads it only through OuterXml.
                return myXmlDocument;
            }
            catch (Exception e)
            {
                // Any exception above ends here, so the user sees the message and the caller gets
                // null rather than a partial tree.
                MessageBox.Show("错误：" + e.Message); return null;
            }
        }

        /// <summary>
        /// Saves the current 字幕结构 to 保存文件名 in one step. A derived class sets both properties before
        /// each call to write one file per entry.
        /// </summary>
        protected void HS_存储为字幕文件()
        {
            // Generation runs outside the try, but its own catch already turns failures into a
            // message box and a null result.
            XmlDocument xmlD = HS_生成Xml字幕文件(m_字幕结构);
            try
            {
                // When generation returned null, reading OuterXml throws here and the catch below
                // shows a second message, so no file is written. The text is saved as big-endian
                // UTF-16, which matches the declaration added in HS_生成Xml字幕文件.
                Cls_文件操作.存盘(保存文件名, xmlD.OuterXml, Encoding.BigEndianUnicode);
            }
            catch (Exception e)
            {
                // File errors are reported to the user and not rethrown, so a loop that saves many
                // files goes on with the next one.
                MessageBox.Show("错误：" + e.Message);
            }
        }
        /// <summary>
        /// Public entry point for callers outside the class hierarchy; it performs the same single
        /// save as HS_存储为字幕文件.
        /// </summary>
        public void 保存字幕()
        {
            HS_存储为字幕文件();
        }
    }
}
