namespace 我的记事本
{
    /// <summary>
    /// One timed subtitle row. 启始时间 and 结束时间 are in the unit of Class_时码转换.DoSrt文本转数值, 999
    /// to a second. 文件名 is the row's title file (.etl).
    /// </summary>
    public struct JG_带时间字幕结构
    {
        public int 序列号 { get; set; }
        public int 启始时间 { get; set; }
        public int 结束时间 { get; set; }
        public string 文字 { get; set; }
        public string 文件名 { get; set; }

        /// <summary>
        /// SRT timing line, e.g. "00:00:01,000 --> 00:00:02,500", with no line end.
        /// </summary>
        public string ToSrtString()
        {
            return Class_时码转换.Srt时码显示(启始时间, 结束时间);
        }

        /// <summary>
        /// Avid DS timing line, e.g. "00:00:01:00 00:00:02:12", with no line end.
        /// </summary>
        public string ToDsString()
        {
            return Class_时码转换.DS时码显示(启始时间, 结束时间);
        }

        /// <summary>
        /// The SRT timing line, as the timecode box shows it.
        /// </summary>
        public override string ToString()
        {
            return ToSrtString();
        }
    }
}
