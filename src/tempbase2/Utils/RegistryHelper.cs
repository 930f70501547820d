/*
 * Reads and writes registry data below the machine-wide software key. The constructor opens
 * HKLM\SOFTWARE\WOW6432Node on a 64-bit OS, or HKLM\SOFTWARE otherwise, for writing and keeps it
 * in key. The create, set, get and subkey-existence methods resolve their path relative to that
 * key. DeleteRegist and IsValueExist instead work on a RegistryKey the caller passes in. The
 * create and set methods return false on failure, and the getter returns the string "False". The
 * delete and existence checks let exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace tempbase2.Utils
{
    class RegistryHelper
    {
        /// <summary>
        /// 定义、注册相应键值
        /// </summary>
        RegistryKey key;

        /// <summary>
        /// 构造函数，判断系统位数
        /// </summary>
        public RegistryHelper()
        {
            // Opening HKLM for writing without sufficient rights throws a SecurityException here.
            // It is not caught, so the helper cannot be constructed.
            if (Environment.Is64BitOperatingSystem)
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node", true);//64位系统
            else
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);//32位系统      
        }

        #region Add
        /// <summary>
        /// 添加创建一级子文件
        /// </summary>
        /// <param name="root"></param>
        /// <param name="registFileName"></param>
        /// <returns></returns>
        public bool CreateRegistFile(string root, string registFileName)
        {
            try
            {
                // OpenSubKey returns null when root does not exist, so CreateSubKey then throws
                // and the method returns false. CreateSubKey opens an existing subkey rather than
                // failing, so repeating a call still returns true.
                using (RegistryKey fatherKey = key.OpenSubKey(root, true))
                {
                    fatherKey.CreateSubKey(registFileName).Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 添加键值
        /// </summary>
        /// <param name="root"></param>
        /// <param name="valueName"></param>
        /// <param name="valueDefaultValue"></param>
        /// <returns></returns>
        public bool addRegistItem(string root, string valueName, string valueDefaultValue)
        {
            try
            {
                using (RegistryKey fatherKey = key.OpenSubKey(root, true))
                {
                    // SetValue with a string stores a string value and overwrites any existing
                    // value of that name; a missing root fails the same way as in
                    // CreateRegistFile.
                    fatherKey.SetValue(valueName, valueDefaultValue);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region Get
        /// <summary>
        /// 得到注册表相关键信息
        /// </summary>
        /// <param name="root"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetRegistryData(string root, string name)
        {
            try
            {
                string registData = "";
                // An absent key or value yields an empty string. A failure returns the literal
                // "False", which callers cannot tell apart from a stored "False".
                RegistryKey fatherKey = key.OpenSubKey(root, true);
                if (fatherKey != null && fatherKey.GetValue(name) != null)
                {
                    registData = fatherKey.GetValue(name).ToString();
                }
                return registData;
            }
            catch (Exception)
            {
                return "False";
            }
        }
        #endregion
        #region Set
        /// <summary>
        /// 设置键值信息
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetRegistryData(string rootPath, string name, string value)
        {
            try
            {
                using (RegistryKey fatherKey = key.OpenSubKey(rootPath, true))
                {
                    // Same steps as addRegistItem: open rootPath for writing, overwrite the value,
                    // and return false on any failure.
                    fatherKey.SetValue(name, value);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
         
        }
        #endregion
        #region Delete
        /// <summary>
        /// 删除一级子文件
        /// </summary>
        /// <param name="root"></param>
        /// <param name="subkey"></param>
        /// <param name="name"></param>
        public void DeleteRegist(RegistryKey root, string subkey, string name)
        {
            // A missing subkey leaves fatherKey null, and the enumeration throws
            // NullReferenceException to the caller. The name comparison is case-sensitive, so a
            // subkey whose name differs only in case is not deleted. A match is removed with all
            // its descendants.
            using (RegistryKey fatherKey = root.OpenSubKey(subkey, true))
            {
                string[] names = fatherKey.GetSubKeyNames();
                foreach (string sName in names)
                {
                    if (sName == name)
                        fatherKey.DeleteSubKeyTree(name);
                }
            }
        }
        #endregion
     
        #region Is
        /// <summary>
        /// 返回当前注册表文件是否存在
        /// </summary>
        /// <param name="rootKey"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool IsRegistryExist(string rootKey,string Value)
        {
            // Looks only at the direct children of the base key and compares names
            // case-sensitively.
            string[] names = key.GetSubKeyNames();
            foreach(string sName in names)
            {
                if(sName == rootKey)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取当前指定注册表键值对是否存在
        /// </summary>
        /// <param name="root"></param>
        /// <param name="KeyName"></param>
        /// <returns></returns>
        public bool IsValueExist(RegistryKey root, string KeyName)
        {
            // The passed key is closed right after its value names are read, so the caller must
            // not use it afterwards. The match is case-sensitive.
            string[] names = root.GetValueNames();//得到当前key路径名下所有键值
            root.Close();
            bool flag = false;
            foreach (string sName in names)
            {
                if (sName == KeyName)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        #endregion
    }
}
