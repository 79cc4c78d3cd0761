/*
 * Holds the edit tools' settings in static fields and moves them to and from an XML file named
 * 编辑工具.xml whose root element is 编辑工具. ToolsParamCFG owns the 平滑移动参数 element. Its private
 * constructor, reached only through GetSingle, picks the file under the current project path, or
 * under the startup path when that directory is missing, and loads it; SaveParamXML writes the
 * three smoothing values back. InputLineParam always uses the startup-path file: LoadParam reads
 * the 编辑工具辅助参数 and 捕捉参数 elements, and SaveParam rewrites attributes of 捕捉参数 only. Both save
 * methods keep the other children of 编辑工具, so both classes can share one file.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 编辑工具全局参数
    /// </summary>
    public class ToolsParamCFG
    {
        /// <summary> 平滑移动半径  单位m</summary>
        public static double CircleR = 1000.0;
        /// <summary> 移动模式 0-适应地面  1-维持原特征</summary>
        public static int modeType = 1;
        /// <summary> 线移动对靠近节点线的影响系数</summary>
        public static double affectDis = 0.1;

        /// <summary>
        /// Created once by GetSingle and never replaced. The settings themselves are static fields,
        /// so every holder of the instance sees the same values.
        /// </summary>
        private static ToolsParamCFG single = null;
        /// <summary>
        /// Assigned only in the private constructor. Until GetSingle has run it stays empty,
        /// File.Exists returns false for it, and LoadXMLCFG keeps the current values.
        /// </summary>
        private static string Filepath = "";   //配置文件路径
        /// <summary>
        /// Used only for the directory existence test in the constructor.
        /// </summary>
        private static string DirectoryPath = "";

        /// <summary>
        /// The first call builds the instance, and its constructor already loads the file. Every
        /// later call reloads the file instead, so values present on disk replace the ones held in
        /// the static fields.
        /// </summary>
        public static ToolsParamCFG GetSingle()
        {
            if (single == null)
            {
                single = new ToolsParamCFG();
            }
            else
            {
                LoadXMLCFG();
            }
            return single;
        }
        private ToolsParamCFG()
        {
            // GetGMGC fills cmapPath by reference, and its szCurPrjPath becomes the directory for
            // the settings file.
            RalteTec.Geologic.Model.ObjCls.GeoMappingCfg gmc = new RalteTec.Geologic.Model.ObjCls.GeoMappingCfg();
            RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo cmapPath = new RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo();
            gmc.GetGMGC(ref cmapPath);
            // When cmapPath comes back null, Filepath stays empty and nothing is loaded.
            if (cmapPath != null)
            {                
                Filepath = cmapPath.szCurPrjPath;
                DirectoryPath = Filepath;
                // Example: if szCurPrjPath names a directory that does not exist, the file becomes
                // 编辑工具.xml in the startup directory, which is the same file InputLineParam reads
                // and writes.
                if (!System.IO.Directory.Exists(DirectoryPath))
                {
                    Filepath = Application.StartupPath;
                }
                // The file name is joined to the directory with a literal backslash.
                Filepath = Filepath + "\\编辑工具.xml";
                LoadXMLCFG();
            }
        }

        //从XML加载配置参数
        private static void LoadXMLCFG()
        {
            // Without the file the three fields keep the values they already hold, which start as
            // 1000.0, 1 and 0.1.
            if (!System.IO.File.Exists(Filepath))
            {//无XML配置文件时，使用缺省值
                return;
            }
            System.Xml.XmlTextReader reader = null;
            // If creating the reader raises a missing-file or missing-directory error, the message
            // is shown in a box and the current values stay.
            try
            {
                reader = new System.Xml.XmlTextReader(Filepath);
            }
            catch (System.IO.FileNotFoundException f)
            {
                System.Windows.Forms.MessageBox.Show(f.Message);
                return;
            }
            catch (System.IO.DirectoryNotFoundException d)
            {
                System.Windows.Forms.MessageBox.Show(d.Message);
                return;
            }
            if (reader == null)
            {
                return;
            }
            // A null resolver stops the reader from fetching external DTDs or entities that the
            // file refers to.
            reader.XmlResolver = null;

            // An XmlException partway through the file ends reading quietly. Attributes applied
            // before the bad node keep their new values.
            try
            {
                // Every element named 平滑移动参数 is applied in document order at any depth. If the
                // file holds more than one, the last value read for each attribute wins.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Name == "平滑移动参数")
                            {
                                // Unknown attribute names are ignored, and a missing attribute
                                // leaves its field unchanged.
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == "影响半径")
                                    {
                                        // A failed TryParse writes 0 into CircleR, so the explicit
                                        // reset restores 1000.0. For example, 影响半径="abc" gives
                                        // 1000.0 and "250" gives 250.
                                        if (!double.TryParse(reader.Value, out CircleR))
                                        {//为数据正确读出，给定缺省值
                                            CircleR = 1000.0;
                                        }
                                    }
                                    else if (reader.Name == "方法")
                                    {
                                        // As with CircleR, an unparsable 方法 value resets modeType
                                        // to 1, not to the 0 that TryParse leaves.
                                        if (!int.TryParse(reader.Value, out modeType))
                                        {//为数据正确读出，给定缺省值
                                            modeType = 1;
                                        }
                                    }
                                    else if (reader.Name == "影响系数")
                                    {
                                        if (!double.TryParse(reader.Value, out affectDis))
                                        {//为数据正确读出，给定缺省值
                                            affectDis = 0.1;
                                        }
                                    }
                                }
                                // This break only leaves the switch. The outer Read then moves on
                                // from the last attribute to the next node.
                                break;
                            }
                            break;
                        // Read never stops on attribute nodes, so this case and the default do
                        // nothing.
                        case System.Xml.XmlNodeType.Attribute:
                            break;
                        default:
                            break;
                    }
                }
                // Close runs on success here, and in the catch below after an XmlException.
                reader.Close();
            }
            catch (System.Xml.XmlException)
            {
                //do nothing
                reader.Close();
            }
        }
        /// <summary>
        /// 保存平滑移动参数
        /// </summary>
        public static void SaveParamXML()
        {
            // Builds the document in memory, updates or adds the 平滑移动参数 element under the root
            // 编辑工具, then overwrites the file.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            System.Xml.XmlNode root = null;
            // A new file gets only an XML declaration at this point. CreateNode with empty strings
            // gives the default version 1.0 declaration.
            if (!System.IO.File.Exists(Filepath))
            {
                System.Xml.XmlNode declarenode = document.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");
                document.AppendChild(declarenode);
            }
            else
            {
                try
                {
                    document.Load(Filepath);
                }
                catch (System.Xml.XmlException ex)
                {
                    // A file that will not load is left in place and the error goes to the caller.
                    throw;
                }
                // On the document node this finds 编辑工具 only when it is the document element. A
                // file whose root has another name yields null here.
                root = document.SelectSingleNode("编辑工具");
            }

            if (root == null)
            {
                try
                {
                    // A failure to create the root element ends the method without saving.
                    root = document.CreateNode(System.Xml.XmlNodeType.Element, "编辑工具", null);
                }
                catch (ArgumentException ae)
                {
                    return;
                }
                // Any existing document element is removed before the new root goes in. A file
                // whose root is not 编辑工具 therefore loses its previous content on save.
                if (document.DocumentElement != null)
                    document.RemoveChild(document.DocumentElement);
                document.AppendChild(root);
            }

            bool bFind = false;
            // The scan stops at the first 平滑移动参数 child. Further ones, and all other children, are
            // left as they are.
            foreach (System.Xml.XmlNode item in root.ChildNodes)
            {
                // Non-element children such as comments are skipped.
                System.Xml.XmlElement it = item as System.Xml.XmlElement;
                if (it == null)
                {
                    continue;
                }
                if (it.Name == "平滑移动参数")
                {
                    bFind = true;
                    try
                    {
                        // ToString formats in the current culture, the same culture TryParse uses
                        // when LoadXMLCFG reads the value back.
                        it.SetAttribute("影响半径", CircleR.ToString());
                        it.SetAttribute("方法", modeType.ToString());
                        it.SetAttribute("影响系数", affectDis.ToString());
                    }
                    catch (System.Xml.XmlException ee)
                    {
                        // Returning here skips Save, so the file on disk stays unchanged.
                        return;
                    }
                    break;
                }
            }
            // With no existing 平滑移动参数 child, a new one carrying the three values is appended after
            // the other children.
            if (!bFind)
            {
                System.Xml.XmlElement element = document.CreateElement("平滑移动参数");
                if (element != null)
                {
                    try
                    {
                        element.SetAttribute("影响半径", CircleR.ToString());
                        element.SetAttribute("方法", modeType.ToString());
                        element.SetAttribute("影响系数", affectDis.ToString());
                    }
                    catch (System.Xml.XmlException e)
                    {
                        return;
                    }
                }
                root.AppendChild(element);
            }
            try
            {
                // Writes the whole in-memory document over the file, so other elements of 编辑工具 are
                // kept. An XmlException from saving goes to the caller.
                document.Save(Filepath);
            }
            catch (System.Xml.XmlException e)
            {
                throw e;
            }
        }
    }


    /// <summary>
    /// 输入线的参数
    /// </summary>
    public class InputLineParam
    {
        /// <summary>
        /// Read from 线颜色. LoadParam replaces any value below 1 with 5.
        /// </summary>
        public static int colorType = 5;
        /// <summary>
        /// Read from 等分点. A failed parse falls back to 2, not to this initial 1.
        /// </summary>
        public static int subInterNum = 1;
        /// <summary>
        /// Read from 等分间距. It also supplies InterDis when 插值间距 fails to parse.
        /// </summary>
        public static double SegDis = 100.0;
        /// <summary>
        /// Read from 是否加密线. A failed parse sets false, although the initial value is true.
        /// </summary>
        public static bool AddMoreDot = true;
        public static int AddDotType = 0;
        /// <summary>
        /// Read from 插值间距.
        /// </summary>
        public static double InterDis = 100.0;
        /// <summary>
        /// Read from 最少点. A failed parse copies the current subInterNum.
        /// </summary>
        public static int InterMinNum = 10;
        /// <summary>
        /// 插值X, 插值Y and 插值Z set these three flags. Each becomes true when its text is not a valid
        /// bool.
        /// </summary>
        public static bool InterX = true;
        public static bool InterY = true;
        public static bool InterZ = true;

        /// <summary>
        /// 加载捕捉参数
        /// </summary>
        public static void LoadParam()
        {
            // PickType is cleared before the file check. With no file it stays 0, so all capture
            // bits are off, while the other fields keep their current values.
            PickType = 0;
            string Filepath = "";   //配置文件路径
            // This path is always the startup directory, regardless of the project path that
            // ToolsParamCFG may use.
            Filepath = Application.StartupPath;
            Filepath = Filepath + "\\编辑工具.xml";
            if (!System.IO.File.Exists(Filepath))
            {//无XML配置文件时，使用缺省值
                return;
            }
            System.Xml.XmlTextReader reader = null;
            try
            {
                // Errors opening the file show a message box and leave the fields as they are,
                // except PickType, which is already 0.
                reader = new System.Xml.XmlTextReader(Filepath);
            }
            catch (System.IO.FileNotFoundException f)
            {
                System.Windows.Forms.MessageBox.Show(f.Message);
                return;
            }
            catch (System.IO.DirectoryNotFoundException d)
            {
                System.Windows.Forms.MessageBox.Show(d.Message);
                return;
            }
            if (reader == null)
            {
                return;
            }
            reader.XmlResolver = null;

            try
            {
                // Elements named 编辑工具辅助参数 and 捕捉参数 are applied wherever they occur. An
                // XmlException stops reading quietly and keeps what was parsed before the fault.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Name == "编辑工具辅助参数")
                            {
                                // Attributes are applied in file order. The fallbacks that copy
                                // another field see that field's value at the moment the attribute
                                // is read.
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == "点大小")
                                    {
                                        // A failed parse sets dPntSize to 5, not to its initial
                                        // 12.
                                        if (!double.TryParse(reader.Value, out dPntSize))
                                        {//为数据正确读出，给定缺省值
                                            dPntSize = 5;
                                        }
                                    }
                                    else if (reader.Name == "点颜色")
                                    {
                                        if (!int.TryParse(reader.Value, out pntColor))
                                        {//为数据正确读出，给定缺省值
                                            pntColor = 5;
                                        }
                                    }
                                    else if (reader.Name == "加密模式")
                                    {
                                        if (!int.TryParse(reader.Value, out AddDotType))
                                        {//为数据正确读出，给定缺省值
                                            AddDotType = 0;
                                        }
                                    }
                                    else if (reader.Name == "等分点")
                                    {
                                        if (!int.TryParse(reader.Value, out subInterNum))
                                        {//为数据正确读出，给定缺省值
                                            subInterNum = 2;
                                        }
                                    }
                                    else if (reader.Name == "等分间距")
                                    {
                                        if (!double.TryParse(reader.Value, out SegDis))
                                        {//为数据正确读出，给定缺省值
                                            SegDis = 100.0;
                                        }
                                    }
                                    else if (reader.Name == "是否加密线")
                                    {
                                        if (!bool.TryParse(reader.Value, out AddMoreDot))
                                        {//为数据正确读出，给定缺省值
                                            AddMoreDot = false;
                                        }
                                    }
                                    else if (reader.Name == "插值间距")
                                    {
                                        // Example: if 等分间距="50" comes before an unparsable 插值间距,
                                        // InterDis becomes 50. If it comes after, InterDis takes
                                        // the SegDis value held before this attribute.
                                        if (!double.TryParse(reader.Value, out InterDis))
                                        {//为数据正确读出，给定缺省值
                                            InterDis = SegDis;
                                        }
                                    }
                                    else if (reader.Name == "最少点")
                                    {
                                        if (!int.TryParse(reader.Value, out InterMinNum))
                                        {//为数据正确读出，给定缺省值
                                            // Same order rule as InterDis: this copies whatever
                                            // subInterNum holds when 最少点 is reached.
                                            InterMinNum = subInterNum;
                                        }
                                    }
                                    else if (reader.Name == "插值X")
                                    {
                                        if (!bool.TryParse(reader.Value, out InterX))
                                        {//为数据正确读出，给定缺省值
                                            InterX = true;
                                        }
                                    }
                                    else if (reader.Name == "插值Y")
                                    {
                                        if (!bool.TryParse(reader.Value, out InterY))
                                        {//为数据正确读出，给定缺省值
                                            InterY = true;
                                        }
                                    }
                                    else if (reader.Name == "插值Z")
                                    {
                                        if (!bool.TryParse(reader.Value, out InterZ))
                                        {//为数据正确读出，给定缺省值
                                            InterZ = true;
                                        }
                                    }
                                    else if (reader.Name == "线颜色")
                                    {
                                        if (!int.TryParse(reader.Value, out colorType))
                                        {//为数据正确读出，给定缺省值
                                            colorType = 5;
                                        }
                                        // Example: 线颜色="0" parses but is below 1, so colorType
                                        // becomes 5. "-3" does the same.
                                        if (colorType < 1)
                                        {
                                            colorType = 5;
                                        }
                                    }
                                    else
                                    { }
                                }
                            }
                            // When the block above has walked attributes, the reader sits on an
                            // attribute, so this test only matches when that block did not run for
                            // this node.
                            if (reader.Name == "捕捉参数")
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    // b restarts false for each attribute, and a failed
                                    // bool.TryParse leaves it false. Only text that parses as true
                                    // adds a bit.
                                    bool b = false;
                                    if (reader.Name == "捕捉端点")
                                    {
                                        if (!bool.TryParse(reader.Value, out b))
                                        {
                                        }
                                        if (b)
                                        {
                                            // Each capture flag adds its own bit. For example,
                                            // 捕捉端点="True" and 捕捉中点="True" give 4096 + 16384 =
                                            // 20480.
                                            PickType += 4096;//端点
                                        }

                                    }
                                    else if (reader.Name == "捕捉节点")
                                    {
                                        if (!bool.TryParse(reader.Value, out b))
                                        {
                                        }
                                        if (b)
                                        {
                                            PickType += 8192;//节点
                                        }
                                    }
                                    else if (reader.Name == "捕捉中点")
                                    {
                                        if (!bool.TryParse(reader.Value, out b))
                                        {
                                        }
                                        if (b)
                                        {
                                            PickType += 16384;//中点
                                        }
                                    }
                                    else if (reader.Name == "捕捉边界点")
                                    {
                                        if (!bool.TryParse(reader.Value, out b))
                                        {
                                        }
                                        if (b)
                                        {
                                            PickType += 32768;//边界点
                                        }
                                    }
                                    else if (reader.Name == "捕捉面内点")
                                    {//3dTools未实现
                                        // Skips to the next attribute without touching PickType.
                                        continue;
                                    }
                                    else if (reader.Name == "捕捉半径")
                                    {
                                        // A failed parse sets PickEsp to 10, which differs from
                                        // its initial 16.0.
                                        if (!double.TryParse(reader.Value, out PickEsp))
                                        {
                                            PickEsp = 10;
                                        }
                                    }
                                    else if (reader.Name == "显示辅助点")
                                    {
                                        if (!bool.TryParse(reader.Value, out bShowAssistDot))
                                        {
                                            bShowAssistDot = false;
                                        }
                                    }
                                    else if (reader.Name == "处理线端点一致性")
                                    {
                                        if (!bool.TryParse(reader.Value, out DealLineTop))
                                        {
                                            DealLineTop = false;
                                        }
                                    }
                                    else if (reader.Name == "边界锁定")
                                    {
                                        // A failed bool.TryParse already leaves lockBoundary
                                        // false. The assignment inside changes only the local b.
                                        if (!bool.TryParse(reader.Value, out lockBoundary))
                                        {
                                            b = false;
                                        }
                                    }
                                    else if (reader.Name == "处理面公共点一致性")
                                    {
                                        if (!bool.TryParse(reader.Value, out DealSurfaceTop))
                                        {
                                            DealSurfaceTop = false;
                                        }
                                    }
                                    else
                                    { }
                                }
                            }
                            break;
                        case System.Xml.XmlNodeType.Attribute:
                            break;
                        default:
                            break;
                    }
                }
                reader.Close();
            }
            catch (System.Xml.XmlException)
            {
                //do nothing
                reader.Close();
            }
        }
        /// <summary>
        /// 保存捕捉参数
        /// </summary>
        public static void SaveParam()
        {
            // Same startup-path file that LoadParam reads.
            string Filepath = "";   //配置文件路径
            Filepath = Application.StartupPath;
            Filepath = Filepath + "\\编辑工具.xml";

            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            System.Xml.XmlNode root = null;
            // A new file starts with just a declaration. An existing file must load; an
            // XmlException from Load is passed to the caller.
            if (!System.IO.File.Exists(Filepath))
            {
                System.Xml.XmlNode declarenode = document.CreateNode(System.Xml.XmlNodeType.XmlDeclaration, "", "");
                document.AppendChild(declarenode);
            }
            else
            {
                try
                {
                    document.Load(Filepath);
                }
                catch (System.Xml.XmlException ex)
                {
                    throw;
                }
                // As in SaveParamXML, this finds 编辑工具 only when it is the document element.
                root = document.SelectSingleNode("编辑工具");
            }

            if (root == null)
            {
                try
                {
                    root = document.CreateNode(System.Xml.XmlNodeType.Element, "编辑工具", null);
                }
                catch (ArgumentException ae)
                {
                    return;
                }
                // As in SaveParamXML, a root with another name is removed, and its content is lost
                // on save.
                if (document.DocumentElement != null)
                    document.RemoveChild(document.DocumentElement);
                document.AppendChild(root);
            }

            bool bFind = false;
            foreach (System.Xml.XmlNode item in root.ChildNodes)
            {
                System.Xml.XmlElement it = item as System.Xml.XmlElement;
                if (it == null)
                {
                    continue;
                }
                // Only 捕捉半径, the two consistency flags, 边界锁定 and 显示辅助点 are written. Capture-flag
                // attributes and 编辑工具辅助参数 already in the file are left as they are.
                if (it.Name == "捕捉参数")
                {
                    bFind = true;
                    try
                    {
                        it.SetAttribute("捕捉半径", InputLineParam.PickEsp.ToString());
                        // bool.ToString gives "True" or "False", which bool.TryParse in LoadParam
                        // reads back.
                        it.SetAttribute("处理线端点一致性", InputLineParam.DealLineTop.ToString());
                        it.SetAttribute("边界锁定", InputLineParam.lockBoundary.ToString());
                        it.SetAttribute("处理面公共点一致性", InputLineParam.DealSurfaceTop.ToString());
                        it.SetAttribute("显示辅助点", InputLineParam.bShowAssistDot.ToString());
                    }
                    catch (System.Xml.XmlException ee)
                    {
                        // Returning here skips Save, so the file stays unchanged.
                        return;
                    }
                    break;
                }
            }
            if (!bFind)
            {
                System.Xml.XmlElement element = document.CreateElement("捕捉参数");
                if (element != null)
                {
                    try
                    {
                        element.SetAttribute("捕捉半径", InputLineParam.PickEsp.ToString());
                        element.SetAttribute("处理线端点一致性", InputLineParam.DealLineTop.ToString());
                        element.SetAttribute("边界锁定", InputLineParam.lockBoundary.ToString());
                        element.SetAttribute("处理面公共点一致性", InputLineParam.DealSurfaceTop.ToString());
                        element.SetAttribute("显示辅助点", InputLineParam.bShowAssistDot.ToString());
                    }
                    catch (System.Xml.XmlException e)
                    {
                        return;
                    }
                }
                // A new 捕捉参数 element goes after any existing children, such as 平滑移动参数.
                root.AppendChild(element);
            }
            try
            {
                // Overwrites the file with the whole document, so the other elements under 编辑工具
                // survive.
                document.Save(Filepath);
            }
            catch (System.Xml.XmlException e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 捕捉类型
        /// </summary>
        public static int PickType = 0;
        

        /// <summary>
        /// 捕捉半径
        /// </summary>
        public static double PickEsp = 16.0;
        /// <summary>
        /// 是否显示辅助点
        /// </summary>
        public static bool bShowAssistDot = false;
        /// <summary>
        /// 边界锁定
        /// </summary>
        public static bool lockBoundary = false; 

        /// <summary>
        /// 处理面公共点一致性
        /// </summary>
        public static bool DealSurfaceTop = false;

        /// <summary>
        /// 相交线一致性
        /// </summary>
        public static bool DealLineTop = false;

        /// <summary>
        /// 辅助点大小（_ShowPickDotSize）
        /// </summary>
        public static double dPntSize =12;//点大小
        /// <summary>
        /// 辅助点大小类型
        /// </summary>
        public static int pntColor = 5;//点颜色


    }
}
