/*
 * Reads config.ini from the working directory and returns the configured language as a code. It
 * returns 1 when the first line naming a language contains "Chinese" and 2 for "English". It
 * returns 0 when the file is missing or no line names either language.
 */
using log4net;
using System;
using System.Linq;

namespace SelriNix
{
    /// <summary>
    /// config文件首次加载使用该class类
    /// 工具类--判断系统语言和config.ini文件配置的语言
    /// </summary>
    class LanguageUtil
    {
        //从config.ini获取用户设置的语言,用于在config语言未配置的情况下重复点击配置时提出错误提示
        public static int getLanguageFromConfig()
        {
            //判断config.ini是否存在
            if (System.IO.File.Exists(@".\config.ini"))
            {
                var lines = System.IO.File.ReadAllLines(@".\config.ini");
                foreach (var item in lines)
                {
                    // A line containing both words returns 1, because "Chinese" is tested first;
                    // the comparison is case-sensitive.
                    if (item.Contains("Chinese"))
                    {
                        return 1;

                    }
                    if (item.Contains("English"))
                    {
                        return 2;
                    }
                }
            }
            else
            {
                return 0;
            }

            //language not in config
            return 0;           
        }
    }
}
