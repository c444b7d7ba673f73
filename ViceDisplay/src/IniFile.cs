/*
 * Reads and writes single key values in an INI file through the Win32 profile-string functions in
 * kernel32. Both wrappers are static and keep no state between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ViceDisplay
{
    public class IniFile
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern int WritePrivateProfileString(string strSection, string strKey, string strVal, string strFilePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string strSection, string strKey, string strDef,
                                                  StringBuilder retVal, int intSize, string strfilePath);

        #region ini配置文件
        /// <summary>
        /// ini配置文件设置
        /// </summary>
        [Obsolete()]
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            // Returns the Win32 result widened to long: nonzero when the value was written, zero
            // on failure.
            return WritePrivateProfileString(section, key, value, filePath);
        }

        /// <summary>
        /// ini配置文件读取 
        /// </summary>
        [Obsolete()]
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            // A value longer than the 255-character buffer comes back truncated. When the section
            // or key is absent, def is copied into the buffer instead.
            StringBuilder builder = new StringBuilder(255);
            GetPrivateProfileString(section, key, def, builder, 255, filePath);
            return builder.ToString();
        }
        #endregion
    }
}
