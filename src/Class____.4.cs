namespace 我的记事本
{
    /// <summary>
    /// Gives one title file the style of 字幕模板 and keeps the file's own text, with the text box's
    /// width scaled to that text as for a generated line.
    /// </summary>
    public class Class样式修改
    {
        public JG_字幕结构 字幕模板 { get; set; }
        public string 待修改字幕的文件名 { get; set; }

        public void Do样式修改()
        {
            string 文本 = new CY类_字幕读取(待修改字幕的文件名).字幕.m_sText_CCtsTitleObject;
            CY类_Edius字幕生成 生成 = new CY类_Edius字幕生成 { 字幕模板 = 字幕模板 };
            new Class字幕结构变量转化为Xml文件(生成.HS_字幕更新文本(文本), 待修改字幕的文件名).保存字幕();
        }
    }
}
