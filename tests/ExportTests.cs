using System.Collections.Generic;
using Xunit;

namespace 我的记事本.Tests
{
    // 保存为SRT and 保存为Avid: timed text as 导入SRT and 生成字幕 leave it, and untimed text as the
    // menu builds it.
    public class ExportTests
    {
        // Two rows as 导入SRT hands them to the form: the first has no secondary line.
        private static Class窗体的字幕时码 导入的字幕()
        {
            // At 999 units a second, 999 is 1 s, 2498 is 2.5 s and 3996 is 4 s.
            List<JG_带时间字幕结构> 行 = new List<JG_带时间字幕结构>
            {
                new JG_带时间字幕结构 { 序列号 = 1, 启始时间 = 999, 结束时间 = 2498, 文字 = "甲" },
                new JG_带时间字幕结构 { 序列号 = 2, 启始时间 = 2498, 结束时间 = 3996, 文字 = "乙\r\nB" }
            };
            return new Class窗体参数转变量集合(行).字幕时码;
        }

        /// <summary>
        /// 单位 is the format's count a second, 999 for SRT and 25 for Avid, so every title lasts
        /// three seconds in either format.
        /// </summary>
        private static JG_生成字幕参数 菜单参数(int 单位, string[] 副分行内容)
        {
            return new JG_生成字幕参数
            {
                分行内容 = new[] { "甲", "乙" },
                副分行内容 = 副分行内容,
                字幕长度 = 3 * 单位,
                起始时间 = 0 * 单位
            };
        }

        [Fact]
        public void Srt_of_imported_rows_keeps_their_timing_and_secondary_lines()
        {
            Class窗体的字幕时码 字幕 = 导入的字幕();
            Assert.Equal("00:00:01,000 --> 00:00:02,500\r\n00:00:02,500 --> 00:00:04,000\r\n", 字幕.时码);

            Assert.Equal(
                "1\r\n00:00:01,000 --> 00:00:02,500\r\n甲\r\n\r\n" +
                "2\r\n00:00:02,500 --> 00:00:04,000\r\n乙\r\nB\r\n\r\n",
                new Class返回SRT格式(字幕).带字幕格式的文本);
        }

        [Fact]
        public void Srt_of_generated_timecodes_counts_whole_seconds()
        {
            Class窗体的字幕时码 字幕 = new Class窗体的字幕时码
            {
                字幕 = "甲\r\n乙\r\n",
                副字幕 = "A\r\n",
                时码 = Class_时码转换.Srt时码集生成(2, 3 * 999, 0)
            };

            Assert.Equal(
                "1\r\n00:00:00,000 --> 00:00:03,000\r\n甲\r\nA\r\n\r\n" +
                "2\r\n00:00:03,000 --> 00:00:06,000\r\n乙\r\n\r\n",
                new Class返回SRT格式(字幕).带字幕格式的文本);
        }

        [Fact]
        public void Srt_of_untimed_lines_gives_each_line_its_length_in_seconds()
        {
            Assert.Equal(
                "1\r\n00:00:00,000 --> 00:00:03,000\r\n甲\r\nA\r\n\r\n" +
                "2\r\n00:00:03,000 --> 00:00:06,000\r\n乙\r\n\r\n",
                new Class返回SRT格式(菜单参数(999, new[] { "A" })).带字幕格式的文本);
            // A default struct has no lines and gives empty text.
            Assert.Equal("", new Class返回SRT格式(new JG_生成字幕参数()).带字幕格式的文本);
        }

        [Fact]
        public void Avid_of_imported_rows_writes_ds_timecodes()
        {
            // EndsWith leaves the header before <begin subtitles> unchecked.
            Assert.EndsWith(
                "<begin subtitles>\r\n" +
                "00:00:01:00 00:00:02:12\r\n甲\r\n\r\n" +
                "00:00:02:12 00:00:04:00\r\n乙\r\nB\r\n\r\n" +
                "<end subtitles>\r\n",
                new Class返回AVID格式(导入的字幕()).带字幕格式的文本);
        }

        [Fact]
        public void Avid_of_untimed_lines_counts_25_frames_a_second()
        {
            Assert.EndsWith(
                "<begin subtitles>\r\n" +
                "00:00:00:00 00:00:03:00\r\n甲\r\nA\r\n\r\n" +
                "00:00:03:00 00:00:06:00\r\n乙\r\n\r\n" +
                "<end subtitles>\r\n",
                new Class返回AVID格式(菜单参数(25, new[] { "A" })).带字幕格式的文本);
            // With a null 副分行内容, no secondary line is written.
            Assert.DoesNotContain("\r\nA\r\n", new Class返回AVID格式(菜单参数(25, null)).带字幕格式的文本);
            // Secondary entries pair with lines by index. The empty entry gives 甲 no secondary
            // line, and B goes with 乙.
            Assert.Contains("00:00:00:00 00:00:03:00\r\n甲\r\n\r\n00:00:03:00 00:00:06:00\r\n乙\r\nB\r\n",
                new Class返回AVID格式(菜单参数(25, new[] { "", "B" })).带字幕格式的文本);
        }
    }
}
