using System;
using System.IO;
using System.Xml;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 填图全局配置文件 GeoMappingGlobeInfo.xml（系统目录下）：视图状态（VIEWSTATE，由 CtrlCommand 读写）与填图设置。
    /// Each setting is a node under the root whose first child element holds the value in its "value" attribute,
    /// the shape CtrlCommand reads: &lt;VIEWSTATE&gt;&lt;Item value="1111"/&gt;&lt;/VIEWSTATE&gt;.
    /// </summary>
    public static class GMConfigFile
    {
        /// <summary>配置文件路径</summary>
        public static string FilePath
        {
            get
            {
                GisEnv gisEnv = EnvConfig.GisEnv;
                return gisEnv == null ? null : gisEnv.Sys + "\\GeoMappingGlobeInfo.xml";
            }
        }

        /// <summary>读取设置；没有时返回 null</summary>
        public static string GetValue(string name)
        {
            XmlDocument doc = Load(false);
            XmlElement item = doc == null ? null : Item(doc, name, false);
            return item == null ? null : item.GetAttribute("value");
        }

        /// <summary>写入设置；文件不存在时创建</summary>
        public static bool SetValue(string name, string value)
        {
            XmlDocument doc = Load(true);
            if (doc == null)
                return false;
            Item(doc, name, true).SetAttribute("value", value ?? "");
            try
            {
                string path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                doc.Save(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static XmlDocument Load(bool create)
        {
            string path = FilePath;
            if (path == null)
                return null;
            var doc = new XmlDocument { XmlResolver = null };
            if (File.Exists(path))
            {
                try
                {
                    doc.Load(path);
                    if (doc.DocumentElement != null)
                        return doc;
                }
                catch (Exception)
                {
                    if (!create)
                        return null;
                }
            }
            else if (!create)
                return null;
            doc = new XmlDocument { XmlResolver = null };
            doc.AppendChild(doc.CreateElement("GeoMappingGlobeInfo"));
            return doc;
        }

        private static XmlElement Item(XmlDocument doc, string name, bool create)
        {
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("./*"))
            {
                if (node.Name == name && node.FirstChild is XmlElement)
                    return (XmlElement)node.FirstChild;
            }
            if (!create)
                return null;
            XmlElement parent = doc.CreateElement(name);
            XmlElement item = doc.CreateElement("Item");
            parent.AppendChild(item);
            doc.DocumentElement.AppendChild(parent);
            return item;
        }
    }
}
