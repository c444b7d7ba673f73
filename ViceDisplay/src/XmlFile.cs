using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ViceDisplay
{
    /// <summary>
    /// 副屏配置文件 StartParam.XmlFilePath：根元素下每个值一个元素，元素名为键，同一键可有多个值。
    /// </summary>
    public static class XmlFile
    {
        /// <summary>
        /// 返回 0 读取成功，1 文件不存在，2 读取出错；values 只含文件中有的键
        /// </summary>
        public static int Read(List<string> keys, out Dictionary<string, List<string>> values)
        {
            values = new Dictionary<string, List<string>>();
            if (!File.Exists(StartParam.XmlFilePath))
            {
                return 1;
            }
            try
            {
                XElement root = XDocument.Load(StartParam.XmlFilePath).Root;
                foreach (string key in keys)
                {
                    // Every element with this name is collected, in file order; a key with no
                    // element is left out of values rather than given an empty list.
                    List<string> list = root.Elements(key).Select(f => f.Value).ToList();
                    if (list.Count > 0)
                    {
                        values[key] = list;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
                return 2;
            }
        }

        /// <summary>
        /// 返回 0 写入成功，2 写入出错；值为 null 的键不写
        /// </summary>
        public static int Write(Dictionary<string, List<string>> values)
        {
            try
            {
                var root = new XElement("ViceSetting");
                // A key with a null list is skipped; an empty list writes no element, so reading
                // it back leaves the key out.
                foreach (var pair in values.Where(f => f.Value != null))
                {
                    root.Add(pair.Value.Select(f => new XElement(pair.Key, f)));
                }
                // Save replaces the whole file, so keys not in values are not kept.
                new XDocument(root).Save(StartParam.XmlFilePath);
                return 0;
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
                return 2;
            }
        }
    }
}
