using System.Collections.Generic;
using System.Xml;

namespace 我的记事本
{
    /// <summary>
    /// Writes the sequence of generated title files: one Clip element per row, in order, with the
    /// row's .etl file and its in and out points as 25-frame timecodes.
    /// </summary>
    public class CY类_Edius序列生成
    {
        private List<JG_带时间字幕结构> m_字幕集合;

        public CY类_Edius序列生成(List<JG_带时间字幕结构> 字幕集合)
        {
            m_字幕集合 = 字幕集合;
        }

        public string 文件路径
        {
            get;
            set;
        }

        public void 保存XML文件()
        {
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.AppendChild(myXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement 序列 = myXmlDocument.CreateElement("Sequence");
            myXmlDocument.AppendChild(序列);

            foreach (JG_带时间字幕结构 jg in m_字幕集合)
            {
                XmlElement 片段 = myXmlDocument.CreateElement("Clip");
                HS_添加子元素(片段, "File", jg.文件名);
                HS_添加子元素(片段, "In", Class_时码转换.DoSrt数值转Ds文本(jg.启始时间));
                HS_添加子元素(片段, "Out", Class_时码转换.DoSrt数值转Ds文本(jg.结束时间));
                序列.AppendChild(片段);
            }
            myXmlDocument.Save(文件路径);
        }

        private static void HS_添加子元素(XmlElement 父元素, string 名称, string 文本)
        {
            XmlElement myXmlElement = 父元素.OwnerDocument.CreateElement(名称);
            myXmlElement.InnerText = 文本;
            父元素.AppendChild(myXmlElement);
        }
    }
}
