using System;
using System.Linq;
using System.Text;

namespace 我的记事本
{
    class Class_时码转换
    {
        
        #region 生成格式化后的时码
        /// <summary>
        /// Avid ds时码格式
        /// </summary>
        /// <param name="Num次数"></param>
        /// <param name="字幕长度"></param>
        /// <param name="起始时间"></param>
        /// <returns></returns>
        private static string HS_ds时码生成器(Int32 Num次数, Int32 字幕长度, Int32 起始时间)
        {
            // 起始时间 is weighted by 3600 and added in the same frame unit as 字幕长度. For example,
            // count 2, length 75 and start 1 give 150+3600=3750, which is "00:02:30:00". Large
            // inputs can overflow Int32.
            Int32 时间差 = Num次数 * 字幕长度 + 3600 * 起始时间;       //表示初始时间差 起始时间默认条件下
            return 整数转时码(时间差);            //以时码显示形式输出
        }
        /// <summary>
        /// Avid ds时码格式
        /// </summary>
        /// <param name="Num次数"></param>
        /// <param name="字幕长度"></param>
        /// <param name="起始时间"></param>
        /// <returns></returns>
        public static string DS时码显示(Int32 Num次数, Int32 字幕长度, Int32 起始时间)
        {
            // The end of line n is the start of line n+1.
            return HS_ds时码生成器(Num次数, 字幕长度, 起始时间) + " " + HS_ds时码生成器(Num次数 + 1, 字幕长度, 起始时间) + "\r\n";
        }
        /// <summary>
        /// Avid ds时码格式
        /// </summary>
        /// <param name="启始时间"></param>
        /// <param name="结束时间"></param>
        /// <returns></returns>
        public static string DS时码显示(Int32 启始时间, Int32 结束时间)
        {
            return DoSrt数值转Ds文本(启始时间) + " " + DoSrt数值转Ds文本(结束时间);
        }
        /// <summary>
        /// srt格式 生成时间点
        /// </summary>
        /// <param name="Num次数"></param>
        /// <param name="字幕长度"></param>
        /// <param name="起始时间"></param>
        /// <returns></returns>
        private static string HS_srt时码生成器(Int32 Num次数, Int32 字幕长度, Int32 起始时间)
        {
            // Same sum as the DS generator, but rendered with 999 units per second. For example,
            // 3750 becomes "00:00:03,753".
            Int32 时间差 = Num次数 * 字幕长度 + 3600 * 起始时间;       //表示初始时间差 起始时间默认条件下
            return DoSrt数值转Srt文本(时间差);     //以Srt时码的显示输出
        }
        /// <summary>
        /// 生成 SRT格式的时码显示
        /// </summary>
        /// <param name="Num次数"></param>
        /// <param name="字幕长度"></param>
        /// <param name="起始时间"></param>
        /// <returns></returns>
        public static string Srt时码显示(Int32 Num次数, Int32 字幕长度, Int32 起始时间)
        {
            return HS_srt时码生成器(Num次数, 字幕长度, 起始时间) + " --> " + HS_srt时码生成器(Num次数 + 1, 字幕长度, 起始时间) + "\r\n";
        }
        public static string Srt时码显示(Int32 启始时间, Int32 结束时间)
        {
            return DoSrt数值转Srt文本(启始时间) + " --> " + DoSrt数值转Srt文本(结束时间);
        }
        /// <summary>
        /// 生成 SRT格式的时间集
        /// </summary>
        /// <param name="Num总次数"></param>
        /// <param name="字幕长度"></param>
        /// <param name="起始时间"></param>
        /// <returns></returns>
        public static string Srt时码集生成(Int32 Num总次数, Int32 字幕长度, Int32 起始时间)
        {
            // Each entry already ends with CRLF, so the entries are joined with nothing between
            // them.
            StringBuilder 时码集字符 = new StringBuilder();
            for (Int32 Num当前次数 = 0; Num当前次数 < Num总次数; Num当前次数++)
            {
                时码集字符.Append(Srt时码显示(Num当前次数, 字幕长度, 起始时间));
            }
            return 时码集字符.ToString();
        }

        #endregion

        #region 时码的转换
        /// <summary>
        /// 时码显示转换成整数
        /// </summary>
        /// <param name="时码"></param>
        /// <returns></returns>
        public static int 时码转整数(string 时码)
        {
            // Parses hh:mm:ss:ff at 25 fps. ':', ',' and ';' are interchangeable separators. For
            // example, "01:00:10:05" gives ((1*60+0)*60+10)*25+5=90255. An empty field makes
            // Convert throw FormatException.
            int 帧率 = 25;            //目前固定为25帧
            int numodef = 0;
            int 索引指针 = 0;
            System.Text.StringBuilder m_字符暂存 = new System.Text.StringBuilder();
            foreach (char c in 时码)
            {
                switch (c)
                {
                    case ':':             //时码用：分隔
                    case ',':
                    case ';':
                        switch (索引指针)
                        {
                            case 0:
                            case 1:
                                numodef = (numodef + Convert.ToInt32(m_字符暂存.ToString())) * 60;
                                break;
                            case 2:
                                numodef += Convert.ToInt32(m_字符暂存.ToString());
                                break;
                        } 
                        m_字符暂存 = new System.Text.StringBuilder();
                        索引指针++;
                        break;
                    default:
                        m_字符暂存.Append(c);
                        break;
                }
            }
            numodef = numodef * 帧率 + Convert.ToInt32(m_字符暂存.ToString());
            return numodef;
        }

        /// <summary>
        /// 整数转换成 时码显示
        /// </summary>
        /// <param name="时码数"></param>
        /// <returns></returns>
        public static string 整数转时码(int 时码数)
        {
            int 帧率 = 25;            //目前固定为25帧
            // Inverse of 时码转整数. For example, 90255 gives 3610 seconds and frame 5, which is
            // "01:00:10:05". Hours above 99 print with more digits.
            int tmp = 时码数 / 帧率;             //n为统一的秒数
            StringBuilder text = new StringBuilder();
            text.Append((tmp / 3600).ToString("00"));      //tmp每小时内除以3600即为小时
            text.Append(":");
            text.Append(((tmp % 3600) / 60).ToString("00"));  //小时数以下除以60即为分钟
            text.Append(":");
            text.Append(((tmp % 3600) % 60).ToString("00"));//剩余即为秒数
            text.Append(":");
            text.Append((时码数 % 帧率).ToString("00"));//帧数为剩余

            return text.ToString();

        }
        /// <summary>
        /// SRT格式文本转换成数值
        /// </summary>
        /// <param name="Srt时码"></param>
        /// <returns></returns>
        public static int DoSrt文本转数值(string Srt时码)
        {
            // One second counts 999 units here, and the last field is added as is. For example,
            // "00:01:02,500" gives 62*999+500=62438.
            int 进率 = 999;            //目前固定为999毫秒
            int Num_时 = 0;
            int Num_分 = 0;
            int Num_秒 = 0;
            int Num_毫秒 = 0;
            int 索引指针 = 0;
            System.Text.StringBuilder m_字符暂存 = new System.Text.StringBuilder();
            foreach (char c in Srt时码)
            {
                switch (c)
                {
                    case ':':             //时码用：分隔
                    case ',':
                    case ';':
                        switch (索引指针)
                        {
                            case 0:
                                Num_时 = Convert.ToInt32(m_字符暂存.ToString());
                                break;
                            case 1:
                                Num_分 = Convert.ToInt32(m_字符暂存.ToString());
                                break;
                            case 2:
                                Num_秒 = Convert.ToInt32(m_字符暂存.ToString());
                                break;
                        }
                        m_字符暂存 = new System.Text.StringBuilder();
                        索引指针++;
                        break;
                    default:
                        m_字符暂存.Append(c);
                        break;
                }
            }
            Num_毫秒 = Convert.ToInt32(m_字符暂存.ToString());

            return ((Num_时 * 3600 + Num_分 * 60 + Num_秒) * 进率 + Num_毫秒);
        }

        /// <summary>
        /// 数值转换成Srt格式
        /// </summary>
        /// <param name="Srt值"></param>
        /// <returns></returns>
        public static string DoSrt数值转Srt文本(int Srt值)
        {
            int 进率 = 999;            //目前固定为999毫秒
            // Inverse of DoSrt文本转数值. For example, 62438 gives 62 seconds and remainder 500, which
            // is "00:01:02,500".
            int 秒数 = Srt值 / 进率;
            string Num_时 = (秒数 / 3600).ToString("00");
            string Num_分 = ((秒数 % 3600) / 60).ToString("00");
            string Num_秒 = ((秒数 % 3600) % 60).ToString("00");
            string Num_毫秒 = (Srt值 % 进率).ToString("000");
            return (Num_时 + ":" + Num_分 + ":" + Num_秒 + "," + Num_毫秒);
        }
        /// <summary>
        /// 数值转换成Ds格式
        /// </summary>
        /// <param name="Srt值"></param>
        /// <returns></returns>
        public static string DoSrt数值转Ds文本(int Srt值)
        {
            int 进率 = 999;            //目前固定为999毫秒
            int 秒数 = Srt值 / 进率;
            string Num_时 = (秒数 / 3600).ToString("00");
            string Num_分 = ((秒数 % 3600) / 60).ToString("00");
            string Num_秒 = ((秒数 % 3600) % 60).ToString("00");
            // Scales the sub-second remainder to frames 0 to 24, rounding down. For example,
            // 500*25/999 = 12.
            string Num_帧 = ((Srt值 % 进率) * 25 / 进率).ToString("00");
            return (Num_时 + ":" + Num_分 + ":" + Num_秒 + ":" + Num_帧);
        }

        /// <summary>
        /// 数值转换成25帧
        /// </summary>
        /// <param name="Srt值"></param>
        /// <returns></returns>
        public static int DoSrt数值转25帧(int Srt值)
        {
            int 进率 = 999;            //目前固定为999毫秒
            int 帧率 = 25;            //目前固定为25帧
            int 秒值 = Srt值 / 进率;
            int Num_时 = 秒值 / 3600;
            int Num_分 = (秒值 % 3600) / 60;
            int Num_秒 = (秒值 % 3600) % 60;
            // Rebuilds the value as a frame count. For example, 62438 gives 62*25+12 = 1562.
            int Num_帧 = (Srt值 % 进率) * 帧率 / 进率;
            return (Num_时 * 3600 + Num_分 * 60 + Num_秒) * 帧率 + Num_帧;
        }
        #endregion
    }
}
