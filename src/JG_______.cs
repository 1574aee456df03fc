namespace 我的记事本
{
    /// <summary>
    /// Untimed lines for the SRT and Avid exports. 字幕长度 and 起始时间 are in the unit of the format's
    /// timecode generator (999 to a second for SRT, 25 for Avid DS).
    /// </summary>
    public struct JG_生成字幕参数
    {
        public string[] 分行内容 { get; set; }
        public string[] 副分行内容 { get; set; }
        public int 字幕长度 { get; set; }
        public int 起始时间 { get; set; }

        /// <summary>
        /// 字幕行数，即分行内容的行数
        /// </summary>
        public int 数量
        {
            get { return 分行内容 == null ? 0 : 分行内容.Length; }
        }
    }
}
