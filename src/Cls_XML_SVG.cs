/*
 * Holds one 分行配置 settings object for a window and raises PropertyChanged when that object is
 * replaced, so that anything bound to it refreshes.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using System.ComponentModel;

namespace 我的记事本
{  
    public class Cls窗体配置参数:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private Class菜单参数 cy分行配置 = new Class菜单参数();//分行参数 

        public Class菜单参数 分行配置
        {
            get
            {
                return cy分行配置;
            }
            set
            {
                cy分行配置 = value;
                // Only assigning a new instance notifies; changes made inside the current
                // Class菜单参数 instance do not raise this event.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("分行配置"));//当设置属性时驱动外部已绑定属性
            }
        }
    }

}
