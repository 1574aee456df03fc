using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace 我的记事本.Tests
{
    // 生成字幕: the form's texts become rows with their title files, and the rows become the
    // sequence file.
    public class GenerateTests
    {
        [Fact]
        public void Form_texts_become_numbered_rows_with_their_title_files()
        {
            Class窗体的字幕时码 字幕 = new Class窗体的字幕时码
            {
                字幕 = "甲\r\n乙\r\n丙\r\n",
                副字幕 = "\r\nB\r\n",
                时码 = Class_时码转换.Srt时码集生成(3, 3 * 999, 0)
            };

            List<JG_带时间字幕结构> 行 = new Class窗体参数转变量集合(字幕, @"D:\20260801\片名").字幕行集合;

            Assert.Equal(3, 行.Count);
            Assert.Equal(new[] { 1, 2, 3 }, 行.ConvertAll(r => r.序列号));
            // Each row starts where the one before ends, 3 × 999 = 2997 units later.
            Assert.Equal(new[] { 0, 2997, 5994 }, 行.ConvertAll(r => r.启始时间));
            Assert.Equal(new[] { 2997, 5994, 8991 }, 行.ConvertAll(r => r.结束时间));
            Assert.Equal(new[] { "甲", "乙\r\nB", "丙" }, 行.ConvertAll(r => r.文字));
            // Each file name is the base path with a five-digit row number and .etl added.
            Assert.Equal(@"D:\20260801\片名-00001.etl", 行[0].文件名);
            Assert.Equal(@"D:\20260801\片名-00003.etl", 行[2].文件名);
        }

        [Fact]
        public void Sequence_file_names_each_title_file_with_its_in_and_out_points()
        {
            List<JG_带时间字幕结构> 行 = new List<JG_带时间字幕结构>
            {
                new JG_带时间字幕结构 { 序列号 = 1, 启始时间 = 0, 结束时间 = 2498, 文件名 = "片名-00001.etl" },
                new JG_带时间字幕结构 { 序列号 = 2, 启始时间 = 2498, 结束时间 = 3600 * 999, 文件名 = "片名-00002.etl" }
            };
            // A random name keeps runs apart, and finally deletes the file even when an assert
            // fails.
            string 文件 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                new CY类_Edius序列生成(行) { 文件路径 = 文件 }.保存XML文件();

                XmlDocument 文档 = new XmlDocument();
                文档.Load(文件);
                XmlNodeList 片段 = 文档.SelectNodes("/Sequence/Clip");
                Assert.Equal(2, 片段.Count);
                Assert.Equal("片名-00001.etl", 片段[0]["File"].InnerText);
                Assert.Equal("00:00:00:00", 片段[0]["In"].InnerText);
                Assert.Equal("00:00:02:12", 片段[0]["Out"].InnerText);
                Assert.Equal("片名-00002.etl", 片段[1]["File"].InnerText);
                Assert.Equal("01:00:00:00", 片段[1]["Out"].InnerText);
            }
            finally
            {
                File.Delete(文件);
            }
        }
    }
}
