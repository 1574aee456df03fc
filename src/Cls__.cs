/*
 * Exposes one Class_字幕结构 object as a bindable property and raises PropertyChanged each time the
 * property is assigned.
 */
using System.ComponentModel;

namespace 我的记事本
{
    public class Cls字幕 : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Class_字幕结构 字幕结构
        {
            get
            {
                return cy字幕结构;
            }
            set
            {
                cy字幕结构 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("字幕结构"));
            }
        }

        /// <summary>
        /// Starts with its own instance, so a read before any assignment returns an object. Changes
        /// made inside that object raise no event here.
        /// </summary>
        private Class_字幕结构 cy字幕结构 = new Class_字幕结构();
    }
}
