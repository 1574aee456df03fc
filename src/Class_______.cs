/*
 * Holds a window's subtitle, secondary subtitle and timecode as multi-line strings, and raises
 * PropertyChanged whenever one of them is set so that bindings refresh. Each string also has an
 * array view. Reading the array splits the string into trimmed rows through Do转换成行. Writing the
 * array joins the rows back and assigns the string property, which fires that property's
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace 我的记事本
{
    public class Class窗体的字幕时码: INotifyPropertyChanged
    {
        /// <summary>
        /// These fields back the string properties. Writing a field directly raises no
        /// PropertyChanged, so change the text through the properties.
        /// </summary>
        private string cy字幕;
        private string cy副字幕;
        private string cy时码;

        public event PropertyChangedEventHandler PropertyChanged;

        public string 字幕
        {
            get
            {
                return cy字幕;
            }
            set
            {
                cy字幕 = value;
                if(PropertyChanged != null)
                    NotifyPropertyChanged("字幕");
            }
        }

        /// <summary>
        /// A new array is built on each read, so editing its elements leaves 字幕 unchanged; assign a
        /// whole array back instead.
        /// </summary>
        public string[] 字幕行
        {
            get
            {
                return Do转换成行(字幕);
            }
            set
            {
                StringBuilder str新 = new StringBuilder();
                foreach (string str in value)
                {
                    // Each row gets a trailing "\r\n", so ["a","b"] becomes "a\r\nb\r\n". Reading
                    // it back gives ["a","b"] again, and any blank rows are dropped.
                    str新.Append(str + "\r\n");
                }
                // The notification raised here names 字幕, not 字幕行.
                字幕 = str新.ToString();
            }
        }

        public string 副字幕
        {
            get
            {
                return cy副字幕;
            }
            set
            {
                cy副字幕 = value;
                if (PropertyChanged != null)
                    NotifyPropertyChanged("副字幕");

            }
        }

        public string[] 副字幕行
        {
            get
            {
                // Blank rows are kept here so that rows stay aligned by index with 字幕行.
                return Do转换成行(副字幕, true);
            }
            set
            {
                StringBuilder str新 = new StringBuilder();
                foreach (string str in value)
                {
                    // Trailing blank rows do not survive a round trip: ["a",""] becomes
                    // "a\r\n\r\n", and TrimEnd in Do转换成行 reduces that back to ["a"].
                    str新.Append(str + "\r\n");
                }
                副字幕 = str新.ToString();
            }
        }

        /// <summary>
        /// Splits on '\r' and '\n' separately, so "\r\n" leaves an empty piece that the blank check
        /// drops. Example: "a\r\n b \r\n" gives ["a", "b"]. Null or empty input returns null, not
        /// an empty array. With 保留空行, as for 副字幕行, blank lines before the last line stay as
        /// empty rows, so that row i stays beside row i of 字幕行: "\r\n b \r\n" gives ["", "b"].
        /// </summary>
        private string[] Do转换成行(string 值, bool 保留空行 = false)
        {
            if (!string.IsNullOrEmpty(值))
            {
                string[] arry行 = 保留空行 ? 值.TrimEnd().Replace("\r\n", "\n").Split('\n') : 值.Split('\r', '\n');
                List<string> lst新 = new List<string>();
                foreach(string 行 in arry行)
                {
                    string str去空格 = 行.Trim();
                    if (保留空行 || !string.IsNullOrEmpty(str去空格))
                    {
                        lst新.Add(str去空格);
                    }
                }
                return lst新.ToArray();
            }
            else
                return null;
        }

        public string 时码
        {
            get => cy时码;
            set
            {
                cy时码 = value;
                if (PropertyChanged != null)
                    NotifyPropertyChanged("时码");
            }
        }

        public string[] 时码行
        {
            get
            {
                return Do转换成行(时码);
            }
            set
            {
                StringBuilder str新 = new StringBuilder();
                foreach (string str in value)
                {
                    // Rows are joined with "\r" alone, and the getter splits on '\r' as well. For
                    // example, ["00:01","00:02"] becomes "00:01\r00:02\r", which reads back as
                    // ["00:01","00:02"].
                    str新.Append(str + "\r");
                }
                时码 = str新.ToString();
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


}
