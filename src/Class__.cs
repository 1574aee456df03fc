namespace 我的记事本
{
    /// <summary>
    /// Keeps the menu settings between runs in the program's appSettings.
    /// </summary>
    public static class Class配置
    {
        /// <summary>
        /// The saved values in key order, or null when nothing is saved yet.
        /// </summary>
        public static string[] do读取配置()
        {
            return CY_类_配制.属性;
        }

        /// <summary>
        /// Writes each value of 全体属性 under its setting's name, in the same order, so that a file
        /// written here reads back in that order.
        /// </summary>
        public static void Do保存配置(Class菜单参数 参数)
        {
            string[] 值 = 参数.全体属性;
            for (int i = 0; i < 值.Length; i++)
                CY_类_配制.添加更新程序配制(Class菜单参数.属性名[i], 值[i]);
        }
    }
}
