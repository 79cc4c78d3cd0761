using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 目录各处共用的函数：复制粘贴的剪贴板格式、类型与URL的对应、导入导出插件的查找
    /// </summary>
    internal static class GlobalFunctions
    {
        /// <summary>剪贴板格式：复制的单个数据（URL 字符串）</summary>
        internal const string CopySingleObject = "RalteTec.GDBManager.CopySingleObject";
        /// <summary>剪贴板格式：复制的多个数据（URL 列表）</summary>
        internal const string CopyMultiObjects = "RalteTec.GDBManager.CopyMultiObjects";
        /// <summary>数据导入导出功能的键</summary>
        internal const string ImExportFunctionKey = "RalteTec.DataConvert.ImExportFunction";
        /// <summary>属性统计功能的键</summary>
        internal const string AttStatisticsFunctionKey = "RalteTec.DataConvert.AttStatisticsFunction";
        /// <summary>缺省的数据源连接类型（本地）</summary>
        internal const ConnectType DefConType = ConnectType.Local;

        /// <summary>类型在URL中的段名</summary>
        internal static string GetTypeUrl(XClsType type)
        {
            switch (type)
            {
                case XClsType.FeatureDataSet: return "ds";
                case XClsType.SFeatureCls: return "sfcls";
                case XClsType.AnnotationCls: return "acls";
                case XClsType.ObjectCls: return "ocls";
                case XClsType.RelationCls: return "rcls";
                case XClsType.GNetLinkCls: return "ncls";
                case XClsType.RasterCatalog: return "rcat";
                case XClsType.RasterDataset: return "ras";
                case XClsType.MapSet: return "mapset";
                default: return "";
            }
        }

        /// <summary>导出的目标格式：0 文件数据，1 GDB数据，2 表格，3 其他格式</summary>
        internal static string GetDesDataType(XClsType type, int expSign)
        {
            switch (expSign)
            {
                case 0: return "file";
                case 1: return GetTypeUrl(type);
                case 2: return "csv";
                default: return type == XClsType.RasterDataset ? "tif" : "txt";
            }
        }

        /// <summary>剪贴板上复制的数据URL</summary>
        internal static List<string> GetCopiedUrls()
        {
            var urls = new List<string>();
            if (Clipboard.ContainsData(CopySingleObject))
                urls.Add(Clipboard.GetData(CopySingleObject) as string);
            if (Clipboard.ContainsData(CopyMultiObjects))
            {
                var list = Clipboard.GetData(CopyMultiObjects) as IEnumerable<string>;
                if (list != null)
                    urls.AddRange(list);
            }
            urls.RemoveAll(string.IsNullOrEmpty);
            return urls;
        }

        /// <summary>剪贴板上是否有这些类型的数据</summary>
        internal static bool CanPaste(params XClsType[] types)
        {
            return GetCopiedUrls().Any(url => types.Contains(WorkSpaceTree.GetTypeFromUrl(url)));
        }

        /// <summary>保存程序配置中的一项（null 则删除），并使 ConfigurationManager.AppSettings 读到新值</summary>
        internal static void SetAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            if (value != null)
                config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>数据源是否可以导入导出（已连接）</summary>
        internal static bool EnabledImAndExport(Server server)
        {
            return server != null && server.HasConnect;
        }

        /// <summary>是否加载了提供该功能的插件</summary>
        internal static bool HasLoadedPluginFunction(IApplication app, string functionKey)
        {
            return app != null && app.PluginContainer.Functions.ContainsKey(functionKey);
        }
    }
}
