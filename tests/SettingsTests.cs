using System;
using Xunit;

// Saving the settings writes the test host's config file, which Mono refuses while another test
// class reads it at the same time; so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 我的记事本.Tests
{
    // Settings kept between runs: Window_Closing saves them, the next do初始化 loads them.
    public class SettingsTests
    {
        [Fact]
        public void Saved_settings_come_back_into_a_fresh_settings_object()
        {
            Class菜单参数 参数 = new Class菜单参数
            {
                每行字数 = 22,
                字幕长度 = 5,
                居中偏移 = -7,
                英文格式 = true,
                填满间隙 = true,
                顿号 = 2,
                顿号替换文字 = "和"
            };
            Class配置.Do保存配置(参数);

            Class菜单参数 读回 = new Class菜单参数();
            string 变化 = "";
            读回.PropertyChanged += (s, e) => 变化 += e.PropertyName + ",";
            读回.全体属性 = 下次启动时读取();

            Assert.Equal(参数.全体属性, 读回.全体属性);
            Assert.Equal(22, 读回.每行字数);
            Assert.True(读回.英文格式);
            Assert.Equal("和", 读回.顿号替换文字);
            Assert.Contains("每行字数,", 变化);
        }

        // The next start reads the file anew: a new AppDomain with the same config file.
        private static string[] 下次启动时读取()
        {
            AppDomain 下次启动 = AppDomain.CreateDomain("下次启动", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                下次启动.DoCallBack(读取配置);
                return (string[])下次启动.GetData("配置");
            }
            finally
            {
                AppDomain.Unload(下次启动);
            }
        }

        private static void 读取配置()
        {
            AppDomain.CurrentDomain.SetData("配置", Class配置.do读取配置());
        }

        [Fact]
        public void Nothing_saved_keeps_the_defaults()
        {
            Class菜单参数 参数 = new Class菜单参数();
            参数.全体属性 = null;
            Assert.Equal(15, 参数.每行字数);
            Assert.Equal(3, 参数.字幕长度);
        }
    }
}
