namespace 我的记事本
{
    /// <summary>
    /// Centres the text box of one title file across the frame, moved by 偏移值, and writes the file
    /// back in place.
    /// </summary>
    public class Class字幕居中处理
    {
        public string 文件名 { get; set; }
        public int 偏移值 { get; set; }

        public void Do修改字幕居中()
        {
            JG_字幕结构 字幕 = new CY类_字幕读取(文件名).字幕;
            字幕.X_TitleRectF_2 = (字幕.FrameSizeX - 字幕.Width_TitleRectF_2) / 2 + 偏移值;
            new Class字幕结构变量转化为Xml文件(字幕, 文件名).保存字幕();
        }
    }
}
