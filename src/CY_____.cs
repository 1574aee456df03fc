/*
 * Reads and writes the appSettings section of the running program's configuration through
 * ConfigurationManager. Reads go through the cached AppSettings collection. 添加更新程序配制 opens the
 * executable's config file, saves it and refreshes that section so later reads see the change.
 * Every method catches ConfigurationErrorsException, prints a line to the console and carries on
 * with an empty or default result.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace 我的记事本
{
    public class CY_类_配制
    {
        // 读取本机配置文件
        //使用微软的configurationmanager配置文件
        //需要添加引用system.configurtion.dll 命令空间用system.configuration

        static public string[] 属性
        {
            get
            {
                // Builds a new array on each read from the setting values, not the keys. With no
                // settings, or when reading fails, the result is null rather than an empty array.
                return 泛型转字符串组( 读取全部配制() );
            }
        }




        #region 静态公开方法
        public static string 读取配制( string key ) 
        {
            string result = String.Empty;
            try 
            {
                var appSettings = ConfigurationManager.AppSettings;
                // A missing key yields the text "Not Found", while a read error leaves the empty
                // string set above.
                result = appSettings[ key ] ?? "Not Found";
            }
            catch ( ConfigurationErrorsException ) 
            {
                Console.WriteLine("Error reading app settings");
            }
            return result;
        }
        #endregion

        #region 公开方法
        public static void 添加更新程序配制( string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if( settings[key] == null )
                    settings.Add( key, value );
                else
                    settings[ key ].Value = value;
                configFile.Save( ConfigurationSaveMode.Modified );
                // Without this refresh, later reads through ConfigurationManager.AppSettings would
                // keep returning the values cached before the save.
                ConfigurationManager.RefreshSection( configFile.AppSettings.SectionInformation.Name );
            }
            catch ( ConfigurationErrorsException)
            {
                Console.WriteLine("Error writing app settings");
            }
        }
        #endregion

        #region 私有方法
        private static String[] 泛型转字符串组( List<string> 泛型 ) 
        {
            int i = 泛型.Count;
            // Empty input returns null, which 属性 passes on unchanged.
            if( i > 0 )
            {
                int a = 0;
                String[] result = new string[i];
                foreach( string v in 泛型 ){
                    result[a] = v;
                    a++;
                }
                return result;
            }
            else
                return null;
        }

        private static List<string> 读取全部配制( ) 
        {
            List<string> items = new List<string>();
            try
            {
                var appSettings = ConfigurationManager.AppSettings;

                if( appSettings.Count == 0 )
                    Console.WriteLine( "AppSettings is empty." );
                else 
                    foreach ( var key in appSettings.AllKeys )
                        items.Add( appSettings[ key ] );
            }
            catch ( ConfigurationErrorsException )
            {
                Console.WriteLine("Error reading app settings");
            }
            return items;
        }
        #endregion

    }//Class

}//NameSpace
