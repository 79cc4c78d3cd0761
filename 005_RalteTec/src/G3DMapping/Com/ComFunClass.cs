using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace RalteTec.G3DMapping.Com
{
    /// <summary>
    /// Holds only static members and no fields, so calls share no state and need no set-up order.
    /// </summary>
    public sealed class ComFunClass
    {



        //func1****************************************根据文件及搜索剖面，并且区分文件类型，获得剖面名称********************************
        public static void AutoSerachFilePath(string path, ref RalteTec.Geologic.Model.TraitModel.vecStr pntPath,
                ref RalteTec.Geologic.Model.TraitModel.vecStr linPath, ref RalteTec.Geologic.Model.TraitModel.vecStr regPath)
        {

            // Sorts the class names of one dataset, given as database URL plus "/ds/" plus dataset
            // name, into the three vecStr outputs by name keywords only; no class is opened here,
            // so geometry type is not checked. Results are appended, so the caller's earlier
            // entries stay. An empty path returns with the outputs untouched.
            if (path == "")
            {
                return;
            }
            string subFilderString = "/ds/";
            int iterm = path.IndexOf(subFilderString);
            if (iterm <= 0)
            {
                return;
            }
            int index = path.Length;
            string temgdb = path.Substring(0, iterm);
            string ds = path.Substring(iterm + subFilderString.Length);
            DataBase gdb = DataBase.OpenByURL(temgdb);
            if (gdb == null)
            {
                return;
            }
            List<int> listint3 = gdb.GetXclses(XClsType.XCLS_DATASET, 0);
            int dsID = 0;
            // The dataset ID comes from the text after "/ds/"; ParseGDBDSPath then fills cls with
            // the names that the loop below treats as class names of that dataset.
            dsID=gdb.XClsIsExist(XClsType.XCLS_DATASET, ds);
            RalteTec.Geologic.Model.TraitModel.vecStr cls = new vecStr();
            URLParse.ParseGDBDSPath(gdb, dsID, ref cls);
            string test = "";
            bool[] dispType = { false, false, false };

            for (int k = 0; k < cls.GetSize(); k++)
            {
                test = cls.GetString(k);
                // Names are lower-cased before testing and stored lower-cased, so ".WP" and ".wp"
                // are treated alike; the Chinese keywords are unaffected by case.
                test = test.ToLower();
                // Tests run in priority order: a name with a location keyword goes only to
                // pntPath, even if it also contains 地层线 or 地层区.
                if (test.Contains("定位点") || test.Contains("轨迹线") ||
                    test.Contains("定位文件")|| test.Contains("钻孔中心线"))
                {
                    pntPath.insert(test);
                }
                else if (test.Contains("地层线"))
                {
                    linPath.insert(test);
                }
                else if (test.Contains("地层区") || test.Contains("地质区"))
                {
                    regPath.insert(test);
                }
                else if (test.Contains("地层"))
                {
                    if (test.Contains(".wp"))
                    {
                        regPath.insert(test);
                    }
                    if (test.Contains(".wl"))
                    {
                        linPath.insert(test);
                    }
                }
            }

            return;


        }


        //*********************重载该文件，用vector<std::string,std::string,std::string>************
        public static void AutoSerachFilePath2(string path, ref List<string> mulu, ref List<List<string>> pntPath,
                    ref List<List<string>> linPath, ref List<List<string>> regPath)
        {
            if (path == "")
            {
                return;
            }
            string subFilderString = "/ds/";
            DataBase gdb = null;
            path = path.ToLower();
            if (!path.Contains("gdbp://"))
            {
                return;
            }
            // With "/ds/", only the text before it is opened as the database; without it, the
            // whole path is opened. Either way, the loop below visits every dataset the database
            // lists.
            if (path.Contains(subFilderString))//不可编辑的图层直接打开gdb
            {
                int iterm = path.IndexOf(subFilderString);
                if (iterm <= 0)
                {
                    return;
                }
                int index = path.Length;
                string temgdb = path.Substring(0, iterm);
                string ds = path.Substring(iterm + subFilderString.Length);
                gdb = DataBase.OpenByURL(temgdb);
            }
            else//可编辑的图层直接打开ds
            {
                gdb = DataBase.OpenByURL(path);
            }

            if (gdb == null)
            {
                return;
            }
            // With parent ID 0, this call lists the datasets that the loop visits; a null result
            // ends the scan.
            List<int> listint3 = gdb.GetXclses(XClsType.XCLS_DATASET, 0);
            if (listint3 == null)
            {
                return;
            }
            string name = "";
            for (int i = 0; i < listint3.Count; i++)
            {
                RalteTec.Geologic.Model.TraitModel.vecStr cls = new vecStr();
                List<int> listint = gdb.GetXclses(XClsType.XCLS_FEATURE_CLASS, listint3[i]);
                if (listint == null)
                {
                    continue;
                }
                // hasTraceLine records that some line-geometry class exists; hasLinePnt records
                // that one of them is a location layer, by keyword or by drill-hole fields. The
                // inner loop stops at the first such class.
                bool hasLinePnt = false;
                bool hasTraceLine = false;
                for (int j = 0; j < listint.Count; j++)
                {
                    name = gdb.GetXclsName(XClsType.XCLS_FEATURE_CLASS, listint[j]);
                    // The class URL is built from the dataset being scanned.
                    string url1 = gdb.URL + "/ds/" + gdb.GetXclsName(XClsType.XCLS_DATASET, listint3[i]) + "/sfcls/" + name;
                    // Classes that ISURLThisType does not accept as line geometry are skipped
                    // before any name test.
                    if (!ISURLThisType(url1, GeomType.enumGeomLine))
                        continue;
                    hasTraceLine = true;
                    // A line class qualifies by name keyword first; otherwise
                    // ISURLThisCrackLineType opens it again and accepts it when it has a 钻孔编码 or
                    // 孔口标高 field.
                    if (name.Contains("定位点") || name.Contains("轨迹线") ||
                        name.Contains("定位文件") || name.Contains("钻孔中心线"))
                    {
                        hasLinePnt = true;
                        break;
                    }
                    else if (ISURLThisCrackLineType(url1, GeomType.enumGeomLine))
                    {
                        hasLinePnt = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                // Only hasLinePnt lets a dataset through: a dataset with line classes but no
                // location layer is skipped by the second test.
                if (!(hasLinePnt || hasTraceLine))
                {
                    continue;
                }
                if (!hasLinePnt)
                {
                    continue;
                }
                List<string> tempPath1 = new List<string>();
                List<string> tempPath2 = new List<string>();
                List<string> tempPath3 = new List<string>();
                string gdbds = gdb.GetXclsName(XClsType.XCLS_DATASET, listint3[i]);
                string gdbpath = gdb.URL + "/ds/" + gdbds;
                // AutoSerachFileFromDS reopens the database from this dataset URL and sorts its
                // class names; a return below 1 means no location entry was found.
                int nRet = AutoSerachFileFromDS(gdbpath, ref tempPath1, ref tempPath2, ref tempPath3);
                if (nRet < 1)//存在地质区或者
                {
                    continue;
                }

                // A dataset is kept only with at least one location class and at least as many
                // region classes as location classes: 2 location and 1 region skips it, while 1
                // and 3 keeps it.
                if (tempPath3.Count < tempPath1.Count || tempPath1.Count < 1)
                {
                    continue;
                }
                // The four lists are appended together so that index i in mulu matches index i in
                // pntPath, linPath and regPath; adding to one without the others would misalign
                // every later dataset.
                mulu.Add(gdbpath);
                pntPath.Add(tempPath1);
                linPath.Add(tempPath2);
                regPath.Add(tempPath3);

            }

        }

        //****************4月3日删除判定条件，使获得的剖面相对简单些***********
        public static int AutoSerachFileFromDS(string dsPath, ref List<string> pnt,
                     ref List<string> lin, ref List<string> reg)
        {
            // Returns the number of location entries found, or 0 when dsPath is empty, lacks
            // "/ds/" after position 0, or its database does not open. Unlike the keyword-only
            // vecStr variant, it opens classes to check drill-hole fields and geometry, and it
            // falls back to geometry when no region or location class is found by name.
            if (dsPath == "")
            {
                return 0;
            }
            string subFilderString = "/ds/";
            int iterm = dsPath.IndexOf(subFilderString);
            if (iterm <= 0)
            {
                return 0;
            }
           
            int index = dsPath.Length;
            string temgdb = dsPath.Substring(0, iterm);
            string ds = dsPath.Substring(iterm + subFilderString.Length);
            DataBase gdb = DataBase.OpenByURL(temgdb);
            if (gdb == null)
            {
                return 0;
            }
            List<int> listint3 = gdb.GetXclses(XClsType.XCLS_DATASET, 0);
           
            int dsID=gdb.XClsIsExist(XClsType.XCLS_DATASET, ds);
            RalteTec.Geologic.Model.TraitModel.vecStr cls = new vecStr();
            URLParse.ParseGDBDSPath(gdb, dsID, ref cls);
            string test = "";
            bool[] dispType = { false, false, false };
            string temppath = dsPath;
            for (int k = 0; k < cls.GetSize(); k++)
            {
                test = cls.GetString(k);
                test = test.ToLower();
                // A location keyword wins outright; every other name is first tested as a
                // drill-hole line class before any stratum keyword is looked at.
                if (test.Contains("定位点") || test.Contains("轨迹线") ||
                    test.Contains("定位文件")||test.Contains("钻孔中心线"))
                {
                    pnt.Add(test);
                }
                else
                {
                    // The class URL is built from the lower-cased name, since test was lower-cased
                    // above.
                    temppath = dsPath + "/sfcls/" + test;
                    
                    // A line class with a 钻孔编码 or 孔口标高 field counts as a location layer even
                    // without a keyword in its name.
                    if (ISURLThisCrackLineType(temppath, GeomType.enumGeomLine))
                    {
                        pnt.Add(test);
                    }
                    else
                    {
                        if (test.Contains("地层线"))
                        {
                            lin.Add(test);
                        }
                        else if (test.Contains("地层区") || test.Contains("地质区"))
                        {
                            reg.Add(test);
                        }
                        else if (test.Contains("地层"))
                        {
                            // For names with 地层, the extension decides; here .wl is only tested
                            // when .wp is absent, so a name enters at most one of the two lists in
                            // this step.
                            if (test.Contains(".wp"))
                            {
                                reg.Add(test);
                            }
                            else if (test.Contains(".wl"))
                            {
                                lin.Add(test);
                            }
                            else
                            {
                                // Without an extension, the layer is placed by geometry: region
                                // geometry adds it to reg and line geometry to lin, as two
                                // separate checks on the same URL.
                                test = cls.GetString(k);
                                test = test.ToLower();
                                temppath = dsPath + "/sfcls/" + test;
                                if (ISURLThisType(temppath, GeomType.enumGeomRegion))
                                {
                                    reg.Add(test);
                                }
                                if (ISURLThisType(temppath, GeomType.enumGeomLine))
                                {
                                    lin.Add(test);
                                }
                            }
                        }
                    }
                }
            }
            // When no region name was found, every class that ISURLThisType accepts as region
            // geometry is added to reg, whatever its name, so entries already placed in pnt or lin
            // can appear here too.
            if (reg.Count == 0)//如果区为空的情况(可能是界面图层)
            {
                for (int k = 0; k < cls.GetSize(); k++)
                {
                    test = cls.GetString(k);
                    test = test.ToLower();
                    temppath = dsPath + "/sfcls/" + test;
                    if (ISURLThisType(temppath, GeomType.enumGeomRegion))
                    {
                        reg.Add(test);
                    }
                }
            }
            // The same fallback applies to locations: if no location class was found, each class
            // accepted as line geometry goes into pnt, which can then repeat names already in lin.
            if (pnt.Count == 0)
            {
                for (int k = 0; k < cls.GetSize(); k++)
                {
                    test = cls.GetString(k);
                    test = test.ToLower();
                    temppath = dsPath + "/sfcls/" + test;
                    if (ISURLThisType(temppath, GeomType.enumGeomLine))
                    {
                        pnt.Add(test);
                    }
                }
            }
            // The two search methods in this class test this count and then compare the list sizes
            // themselves.
            return pnt.Count;

        }




        /// <summary>
        /// 通过gdbp://C:/2.gdb/ds/ddaa/sfcls/WP获取路径和名称
        /// </summary>
        /// <param name="path"></param>
        /// <param name="path1"></param>
        /// <param name="name"></param>
        public static void ParseGDB_DataName(string path, ref string path1, ref string name)
        {
            string FilderString = "/sfcls/";
            int iterm;
            if (path.ToUpper().Contains("GDBP"))
            {
                iterm = path.IndexOf(FilderString);
                name = path.Substring(iterm + FilderString.Length);
                if (path.Contains("/ds/"))
                {
                    iterm = path.IndexOf("/ds/");
                    if (iterm > 0)
                        path1 = path.Substring(0, iterm);
                    else
                        path1 = path;
                }
                else
                {
                    if (iterm > 0)
                        path1 = path.Substring(0, iterm);
                    else
                        path1 = path;
                }
            }
        }

        /// <summary>
        ///根据GDB和图层的名称获得图层唯一ID
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="cls"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int FindID(DataBase gdb, string name)
        {
            // Returns 0 for a null database, a null list or no match, so callers must read 0 as
            // not found. Names are compared exactly and case-sensitively, and the first matching
            // class ID wins.
            if (gdb == null)
            {
                return 0;
            }
            // Parent ID 0 is the value the dataset overload treats as no dataset, and it routes
            // such calls here.
            List<int> tempInt = gdb.GetXclses(XClsType.XCLS_FEATURE_CLASS, 0);
            if (tempInt == null)
            {
                return 0;
            }
            foreach (int t in tempInt)
            {
                if (gdb.GetXclsName(XClsType.XCLS_FEATURE_CLASS, t) == name)
                    return t;
            }
            return 0;

        }

        /// <summary>
        /// 根据GDB和图层的名称DSid获得图层唯一ID
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="cls"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int FindID(DataBase gdb, int dsID, string name)
        {
            // A dataset ID of 0 or below drops the dataset filter by delegating to the
            // two-argument overload, which searches with parent ID 0.
            if (dsID <= 0)
            {
                return FindID(gdb, name);
            }
            if (gdb == null)
            {
                return 0;
            }
            // Only the class IDs listed for dsID are compared, so the search is limited to that
            // dataset.
            List<int> tempInt = gdb.GetXclses(XClsType.XCLS_FEATURE_CLASS, dsID);
            if (tempInt == null)
            {
                return 0;
            }
            foreach (int t in tempInt)
            {
                if (gdb.GetXclsName(XClsType.XCLS_FEATURE_CLASS, t) == name)
                    return t;
            }
            return 0;
        }

        /// <summary>
        ///根据GDB和数据集
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="cls"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetDSID(DataBase gdb, string name)
        {

            // Dataset IDs are searched with an exact, case-sensitive name compare; the first match
            // is returned and 0 means none. GetGDB_DSID compares dataset names ignoring case
            // instead.
            List<int> tempInt = gdb.GetXclses(XClsType.XCLS_DATASET, 0);
            if (tempInt == null)
            {
                return 0;
            }
            foreach (int t in tempInt)
            {
                if (gdb.GetXclsName(XClsType.XCLS_DATASET, t) == name)
                    return t;
            }
            return 0;

        }





        #region 判断是不是点

        public static bool ISURLThisType(string url, GeomType type)
        {
            // A false result needs both a successful open and a geometry type other than type;
            // every other case reaches the final true. The feature class is closed and disposed on
            // both paths before returning.
            SFeatureCls cls = new SFeatureCls();
            if (cls.Open(url))
            {
                if (cls.GeomType != type)
                {
                    cls.Close();
                    cls.Dispose();
                    cls = null;
                    return false;
                }
            }

            cls.Close();
            cls.Dispose();
            cls = null;
            return true;
        }

        #endregion

        #region 判断是不是岩心点
        /// <summary>
        /// 判定是否是岩心点
        /// </summary>
        /// <param name="url"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool ISURLThisCrackLineType(string url, GeomType type)
        {
            // Returns true only when the class opens, its geometry type equals type, it has at
            // least one field, and some field is named exactly 钻孔编码 or 孔口标高; the field loop stops
            // at the first of these. Any other outcome, including a failed open, gives false.
            SFeatureCls cls = new SFeatureCls();
            bool bisCrackLine = false;
            bool hasIDValue = false;
            Fields libfields = null;
            Field libfield = null;
            if (cls.Open(url))
            {
                if (cls.GeomType != type)
                {
                    bisCrackLine = false;
                }
                else
                {
                    if (cls.Fields == null)
                    {
                        bisCrackLine = false;
                    }
                    else
                    {
                        if (cls.Fields.Count <= 0)
                        {
                            bisCrackLine = false;
                        }
                        else
                        {
                            libfields = cls.Fields;
                            for (int i = 0; i < libfields.Count; i++)
                            {
                                libfield = libfields.GetItem(i);
                                // Null field entries are skipped rather than ending the check.
                                if (libfield == null)
                                    continue;
                                if (libfield.FieldName == "钻孔编码")
                                {
                                    hasIDValue = true;
                                    break;
                                }
                                else if (libfield.FieldName == "孔口标高")
                                {
                                    hasIDValue = true;
                                    break;
                                }
                            }
                            if (hasIDValue)
                            {
                                bisCrackLine = true;
                            }
                            else
                                bisCrackLine = false;
                        }
                    }
                }
            }
            // Close and Dispose run whether or not Open succeeded, so the object is released on
            // every path.
            cls.Close();
            cls.Dispose();
            cls = null;
            return bisCrackLine;
        }

        #endregion



        /// <summary>
        /// 提取图层名称
        /// </summary>
        /// <param name="URL">URL=gdbp://host/gdb/ds</param>
        /// <returns></returns>
        public static string GetName(string URL)
        {
            if (URL == "")
            {

                return "";
            }
            string subFilderString2 = "/sfcls/";
            int num1, num2;
            num1 = URL.IndexOf(subFilderString2);
            num2 = subFilderString2.Length;
            // URL.Length - num1 - num2 is the number of characters after the marker; zero or less
            // means there is no name to return.
            if (num1 < 0 || URL.Length - num1 - num2 <= 0)
            {
                return "";
            }
            string name = URL.Substring(num1 + num2, URL.Length - num1 - num2);
            return name;

        }



        /// <summary>
        /// 提取图层名称
        /// </summary>
        /// <param name="URL">URL=gdbp://host/gdb/ds</param>
        /// <returns></returns>
        public static string GetDSName(string URL)
        {
            // A null URL returns null, while a missing or empty dataset part returns "", so
            // callers must handle both. "/ds/" is tried first, and "/fds/" only when "/ds/" is
            // absent.
            if (URL == null)
            {

                return null;
            }
            string subFilderString1 = "/ds/";
            int num1 = URL.IndexOf(subFilderString1);
            if (num1 == -1)
            {
                subFilderString1 = "/fds/";
                num1 = URL.IndexOf(subFilderString1);
            }
            if (num1 == -1)
            {
                return "";
            }
            int num2 = subFilderString1.Length;
            if (URL.Length - num1 - num2 <= 0)
            {
                return "";
            }
            string DSName = URL.Substring(num1 + num2, URL.Length - num1 - num2);
            if (DSName.Contains("/sfcls/"))
            {
                num1 = DSName.IndexOf("/sfcls/");
                if (num1 > 0)
                {
                    DSName = DSName.Substring(0, num1);
                }
            }

            return DSName;


        }

        /// <summary>
        /// 提取GDB
        /// </summary>
        /// <param name="URL">URL=gdbp://host/gdb/ds</param>
        /// <returns></returns>
        public static string GetGDBPath(string URL)
        {
            if (URL == null)
            {

                return "";
            }
            if (URL == "")
            {

                return "";
            }
            string GDBPath = "";
            if (URL.Contains("/ds/") || URL.Contains("/fds/"))
            {
                string DSName = GetDSName(URL);

                int num1 = -1;
                // When both markers appear, "/ds/" takes priority even if "/fds/" comes earlier in
                // the URL.
                if (URL.Contains("/ds/"))
                {
                    num1 = URL.IndexOf("/ds/");
                }
                else
                {
                    num1 = URL.IndexOf("/fds/");
                }

                if (num1 <= 0)
                {
                    GDBPath = URL;
                }
                else
                {
                    GDBPath = URL.Substring(0, num1);

                }
            }
            else
            {
                int num1 = -1;
                if (URL.Contains("/sfcls/"))
                {
                    num1 = URL.IndexOf("/sfcls/");
                }
                if (num1 <= 0)
                {
                    GDBPath = URL;
                }
                else
                {
                    GDBPath = URL.Substring(0, num1);
                }
            }
            return GDBPath;


        }


        /// <summary>
        /// 提取数据库和图层ID
        /// </summary>
        /// <param name="URL">URL=gdbp://host/gdb/ds</param>
        /// <returns></returns>
        public static int GetGDB_DSID(string URL, ref DataBase GDB, ref int dsID)
        {
            // Opens the database named by URL into GDB and resolves the dataset ID into dsID. It
            // returns 1 in every case except an empty URL, which returns 0 and leaves GDB and dsID
            // untouched. A failed open therefore still returns 1 with GDB null, so callers must
            // check GDB themselves.
            if (URL == "")
            {

                return 0;
            }
            string GDBPath = "";
            // dsID is reset first, so a URL without a dataset part, or a database that fails to
            // open, reports 0.
            dsID = 0;
            if (URL.Contains("/ds/") || URL.Contains("/fds/"))
            {
                string DSName = GetDSName(URL);

                int num1 = -1;
                if (URL.Contains("/ds/"))
                {
                    num1 = URL.IndexOf("/ds/");
                }
                else
                {
                    num1 = URL.IndexOf("/fds/");
                }
                if (num1 <= 0)
                {
                    GDBPath = URL;
                }
                else
                {
                    GDBPath = URL.Substring(0, num1);
                }
                GDB = DataBase.OpenByURL(GDBPath);
                if (DSName == "")
                {
                    dsID = 0;
                    return 1;
                }
                if (GDB != null)
                {
                    List<int> tempInt = GDB.GetXclses(XClsType.XCLS_DATASET, 0);
                    if (tempInt != null)
                    {
                        for (int i = 0; i < tempInt.Count; i++)
                        {
                            string DSName2 = GDB.GetXclsName(XClsType.XCLS_DATASET, tempInt[i]);
                            // Dataset names are matched ignoring case, so "SEC" finds "sec"; the
                            // first match wins.
                            if (string.Compare(DSName, DSName2, true) == 0)
                            {
                                dsID = tempInt[i];
                                break;
                            }

                        }

                    }
                    // When no dataset of that name exists, one is created with CreateFds and its
                    // returned ID is reported, so this call can change the database.
                    if (dsID == 0 && DSName != "")
                    {
                        dsID = GDB.CreateFds(DSName, 0);
                    }

                }
            }
            else
            {
                // Without "/ds/" or "/fds/", the whole URL is opened as the database and dsID
                // stays 0.
                GDBPath = URL;
                GDB = DataBase.OpenByURL(GDBPath);
            }
            return 1;

        }

        #region auto serach file

        // <summary>
        // 自动寻找文件内带有的剖切文件，并标出图层种类
        // </summary>
        // <param name="path">文件路径</param>
        // <param name="mulu">数据集库存在所在目录</param>
        // <param name="pntPath">定位点及轨迹线图层等</param>
        // <param name="LinPath">地层线图层等</param>
        // <param name="regPath">地质区图层</param>
        // <returns></returns>
        public static int FindFile(string path, ref List<string> mulu, ref List<List<string>> pntPath, ref List<List<string>> LinPath, ref List<List<string>> regPath)
        {
            // Walks the folder tree depth first: every subfolder is searched before the files of
            // the current folder are read, so deeper folders are appended to mulu before their
            // parents. A folder that is missing, cannot be listed or holds no files returns 0;
            // other folders return 1. The recursive calls' return values are ignored.
            if (!Directory.Exists(path))
            {
                return 0;
            }
            //获取子目录
            string[] dirs;
            try
            {
                dirs = Directory.GetDirectories(path);
            }
            catch (Exception e)
            {
                return 0;
            }
            for (int i = 0; i < dirs.Length; i++)//查找文件下的所有文件夹
            {
                FindFile(dirs[i], ref mulu, ref pntPath, ref LinPath, ref regPath);
            }
            //获取目录下的所有文件
            string[] files;
            try
            {
                files = Directory.GetFiles(path);
            }
            catch (Exception e)
            {
                return 0;
            }
            if (files.Length <= 0)
                return 0;
            bool hasLinePnt = false;
            // A folder qualifies only if some file name contains one of the four location
            // keywords; otherwise it returns without adding anything.
            for (int i = 0; i < files.Length; i++)
            {
                string file1 = files[i];
                string fileName = Path.GetFileName(file1);
                if (fileName.Contains("定位点") || fileName.Contains("轨迹线") ||
                    fileName.Contains("定位文件") || fileName.Contains("钻孔中心线"))
                {
                    hasLinePnt = true;
                }
            }
            if (!hasLinePnt)
                return 1;
            // mulu receives the folder path, while the three lists below hold lower-cased bare
            // file names, so the folder for a listed name is the mulu entry at the same index.
            mulu.Add(path);
            List<string> tempPath1 = new List<string>();
            List<string> tempPath2 = new List<string>();
            List<string> tempPath3 = new List<string>();
            for (int i = 0; i < files.Length; i++)//查找目录下的图层
            {
                string file1 = files[i];

                string fileName = Path.GetFileName(file1);
                fileName = fileName.ToLower();
                // Names containing "~" are left out of all three lists.
                if (fileName.Contains("~"))
                    continue;
                if (fileName.Contains("定位点") || fileName.Contains("轨迹线") ||
                    fileName.Contains("定位文件")|| fileName.Contains("钻孔中心线"))
                {
                    tempPath1.Add(fileName);
                }
                else
                {
                    if (fileName.Contains("地层线"))
                    {
                        tempPath2.Add(fileName);
                    }
                    else if (fileName.Contains("地层区") || fileName.Contains("地质区"))
                    {
                        tempPath3.Add(fileName);
                    }
                    else if (fileName.Contains("地层") || fileName.Contains("section"))
                    {
                        // Besides 地层, this variant also accepts "section" in the name; the .wp and
                        // .wl tests are independent, so one name can enter both lists.
                        if (fileName.Contains(".wp"))
                        {
                            tempPath3.Add(fileName);
                        }
                        if (fileName.Contains(".wl"))
                        {
                            tempPath2.Add(fileName);
                        }
                    }
                }
            }

            // These appends follow mulu.Add, so all four outputs grow by one entry together.
            pntPath.Add(tempPath1);
            LinPath.Add(tempPath2);
            regPath.Add(tempPath3);
            return 1;
        }



        /// <summary>
        /// 判定字符串中相同长度
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static int JudgeStringSameSize(string str1, string str2)
        {
            // Returns the index of the last character of the common prefix, or -1 when the first
            // characters differ or either string is empty; the prefix length is the result plus 1.
            // For "abcx" and "aby" it returns 1. The loop runs over the shorter length, so
            // indexing stays inside both strings.
            int num = -1;
            int size1 = str1.Length;
            int size2 = str2.Length;
            if (size1 <= size2)
            {
                for (int i = 0; i < size1; i++)
                {
                    if ((str1[i]) == (str2[i]))
                    {
                        num = i;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < size2; i++)
                {
                    if ((str1[i]) == (str2[i]))
                    {
                        num = i;
                    }
                    else
                    {
                        break;
                    }
                }

            }

            return num;

        }
        #endregion


        /// <summary>
        /// 生成object类型的值(根据字段类型)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object GetFieldObj(FieldType type)
        {
            // Gives a default value per field type: "" for NULL and AutoID, a byte 0, true for
            // Bool, a boxed int 0 for the numeric types and Char, today's date, and the current
            // time of day. For enumFldTypeIDRef and any type not listed, the placeholder object
            // created here is returned.
            object obj = new object();
            switch (type)
            {
                case FieldType.enumFldTypeNULL:
                    obj = "";
                    break;
                case FieldType.enumFldTypeAutoID:
                    obj = "";
                    break;
                case FieldType.enumFldTypeByte:
                    obj = (Byte)0;
                    break;
                case FieldType.enumFldTypeBool:
                    obj = true;
                    break;
                case FieldType.enumFldTypeInt:
                case FieldType.enumFldTypeShort:
                case FieldType.enumFldTypeLong:
                case FieldType.enumFldTypeFloat:
                case FieldType.enumFldTypeDouble:
                case FieldType.enumFldTypeChar:
                    obj = 0;
                    break;
                case FieldType.enumFldTypeDate:
                    obj = DateTime.Now.Date;
                    break;
                case FieldType.enumFldTypeTime:
                    obj = DateTime.Now.TimeOfDay;
                    break;
                case FieldType.enumFldTypeIDRef:
                    break;
            }
            return obj;
        }



      




        #region 地质建模

        /// <summary>
        /// 导入剖面
        /// </summary>
        /// <param name="fcls"></param>
        /// <param name="parm"></param>
        /// <param name="mapIDs"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static int ImportSection(SFeatureCls fcls, SectImpotParam parm,int[] mapIDs,int num)
        {

            // Builds the URL of a companion class named "钻孔中心线." plus a suffix, in the same
            // "/sfcls/" folder as fcls. It opens that class if possible and passes it with fcls to
            // GeoMode.ImportSectMap. Returns -1 when that import reports 0 or less, otherwise 1.
            string url = fcls.URL;
            Record record = new Record();
            SFeatureCls pntcls = null;
            pntcls = new SFeatureCls(fcls.GDataBase);

            string filter2 = "/sfcls/";
            // When the URL contains '@', the suffix is the lower-cased text after the last '@':
            // ".../sfcls/SecA@Map" becomes ".../sfcls/钻孔中心线.map". Otherwise the class name is
            // used, so ClsName "SecA" gives ".../sfcls/钻孔中心线.SecA".
            if (url.Contains("@"))
            {
                string lower = url.ToLower();
                int num1 = lower.LastIndexOf('@');
                string name = fcls.ClsName;
                string gdbName = lower.Substring(num1 + 1, url.Length - (num1 + 1));
                int num2 = url.LastIndexOf(filter2);
                string path2 = url.Substring(0, num2 + filter2.Length);
                url = path2 + "钻孔中心线." + gdbName;
            }
            else
            {
                string name = fcls.ClsName;
                int num2 = url.LastIndexOf(filter2);
                string path2 = url.Substring(0, num2 + filter2.Length);
                url = path2 + "钻孔中心线." + name;
            }
            // A companion class that does not open is passed to the import as null.
            if (!pntcls.Open(url))
            {
                pntcls = null;
            }

            if (GeoMode.ImportSectMap(fcls.GDataBase, parm, fcls, null, pntcls, true, true,
                             true, 0.02, 0.02, false, IntPtr.Zero) <= 0)
            {
                // The companion class is closed on both the failure and the success path.
                if (pntcls != null)
                    pntcls.Close();
                return -1;
            }
            if (pntcls != null)
                pntcls.Close();
            return 1;

        }


        /// <summary>
        /// Linear search for the first dot whose X and Y each differ from dot by less than esp, a
        /// square window rather than a circle; returns its index or -1. With esp 0.001, (1, 1)
        /// matches (1.0005, 0.9995).
        /// </summary>
        public static int IsDotInPool(Dots pool, Dot dot, double esp = 0.001)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                if ((Math.Abs(pool.GetItem(i).X - dot.X) < esp) &&
                    (Math.Abs(pool.GetItem(i).Y - dot.Y) < esp))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Tests whether the polylines close up by endpoint parity: each line's first and last
        /// points are added to list if absent and removed if present, so a point shared by two line
        /// ends cancels out. For A-B, B-C, C-A the list goes {A,B}, {A,C}, then empty, giving true;
        /// A-B, B-C leaves {A,C} and gives false. A null argument returns false, and null lines are
        /// skipped.
        /// </summary>
        public static bool isClosed(List<Dots> Line)
        {
            if (Line == null)
            {
                return false;
            }

            Dots list = new Dots();
            int pointNum;
            int nOut = -1;

            for (int i = 0; i < Line.Count; i++)
            {
                Dots tempLine = Line[i];
                if (tempLine == null)
                {
                    continue;
                }
                pointNum = tempLine.Count;
                // An empty list means no open ends are pending, as at the start or after a line
                // whose ends coincide, so this line's start is appended without a lookup.
                if (list.Count == 0)
                {
                    list.Append(tempLine.GetItem(0));
                    nOut = IsDotInPool(list, tempLine.GetItem(pointNum - 1), 0.001);
                    if (nOut < 0)//第一个点和最后一个点都不在list中，则push到进去
                    {
                        list.Append(tempLine.GetItem(pointNum - 1));
                    }
                    else
                    {
                        list.Remove(nOut);
                    }
                    continue;
                }
                nOut = IsDotInPool(list, tempLine.GetItem(0), 0.001);
                if (nOut >= 0)//第一个点在list中，删除,list已经有该点
                {
                    list.Remove(nOut);
                }
                else
                {
                    list.Append(tempLine.GetItem(0));
                }
                nOut = IsDotInPool(list, tempLine.GetItem(pointNum - 1), 0.001);
                if (nOut >= 0)//最后一个点在list中，删除
                {
                    list.Remove(nOut);
                }
                else//不存在，在增加进去
                {
                    list.Append(tempLine.GetItem(pointNum - 1));
                }

            }

            // An empty input list, or one holding only null lines, also leaves list empty and so
            // returns true.
            if (list.Count == 0)//如果全部存在删掉，则闭合
            {
                return true;
            }
            return false;
        }

        public static bool isClosed(List<Dots3D> Line)
        {
            return false;
        }

        #endregion


        #region calc

        /// <summary>
        /// 判定是不是同一个点（容差0.001）
        /// </summary>
        /// <param name="dot1"></param>
        /// <param name="dot2"></param>
        /// <returns></returns>
        public static bool isSameDot(Dot3D dot1, Dot3D dot2, double esp = 0.001)
        {
            if (dot1 == null || dot2 == null)
            {
                return true;
            }
            // Each axis is compared separately against a strict limit, so with esp 0.001, points
            // 0.0009 apart on every axis match, while points 0.001 apart on any one axis do not.
            if (Math.Abs(dot1.X - dot2.X) < esp && Math.Abs(dot1.Y - dot2.Y) < esp && Math.Abs(dot1.Z - dot2.Z) < esp)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same per-axis test as the 3D overload, on X and Y only.
        /// </summary>
        public static bool isSameDot(Dot dot1, Dot dot2, double esp = 0.001)
        {
            if (dot1 == null || dot2 == null)
            {
                return true;
            }
            if (Math.Abs(dot1.X - dot2.X) < esp && Math.Abs(dot1.Y - dot2.Y) < esp)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判定某个值是否已在池子里面
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pool"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool isThisinPool<T>(List<T> pool, T val)
        {
            // Linear scan using each element's Equals, so for a class type without an Equals
            // override only the same instance matches.
            foreach (T one in pool)
            {
                if (one.Equals(val))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 在点池子中找到某个值
        /// </summary>
        /// <param name="pool"></param>
        /// <param name="dot"></param>
        /// <returns></returns>
        public static int FindDot(Dots3D pool, Dot3D dot, double esp = 0.001)
        {
            // Returns the index of the first pool point that isSameDot accepts within esp, or -1;
            // when several points are near, only the first is reported.
            int ret = -1;
            for (int m = 0; m < pool.Count; m++)
            {
                Dot3D dot1 = pool.GetItem(m);
                if (isSameDot(dot1, dot, esp))
                {
                    return m;
                }
            }
            return ret;
        }


        /// <summary>
        /// 在点池子中找到某个值
        /// </summary>
        /// <param name="pool"></param>
        /// <param name="dot"></param>
        /// <returns></returns>
        public static int FindDot(List<Dot3D> pool, Dot3D dot, double esp = 0.001)
        {
            // List-based version of the same first-match search.
            int ret = -1;
            for (int m = 0; m < pool.Count; m++)
            {
                if (isSameDot(pool[m], dot, esp))
                {
                    return m;
                }
            }
            return ret;
        }


        //*********交线插值计算核心程序********
        public static double CalcInter(int mode, double disR, double effecr, double currH)
        {
            // Scales the value currH at distance disR from its source, with effecr as the
            // influence radius, by a falloff curve chosen by mode. The formulas in modes 0 to 8
            // divide by effecr, so it must not be 0. Mode 13 returns currH unchanged, and unknown
            // modes return 0.
            double retH = 0;
            switch (mode)
            {
                // Linear: with currH 10, effecr 100 and disR 50 the result is 5, and it reaches 0
                // at disR = effecr.
                case 0:
                    retH = currH - (currH / effecr) * disR;
                    return retH;
                // Parabolic: 10 - 10/100² · 50² = 7.5 for the same inputs, also 0 at disR =
                // effecr.
                case 1:
                    retH = -(currH / (effecr * effecr)) * (disR * disR) + currH;
                    return retH;
                // Cosine-shaped, since sin(x + π/2) = cos x: 10 · cos(π/4) ≈ 7.07 at disR 50, and
                // near 0 at disR = effecr.
                case 2:
                    retH = currH * (Math.Sin((Math.PI / (2 * effecr)) * disR + (Math.PI / 2)));
                    return retH;
                // Exponential decay: 10 · e^(-4·50/100) = 10 · e^-2 ≈ 1.35; it never reaches 0.
                case 3:
                    retH = currH * (Math.Exp(-(1 / effecr) * disR * 4));
                    return retH;
                // Spherical form: 10 · |1 - 0.75 + 0.0625| = 3.125 at disR 50, and 0 at disR =
                // effecr.
                case 4:
                    retH = currH * Math.Abs(1 - (3 * disR) / (2 * effecr) + (disR * disR * disR) / (2 * effecr * effecr * effecr));
                    return retH;
                // Gaussian: 10 · e^(-4·0.25) = 10 · e^-1 ≈ 3.68 at disR 50.
                case 5:
                    retH = currH * (Math.Exp(-(disR * disR) / (effecr * effecr) * 4));
                    return retH;
                // Hyperbolic: 10 / (1 + 500/100/9) ≈ 6.43 at disR 50.
                case 6:
                    retH = currH * ((1) / (1 + (disR * 10) / effecr / 9));
                    return retH;
                // Circular: 10 · √(100² - 50²)/100 ≈ 8.66; Abs keeps the root real when disR
                // exceeds effecr.
                case 7:
                    retH = currH * ((Math.Sqrt(Math.Abs(effecr * effecr - disR * disR)) / effecr));
                    return retH;
                // Normal-density shape: at disR 0 the factor is 1/√(2π) ≈ 0.399, so the result is
                // below currH even at the source; at disR 50 it is 10 · 0.399 · e^-1.125 ≈ 1.30.
                case 8:
                    retH = currH * ((1) / (Math.Sqrt(2 * Math.PI))) * (Math.Pow(Math.E, (9 * (disR / effecr) * (disR / effecr)) * (-1) / 2));//(1/二次根(2π))*e^-9*(x/a)^2/2
                    return retH;
                case 9:
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                case 13:
                    retH = currH;  //本身几何层面法
                    return retH;
                default:
                    return 0;
            }
            return retH;
        }




        /// <summary>
        /// 由两个方向向量计算夹角
        /// </summary>
        /// <param name="dir1"></param>
        /// <param name="dir2"></param>
        /// <returns></returns>
        public static double Calc2DirAngle(Dot3D dir1, Dot3D dir2, int mode = 1)
        {
            // Returns the angle between two vectors in degrees, from 0 to 180. Mode 1 uses X and
            // Y, mode 2 uses Y and Z, mode 3 uses X and Z, and any other mode uses all three axes.
            // For (1,0,0) and (0,1,0), mode 1 gives 90, while mode 2 gives 0 because the first
            // vector has no Y or Z part.
            double jiaJiao = 0;
            double jizi = 0, fenmu1 = 0, fenmu2 = 0, cosn = 0;
            switch (mode)
            {
                case 1:
                    jizi = (dir1.Y * dir2.Y + dir1.X * dir2.X);
                    fenmu1 = (dir1.Y * dir1.Y + dir1.X * dir1.X);
                    fenmu2 = (dir2.Y * dir2.Y + dir2.X * dir2.X);
                    fenmu1 = Math.Sqrt(fenmu1);
                    fenmu2 = Math.Sqrt(fenmu2);
                    if (Math.Abs(fenmu1) < 0.000001 || Math.Abs(fenmu2) < 0.000001)//当分母都接近0
                    {
                        return 0;
                    }
                    // The cosine is clamped to [-1, 1] because rounding can push it just outside,
                    // where Math.Acos returns NaN; parallel vectors then give exactly 0.
                    cosn = Math.Max(-1.0, Math.Min(1.0, jizi / (fenmu1 * fenmu2)));
                    jiaJiao = Math.Acos(cosn);
                    jiaJiao = jiaJiao * 180 / Math.PI;
                    break;
                case 2:

                    jizi = (dir1.Y * dir2.Y + dir1.Z * dir2.Z);
                    fenmu1 = (dir1.Y * dir1.Y + dir1.Z * dir1.Z);
                    fenmu2 = (dir2.Y * dir2.Y + dir2.Z * dir2.Z);
                    fenmu1 = Math.Sqrt(fenmu1);
                    fenmu2 = Math.Sqrt(fenmu2);
                    if (Math.Abs(fenmu1) < 0.000001 || Math.Abs(fenmu2) < 0.000001)//当分母都接近0
                    {
                        return 0;
                    }
                    cosn = Math.Max(-1.0, Math.Min(1.0, jizi / (fenmu1 * fenmu2)));
                    jiaJiao = Math.Acos(cosn);
                    jiaJiao = jiaJiao * 180 / Math.PI;
                    break;
                case 3:

                    jizi = (dir1.X * dir2.X + dir1.Z * dir2.Z);
                    fenmu1 = (dir1.X * dir1.X + dir1.Z * dir1.Z);
                    fenmu2 = (dir2.X * dir2.X + dir2.Z * dir2.Z);
                    fenmu1 = Math.Sqrt(fenmu1);
                    fenmu2 = Math.Sqrt(fenmu2);
                    if (Math.Abs(fenmu1) < 0.000001 || Math.Abs(fenmu2) < 0.000001)//当分母都接近0
                    {
                        return 0;
                    }
                    cosn = Math.Max(-1.0, Math.Min(1.0, jizi / (fenmu1 * fenmu2)));
                    jiaJiao = Math.Acos(cosn);
                    jiaJiao = jiaJiao * 180 / Math.PI;
                    break;
                default:
                    jizi = (dir1.X * dir2.X + dir1.Y * dir2.Y + dir1.Z * dir2.Z);
                    fenmu1 = (dir1.X * dir1.X + dir1.Y * dir1.Y + dir1.Z * dir1.Z);
                    fenmu2 = (dir2.X * dir2.X + dir2.Y * dir2.Y + dir2.Z * dir2.Z);
                    fenmu1 = Math.Sqrt(fenmu1);
                    fenmu2 = Math.Sqrt(fenmu2);
                    if (Math.Abs(fenmu1) < 0.000001 || Math.Abs(fenmu2) < 0.000001)//当分母都接近0
                    {
                        return 0;
                    }
                    cosn = Math.Max(-1.0, Math.Min(1.0, jizi / (fenmu1 * fenmu2)));
                    jiaJiao = Math.Acos(cosn);
                    jiaJiao = jiaJiao * 180 / Math.PI;
                    break;
            }


            return jiaJiao;
        }

        /// <summary>
        /// 三角形面积计算 (必须是一维)
        /// </summary>
        /// <param name="dot1"></param>
        /// <param name="dot2"></param>
        /// <param name="dot3"></param>
        /// <returns></returns>
        public static double CalcTriangleArea(Dot3D dot1, Dot3D dot2, Dot3D dot3)
        {
            // Area is half of |AB| times the height |AC|·sin θ, with θ from Calc2DirAngle over all
            // three axes (mode 0 falls to its default case). For (0,0,0), (4,0,0) and (0,3,0) the
            // angle is 90, the height 3 and the area 6. Any null point gives -1; a zero-length
            // side gives 0, since the angle is then reported as 0.
            double mj = -1;
            if (dot1 == null || dot2 == null || dot3 == null)
            {
                return mj;
            }
            Dot3D dir1, dir2;
            dir1 = new Dot3D();
            dir2 = new Dot3D();
            dir1.X = dot2.X - dot1.X;
            dir1.Y = dot2.Y - dot1.Y;
            dir1.Z = dot2.Z - dot1.Z;

            dir2.X = dot3.X - dot1.X;
            dir2.Y = dot3.Y - dot1.Y;
            dir2.Z = dot3.Z - dot1.Z;
            double jiajiao = Calc2DirAngle(dir1, dir2, 0);
            double High = Math.Sqrt(Math.Pow(dir2.X, 2) + Math.Pow(dir2.Y, 2) + Math.Pow(dir2.Z, 2)) * Math.Sin(jiajiao * Math.PI / 180);
            mj = Math.Sqrt(Math.Pow(dir1.X, 2) + Math.Pow(dir1.Y, 2) + Math.Pow(dir1.Z, 2)) * High / 2;
            return mj;
        }


        /// <summary>
        /// 获得关联剖面
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public static string GetCrackURL(SFeatureCls section)
        {
            // Returns the URL of a companion class named "平面布置线." plus the section's class name,
            // first formed in the same "/sfcls/" folder as section. If that URL does not open, the
            // class is looked up by name in the database; when it opens by ID, its URL replaces
            // the formed one. When neither opens, the formed URL is still returned, so callers
            // must open it to learn whether it exists. A null section gives "".
            if (section == null)
                return "";
            string filter2 = "/sfcls/";
            string path = section.URL, name = section.ClsName;
            int num2 = path.LastIndexOf(filter2);
            string path2 = path.Substring(0, num2 + filter2.Length);
            path = path2 + "平面布置线." + name;
            SFeatureCls temcls = new SFeatureCls();
            if (!temcls.Open(path))
            {
                DataBase gdb = section.GDataBase;
                string tempStr = "平面布置线." + name;
                int dsID = GetDSID(gdb, tempStr);
                int pingmianbuzhixian = gdb.XClsIsExist(XClsType.XCLS_FEATURE_CLASS, tempStr);
                if (pingmianbuzhixian >= 1)
                {
                    SFeatureCls xlscls = new SFeatureCls();
                    // path is replaced only after a successful open by ID; a failed open leaves
                    // the formed URL.
                    if (xlscls.Open(pingmianbuzhixian, dsID))
                    {
                        path = xlscls.URL;
                    }
                    xlscls.Close();
                    xlscls.Dispose();
                    xlscls = null;
                }
            }

            temcls.Close();
            temcls.Dispose();
            temcls = null;
            return path;
        }


        /// <summary>
        /// 距离查询
        /// </summary>
        /// <param name="dot1"></param>
        /// <param name="dot2"></param>
        /// <returns></returns>
        public static double calcDis(Dot dot1, Dot dot2)
        {
            // Planar Euclidean distance: (0,0) to (3,4) gives 5.
            return Math.Sqrt(Math.Pow(dot1.X - dot2.X, 2) + Math.Pow(dot1.Y - dot2.Y, 2));
        }

        public static double calcDis(Dot3D dot1, Dot3D dot2)
        {
            // A null point gives 0 rather than an exception, so GetLength adds nothing for a
            // missing point.
            if (dot1 == null || dot2 == null)
            {
                return 0;
            }
            return Math.Sqrt(Math.Pow(dot1.X - dot2.X, 2) + Math.Pow(dot1.Y - dot2.Y, 2) + Math.Pow(dot1.Z - dot2.Z, 2));
        }
        #endregion


        #region  三维显示界面的坐标轴

        /// <summary>
        /// 标尺坐标轴缩放函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="center"></param>
        /// <param name="lenght"></param>
        /// <param name="screenDis"></param>
        /// <param name="fact3dDis"></param>
        public static void ScaleAxis(RalteTec.Scene3D.SceneControl control, RalteTec.GeoObjects.Geometry.Dot3D center,
            double lenght, double screenDis, ref double fact3dDis)
        {
            // Works out how much 3D distance a given screen distance stands for near center. A
            // point lenght units along X from center is projected to the screen together with
            // center, and screenDis is scaled by the ratio. If lenght 100 spans 50 screen units
            // and screenDis is 20, fact3dDis becomes 20 / 50 · 100 = 40. A null control or center
            // leaves fact3dDis unchanged.
            if (control == null || center == null)
            {
                return;
            }
            RalteTec.GeoObjects.Geometry.Dot3D pos1 = new RalteTec.GeoObjects.Geometry.Dot3D(center.X + lenght, center.Y, center.Z);
            RalteTec.GeoObjects.Geometry.Dot pntPos1 = new RalteTec.GeoObjects.Geometry.Dot();
            RalteTec.GeoObjects.Geometry.Dot pntPos2 = new RalteTec.GeoObjects.Geometry.Dot();
            GeoMode.Project3DToScreen(center, control, ref pntPos1);
            GeoMode.Project3DToScreen(pos1, control, ref pntPos2);
            double dis1 = Math.Sqrt(Math.Pow(pntPos1.X - pntPos2.X, 2) + Math.Pow(pntPos1.Y - pntPos2.Y, 2));
            // A projected span of 1 or less is raised to 1, so the division below is never by 0
            // and the result stays bounded.
            if (dis1 <= 1)//横坐标数
            {
                dis1 = 1;
            }
            //屏幕单位距离代表三维距离
            fact3dDis = screenDis / dis1 * lenght;
        }
        #endregion


        /// <summary>
        /// 更新指定层数据
        /// </summary>
        /// <param name="App"></param>
        /// <param name="control"></param>
        /// <param name="name"></param>
        /// <param name="dim"></param>
        /// <param name="show"></param>
        public static void UpdateLayer(RalteTec.PluginEngine.IApplication App, SceneControl control, string url, Int16 dim = 3, bool show = true)
        {
            if (control == null || url == null)
            {
                return;
            }
            string tempurl = url.ToLower();
            if (!tempurl.Contains("gdbp://"))
            {
                return;
            }
            if (control.GetSceneNum() <= 0)
            {
                return;
            }
            Scene scene = control.GetScene(0); //获取场景
            int RenderIndex = -1;
            if (scene != null)
            {
                long layerCount = scene.LayerCount;
                G3DLayer layer = null;
                bool hasGdb = false;
                for (int i = 0; i < layerCount; i++)
                {
                    layer = scene.GetLayer(i); //按场景索引获取图层
                    if (layer == null)
                    {
                        continue;
                    }

                    // Each layer URL is compared lower-cased, then again with "/ds/" turned into
                    // "/fds/". A request with "/fds/" therefore also finds a layer loaded through
                    // "/ds/", but not the reverse.
                    string tmpUrl = layer.URL.ToLower();
                    if (string.Compare(tmpUrl, tempurl) == 0)
                    {
                        hasGdb = true;
                        RenderIndex = layer.GetLayerRenderIndex(); //通过场景获取到G3DLayer对象
                        break;
                    }
                    tmpUrl = tmpUrl.Replace("/ds/", "/fds/");
                    if (string.Compare(tmpUrl, tempurl) == 0)
                    {
                        hasGdb = true;
                        RenderIndex = layer.GetLayerRenderIndex(); //通过场景获取到G3DLayer对象
                        break;
                    }

                }
                if (hasGdb)
                {
                    // Only the matched layer's render index is refreshed; the loop stopped at the
                    // first match.
                    control.UpdateScene(scene, RenderIndex, RalteTec.Scene3D.LayerOperType.enumLayerUpdate);
                    return;
                }
                // With no match, the URL is added through GMRunTime.AddCommonData using dim and
                // show; this runs only when a scene was obtained.
                RalteTec.G3DMappingBase.GMRunTime.AddCommonData(App, url, dim, show, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL, 1, 1, 1);

            }


        }

        /// <summary>
        /// 指定插入某种模式
        /// </summary>
        /// <param name="control"></param>
        /// <param name="url"></param>
        /// <param name="oid"></param>
        public static void AppendMode(SceneControl control, string url, int oid)
        {
            // Uses the same layer lookup as UpdateLayer, then asks the control for an append
            // operation with oid on the matched layer's render index. Unlike UpdateLayer, it adds
            // nothing when no layer matches, so the layer must already be in the first scene.
            if (control == null || url == null)
            {
                return;
            }
            string tempurl = url.ToLower();
            if (!tempurl.Contains("gdbp://"))
            {
                return;
            }
            if (control.GetSceneNum() <= 0)
            {
                return;
            }

            Scene scene = control.GetScene(0); //获取场景
            int RenderIndex = -1;
            if (scene != null)
            {
                long layerCount = scene.LayerCount;
                G3DLayer layer = null;
                bool hasGdb = false;
                for (int i = 0; i < layerCount; i++)
                {
                    layer = scene.GetLayer(i); //按场景索引获取图层
                    if (layer == null)
                    {
                        continue;
                    }

                    string tmpUrl = layer.URL.ToLower();
                    if (string.Compare(tmpUrl, tempurl) == 0)
                    {
                        hasGdb = true;
                        RenderIndex = layer.GetLayerRenderIndex(); //通过场景获取到G3DLayer对象
                        break;
                    }
                    tmpUrl = tmpUrl.Replace("/ds/", "/fds/");
                    if (string.Compare(tmpUrl, tempurl) == 0)
                    {
                        hasGdb = true;
                        RenderIndex = layer.GetLayerRenderIndex(); //通过场景获取到G3DLayer对象
                        break;
                    }

                }

                if (hasGdb)
                {
                    control.UpdateScene(scene, RenderIndex, (uint)(oid), RalteTec.Scene3D.ModelOperType.enumModAppend);
                    return;
                }
            }

        }




        #region 自建模

        /// <summary>
        /// 自建模辅助线数据路径
        /// </summary>
        /// <param name="DirPath"></param>
        /// <returns></returns>
        public static string ReadTemPath(string DirPath, int type)//1为面，2为体
        {
            // Reads the path of an auxiliary class from 编辑工具.xml. The URL attribute of an element
            // named 编辑工具辅助数据 gives the base plus "/sfcls/", and the attribute picked by type is
            // appended: 辅助线 for 0, 辅助面 for 1 and 辅助体 for 2. Any other type leaves only the base.
            // Returns "" when the file does not exist.
            string tempPath = "";
            string tempDirPath = DirPath;
            // When DirPath is not an existing folder, the file is looked for in the application's
            // startup folder instead.
            if (!Directory.Exists(tempDirPath))
            {
                DirPath = System.Windows.Forms.Application.StartupPath;
            }
            DirPath = DirPath + "\\编辑工具.xml";
            if (File.Exists(DirPath))
            {
                XmlTextReader reader = null;
                try
                {
                    reader = new XmlTextReader(DirPath);
                }
                catch (FileNotFoundException ee)
                {
                    MessageBox.Show(ee.Message);
                    return tempPath;
                }
                catch (DirectoryNotFoundException the3)
                {
                    MessageBox.Show(the3.Message);
                    return tempPath;
                }
                if (reader == null)
                {
                    return tempPath;
                }
                // Setting XmlResolver to null keeps the reader from resolving external resources
                // referenced by the file.
                reader.XmlResolver = null;
                try
                {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Name == "编辑工具辅助数据")
                            {
                                // Attributes are read in document order, and the loop stops at the
                                // chosen one, so URL must come before it; if the chosen attribute
                                // comes first, the result holds its value without a base. A later
                                // matching element with a URL attribute starts the path anew.
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == "URL")
                                    {
                                        tempPath = reader.Value + "/sfcls/";
                                    }
                                    if (type == 1)
                                    {
                                        if (reader.Name == "辅助面")
                                        {
                                            tempPath = tempPath + reader.Value;
                                            break;
                                        }
                                    }
                                    if (type == 2)
                                    {
                                        if (reader.Name == "辅助体")
                                        {
                                            tempPath = tempPath + reader.Value;
                                            break;
                                        }
                                    }
                                    if (type == 0)
                                    {
                                        if (reader.Name == "辅助线")
                                        {
                                            tempPath = tempPath + reader.Value;
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        case XmlNodeType.Attribute:
                            // A parse error in the XML file throws XmlException out of the loop,
                            // and the reader is still closed.
                            break;
                    }
                }
                }
                finally
                {
                    reader.Close();
                }
            }
            return tempPath;

        }

        #endregion


        /// <summary>
        /// 函数功能  判断文件是否存在
        /// </summary>
        private static bool isExistsFile(string filePath)
        {

            return File.Exists(filePath);

        }

        /// <summary>
        ///  自动寻找文件内带有的剖切文件，并标出图层种类(按照指定图库文件进行搜索)
        /// </summary>
        /// <param name="path">文件路径</param> 
        /// <param name="filterName">指定图库名稿</param>
        /// <param name="mulu">数据集库存在所在目录</param>
        /// <param name="pntPath">定位点及轨迹线图层等</param>
        /// <param name="LinPath">地层线图层等</param>
        /// <param name="regPath">地质区图层</param>
        public static void AutoSerachFilePath(string path, string filterName, ref List<string> mulu, ref List<List<string>> pntPath,
                ref List<List<string>> linPath, ref List<List<string>> regPath)
        {
            // Same scan as AutoSerachFilePath2, restricted to datasets whose name equals
            // filterName ignoring case, and skipping datasets with no classes. A filterName that
            // matches no dataset leaves the outputs untouched.
            if (path == "")
            {
                return;
            }
            string subFilderString = "/ds/";
            DataBase gdb = null;
            path = path.ToLower();
            if (!path.Contains("gdbp://"))
            {
                return;
            }
            if (path.Contains(subFilderString))//不可编辑的图层直接打开gdb
            {
                int iterm = path.IndexOf(subFilderString);
                if (iterm <= 0)
                {
                    return;
                }
                int index = path.Length;
                string temgdb = path.Substring(0, iterm);
                string ds = path.Substring(iterm + subFilderString.Length);
                gdb = DataBase.OpenByURL(temgdb);
            }
            else//可编辑的图层直接打开ds
            {
                gdb = DataBase.OpenByURL(path);
            }

            if (gdb == null)
            {
                return;
            }
            List<int> listint3 = gdb.GetXclses(XClsType.XCLS_DATASET, 0);
            if (listint3 == null)
            {
                return;
            }
            string name = "";
            for (int i = 0; i < listint3.Count; i++)
            {
                string cls = gdb.GetXclsName(XClsType.XCLS_DATASET, listint3[i]);
                // The comparison ignores case, so filterName need not match the case of the
                // lower-cased path or of the stored name.
                if (string.Compare(cls, filterName, true) != 0)
                {
                    continue;
                }
                RalteTec.Geologic.Model.TraitModel.vecStr clsNames = new vecStr();
                List<int> listint = gdb.GetXclses(XClsType.XCLS_FEATURE_CLASS, listint3[i]);
                if (listint == null)
                {
                    continue;
                }
                //下面几行保证所选的图库中包含"定位点"等的  或者为地层线图层
                if (listint.Count <= 0)
                {
                    continue;
                }
                bool hasLinePnt = false;
                bool hasTraceLine = false;
                for (int j = 0; j < listint.Count; j++)
                {
                    name = gdb.GetXclsName(XClsType.XCLS_FEATURE_CLASS, listint[j]);
                    // The class URL is formed from the database's own dataset name, not from the
                    // text of path.
                    string url1 = gdb.URL + "/ds/" + cls + "/sfcls/" + name;
                    if (!ISURLThisType(url1, GeomType.enumGeomLine))
                        continue;
                    hasTraceLine = true;
                    if (name.Contains("定位点") || name.Contains("轨迹线") ||
                        name.Contains("定位文件") || name.Contains("钻孔中心线"))
                    {
                        hasLinePnt = true;
                        break;
                    }
                    else if (ISURLThisCrackLineType(url1, GeomType.enumGeomLine))
                    {
                        hasLinePnt = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                if (!(hasLinePnt || hasTraceLine))
                {
                    continue;
                }
                if (!hasLinePnt)
                {
                    continue;
                }
                List<string> tempPath1 = new List<string>();
                List<string> tempPath2 = new List<string>();
                List<string> tempPath3 = new List<string>();
                string gdbds = gdb.GetXclsName(XClsType.XCLS_DATASET, listint3[i]);


                string gdbpath = gdb.URL + "/ds/" + gdbds;


                int nRet = AutoSerachFileFromDS(gdbpath, ref tempPath1, ref tempPath2, ref tempPath3);
                if (nRet < 1)//存在地质区或者
                {

                    continue;

                }

                // The same count rule as the unfiltered search: at least one location class and no
                // fewer region classes than location classes.
                if (tempPath3.Count < tempPath1.Count || tempPath1.Count < 1)
                {
                    continue;
                }
                mulu.Add(gdbpath);
                pntPath.Add(tempPath1);
                linPath.Add(tempPath2);
                regPath.Add(tempPath3);

            }

        }




        #region 计算面积
        /// <summary>
        /// 获取三维点集的总长度
        /// </summary>
        /// <param name="line3d"></param>
        /// <returns></returns>
        public static double GetLength(Dots3D line3d)
        {
            // Sums the distances between consecutive points: (0,0,0), (3,4,0), (3,4,6) gives 5 + 6
            // = 11. A null or single-point set gives 0.
            double Len = 0;
            if (line3d == null)
            {
                return 0;
            }
            int pntnum = line3d.Count;
            for (int i = 0; i < pntnum - 1; i++)
            {
                Len += ComFunClass.calcDis(line3d.GetItem(i), line3d.GetItem(i + 1));
            }

            return Len;
        }

        /// <summary>
        /// 获取二维点集的总长度
        /// </summary>
        /// <param name="line2d"></param>
        /// <returns></returns>
        public static double GetLength(Dots line2d)
        {
            // Planar version of the same sum over consecutive points.
            double Len = 0;
            if (line2d == null)
            {
                return 0;
            }
            int pntnum = line2d.Count;
            for (int i = 0; i < pntnum - 1; i++)
            {
                Len += ComFunClass.calcDis(line2d.GetItem(i), line2d.GetItem(i + 1));
            }

            return Len;
        }

        #endregion

        /// <summary>
        /// 判定图层类型是不是指定的type
        /// </summary>
        /// <param name="url"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool ISURLThisRegType(string url, int type)
        {
            // Opens the class by URL, connects a GeoObjCls to its database, opens it by the class
            // ID and compares GetGeoType with type. A null URL or a failed open gives false.
            if (url != null)
            {
                GeoObjCls tmCls = new GeoObjCls();
                SFeatureCls gtemcls = new SFeatureCls();
                if (gtemcls.Open(url))
                {
                    tmCls.ConnectGDB(gtemcls.GDataBase);
                    tmCls.Open(gtemcls.ClsID);
                    int geoType = tmCls.GetGeoType();
                    if (geoType == type)//地层区
                    {
                        // The feature class is closed and disposed on both the match and the
                        // no-match path.
                        gtemcls.Close();
                        gtemcls.Dispose();
                        gtemcls = null;
                        return true;
                    }
                    gtemcls.Close();
                    gtemcls.Dispose();
                    gtemcls = null;
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Returns p1, then num evenly spaced interior points, then p2: num + 2 points in all, with
        /// segments of length distance/(num + 1). From (0,0,0) to (10,0,0) with num 1 it gives 0, 5
        /// and 10 on X. A null end point returns null.
        /// </summary>
        public static RalteTec.GeoObjects.Geometry.Dots3D CreateLine(RalteTec.GeoObjects.Geometry.Dot3D p1, RalteTec.GeoObjects.Geometry.Dot3D p2, int num, double segdis, int type = 0)
        {
            if (p1 == null || p2 == null)
            {
                return null;
            }
            RalteTec.GeoObjects.Geometry.Dots3D d = new RalteTec.GeoObjects.Geometry.Dots3D();
            // With type 1, num is raised to ceil(distance / segdis) when that is larger, which
            // keeps each segment shorter than segdis: distance 10 with segdis 3 gives num 4 and
            // points every 2 units.
            if (type == 1)
            {
                double dis = ComFunClass.calcDis(p1, p2);
                int num1 = (int)Math.Ceiling(dis / segdis);
                if (num1 > num)
                {
                    num = num1;
                }
            }
            d.Append(p1);
            // A num of 0 or less skips the loop, leaving only the two end points.
            for (int i = 1; i <= num; i++)
            {
                // Point i sits at fraction i/(num + 1) of the way from p1 to p2 on each axis.
                RalteTec.GeoObjects.Geometry.Dot3D d3 = new RalteTec.GeoObjects.Geometry.Dot3D(
                     (i) * (p2.X - p1.X) / (num + 1) + p1.X, (i) * (p2.Y - p1.Y) / (num + 1) + p1.Y,
                    (i) * (p2.Z - p1.Z) / (num + 1) + p1.Z);
                d.Append(d3);
            }
            d.Append(p2);
            return d;
        }
    }
}
