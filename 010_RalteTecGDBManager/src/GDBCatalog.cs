/*
 * Lazily fills a DevExpress tree that catalogs geodatabases, one level at a time, when a node
 * without children is expanded. Level 0 nodes hold a Server, level 1 nodes a DataBase, level 2
 * folder nodes share that DataBase, and deeper nodes hold enum values, spatial reference data or
 * domains, so each step reads its input from the node's Tag. For ADO connections,
 * MiddleWareConfigFactory decides which folders and class types appear; other connection types use
 * fixed lists. All appends run between BeginUpdate and EndUpdate with the bIniting flag raised,
 * and the name column width is recalculated afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraWizard;

using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoDataBase.MiddleWare;
using MiddleWare = RalteTec.GeoDataBase.MiddleWare;

using RalteTec.UI.Controls;

using RalteTec.Desktop.UI.Controls;
using static RalteTec.Desktop.Resources;

using RalteTec.PluginEngine;

using RalteTec.GDBManager.Plugin.TemplateUse;
using RalteTec.GDBManager.Plugin.ClsProperty;
using RalteTec.GDBManager.Plugin.General;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据目录树
    /// </summary>
    internal partial class GDBCatalog : XtraUserControl
    {
        #region Method
        /// <summary>
        /// Builds the direct children of trNode, and for some branches a few nested group levels,
        /// without expanding it. The node's Level picks the case, and the node's Tag, its first
        /// column text or the first column text of a higher node supplies the data. Nothing is
        /// added when trNode is null or already has children, so calling it again on a filled node
        /// has no effect.
        /// </summary>
        internal void CreateSubNodeWithoutExpand(TreeListNode trNode)
        {
            // Stays true for the whole time nodes are being appended; the finally block below
            // resets it to false whatever path the switch takes.
            bIniting = true;

            // Paired with EndUpdate below so that the many AppendNode calls repaint once. An
            // exception thrown inside the switch still reaches EndUpdate and clears bIniting.
            treeList1.BeginUpdate();
            try
            {

            // Requiring an empty Nodes collection stops a second expansion from appending a
            // duplicate set of children under the same node.
            if (trNode != null && trNode.Nodes.Count == 0)
            {
                // Tag carries the object built by the previous level, such as a Server, a DataBase
                // or an enum value, which the case below casts back.
                var tag = trNode.Tag;
                // The level number is the only thing that selects the case. Levels 3 and deeper
                // all fall into the default branch.
                int nLevel = trNode.Level;

                switch (nLevel)
                {
                    case 0:    //顶级节点有两种：直接的数据源或服务器
                        {
                            // A top node with no Tag is a data source known only by the text in
                            // column 0, so a connection is attempted by that name. A node that
                            // already carries a Server reuses it.
                            Server server = (tag == null ? TryConnectDataSource(trNode[0] as string) : tag as Server);

                            // The Server, or null when the connection fails, is stored back into
                            // Tag, so later code reads the Server from here without reconnecting.
                            trNode.Tag = server;
                            // The state image is chosen by connection result: 0 when a Server was
                            // obtained, 1 when it was not.
                            trNode.StateImageIndex = (server != null ? 0 : 1);

                            if (server == null) break;
                            // A server with no GDB ID list gets no children, and neither does a
                            // failed connection.
                            var lstGDBIDs = server.GDBIDs;
                            if (lstGDBIDs == null) break;

                            // One database node per ID, in the order the server returns them, each
                            // built by CreateDataBaseNode under this server node.
                            foreach (int gdbID in lstGDBIDs)
                                CreateDataBaseNode(server, gdbID, trNode);
                            break;
                        }
                    case 1:    //子节点
                        {
                            // Database nodes normally already carry their opened DataBase. When
                            // Tag is empty, the ID stored in column 2 is passed to the parent
                            // server's OpenGDB.
                            DataBase workSpace = tag as DataBase;
                            // A database node reached by name (CurrentLocation) before it had the focus is opened here.
                            if (workSpace == null && trNode.ParentNode.Tag is Server)
                                trNode.Tag = workSpace = (trNode.ParentNode.Tag as Server).OpenGDB((int)trNode[2]);

                            if (workSpace != null)
                            {
                                // The spatial reference folder gets the same DataBase as its Tag,
                                // which lets case 2 tell folder nodes apart from other level 2
                                // nodes by `tag is DataBase`.
                                var subSRSNode = treeList1.AppendNode(new object[] { Resources.String_SRS }, trNode);
                                subSRSNode.StateImageIndex = 4;
                                subSRSNode.Tag = workSpace;

                                SpatialRefMng spaRefMng = workSpace.SpatialRefMng;
                                // Every SRefType is checked until one has a count above zero. The
                                // break means duplicate enum names cost nothing here, and the
                                // folder shows an expand button only when some reference exists.
                                Array aryType = Enum.GetValues(typeof(SRefType));
                                foreach (var srType in aryType)
                                {
                                    int nCount = spaRefMng.GetCount((SRefType)srType);
                                    if (nCount > 0)
                                    {
                                        // HasChildren only shows the expand button; the children
                                        // themselves are created later, when this folder is
                                        // expanded and case 2 runs for it.
                                        subSRSNode.HasChildren = true;
                                        break;
                                    }
                                }

                                // The spatial data folder always shows an expand button, even for
                                // an empty database. Its children are placeholder nodes for class
                                // types, created in case 2.
                                var subClsNode = treeList1.AppendNode(new object[] { Resources.String_SpatialData }, trNode);
                                subClsNode.StateImageIndex = 5;
                                subClsNode.HasChildren = true;
                                subClsNode.Tag = workSpace;

                                //检查数据库服务是否可用
                                var type = workSpace.Server.ConnectType;
                                // For non-ADO connections, the domain, rule and log folders appear
                                // for every type except DesktopOffLine. For ADO, the three flags
                                // start false and are replaced by the middleware checks below.
                                bool blDomainChk = (type == ConnectType.ADO ? false : type != ConnectType.DesktopOffLine);
                                bool blRuleChk = blDomainChk;
                                bool blLogChk = blDomainChk;
                                if (type == ConnectType.ADO)
                                {
                                    // The service record is looked up by the server's SvrName, and
                                    // its DNS name supplies the middleware service name.
                                    SvcInfo svrInfo = SvcConfig.Get(workSpace.Server.SvrName);
                                    string svrDns = svrInfo.DNSName;
                                    // The service name is the part of the DNS name before the
                                    // first '&', so "svc&x" gives "svc". A DNS name without '&'
                                    // is the service name whole.
                                    string svrName = svrDns.IndexOf('&') >= 0 ? svrDns.Substring(0, svrDns.IndexOf('&')) : svrDns;
                                    // One factory serves all three checks and is released with
                                    // FreeFactory once they are done. The same create, check and
                                    // free sequence recurs wherever ADO class types are listed
                                    // below.
                                    MiddleWareConfigFactory middleWareConfig = new MiddleWareConfigFactory(svrName);
                                    // Each check returns whether the middleware allows that
                                    // catalog node type; a false result leaves the matching folder
                                    // out of the tree.
                                    blDomainChk = middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_DOMAIN);
                                    blRuleChk = middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_RULE);
                                    blLogChk = middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_LOG);
                                    middleWareConfig.FreeFactory();
                                }

                                //Domain
                                if (blDomainChk)
                                {
                                    var subDomainNode = treeList1.AppendNode(new object[] { Resources.String_Domain }, trNode);
                                    subDomainNode.StateImageIndex = 25;
                                    // The domain folder shows an expand button only when there is
                                    // at least one range domain or one code domain.
                                    subDomainNode.HasChildren = (workSpace.DomainMng.GetCount(DomainType.DMT_RANGE) > 0 || workSpace.DomainMng.GetCount(DomainType.DMT_CODE) > 0);
                                    subDomainNode.Tag = workSpace;
                                }

                                //Rule
                                if (blRuleChk)
                                {
                                    var subRuleNode = treeList1.AppendNode(new object[] { Resources.String_Rule }, trNode);
                                    subRuleNode.StateImageIndex = 27;
                                    // The rule folder always shows an expand button, because case
                                    // 2 always adds the five fixed rule-type nodes beneath it.
                                    subRuleNode.HasChildren = true;
                                    subRuleNode.Tag = workSpace;
                                }

                                //Log
                                if (blLogChk)
                                {
                                    var subLogNode = treeList1.AppendNode(new object[] { Resources.String_DataBaseLog }, trNode);
                                    subLogNode.StateImageIndex = 33;

                                    // The log folder's expand button follows IsDBLogOpened, and
                                    // case 2 checks the same call again before adding the log-type
                                    // nodes.
                                    subLogNode.HasChildren = IsDBLogOpened(workSpace);

                                    subLogNode.Tag = workSpace;
                                }
                            }
                            break;
                        }
                    case 2:    //第三层
                        {
                            // Only the folders made in case 1 carry a DataBase Tag at this level.
                            // Any other level 2 node gets no children from this case.
                            if (tag is DataBase)
                            {
                                DataBase workSpace = tag as DataBase;

                                // The folder is identified by its localized display text, so these
                                // comparisons depend on case 1 using the same resource strings.
                                string nodeName = trNode[0] as string;
                                if (nodeName == Resources.String_SRS)
                                {
                                    SpatialRefMng spaRefMng = workSpace.SpatialRefMng;
                                    var spaRefTypes = Enum.GetValues(typeof(SRefType)).Cast<SRefType>().Distinct();    // each kind once, however many names it has
                                    foreach (var spaRefType in spaRefTypes)
                                    {
                                        // SRT_Unknown is skipped here because it gets its own node
                                        // after the loop, whether or not it has IDs.
                                        if (spaRefType != SRefType.SRT_Unknown)
                                        {
                                            var spaRefIDs = spaRefMng.GetSRefIDs(spaRefType);
                                            if (spaRefIDs != null && spaRefIDs.Count > 0)
                                            {
                                                foreach (int ID in spaRefIDs)
                                                {
                                                    // A kind gets a node only if at least one of its IDs
                                                    // is 600 or lower. IDs above 600 from every kind are
                                                    // listed under the SRT_Unknown node instead, in the
                                                    // default branch below.
                                                    if (ID <= 600)
                                                    {
                                                        string strName = LanguageConvert.SRefTypeConvert(spaRefType);

                                                        var subsubNode = treeList1.AppendNode(new object[] { strName, strName }, trNode);
                                                        subsubNode.StateImageIndex = 23;
                                                        subsubNode.HasChildren = true;
                                                        subsubNode.Tag = spaRefType;

                                                        // Leaving the ID loop after the first qualifying ID
                                                        // keeps this to at most one node per reference kind.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //用户空间参考
                                    string strName2 = LanguageConvert.SRefTypeConvert(SRefType.SRT_Unknown);
                                    // The SRT_Unknown node is added last and always, so the folder
                                    // has at least one child even when no other kind qualifies.
                                    var subsubNode2 = treeList1.AppendNode(new object[] { strName2, strName2 }, trNode);
                                    subsubNode2.StateImageIndex = 23;
                                    subsubNode2.HasChildren = true;
                                    // The default branch reads this enum back with `tag as
                                    // SRefType?` to decide which IDs to list.
                                    subsubNode2.Tag = SRefType.SRT_Unknown;
                                }
                                else if (nodeName == Resources.String_SpatialData)
                                {
                                    // Collects the class types that get a placeholder node under
                                    // the spatial data folder. Order matters, because
                                    // CreatePlaceHolderNode receives the array in this order.
                                    List<XClsType> lstType = new List<XClsType>();
                                    var type = workSpace.Server.ConnectType;
                                    if (type != ConnectType.ADO)
                                    {
                                        // Non-ADO connections always get these four types. Every
                                        // type except DesktopOffLine also gets the four below,
                                        // which gives eight in all.
                                        lstType.AddRange(new XClsType[] { XClsType.Type_EnvelopClass, XClsType.Type_DimClass, XClsType.Type_AnnotextClass, XClsType.Type_RegionClass });
                                        // Type_ObjectClass is added only on this non-ADO path; the
                                        // ADO checks below never add it.
                                        if (type != ConnectType.DesktopOffLine) lstType.AddRange(new XClsType[] { XClsType.Type_NetworkClass, XClsType.Type_ObjectClass, XClsType.Type_TransNetworkClass, XClsType.Type_CADClass });
                                    }
                                    else
                                    {
                                        // ADO connections take each class type only if the
                                        // middleware allows the matching node type. The service
                                        // name is derived from the DNS name by the same '&' rule
                                        // as in case 1.
                                        SvcInfo svrInfo = SvcConfig.Get(workSpace.Server.SvrName);
                                        string svrDns = svrInfo.DNSName;
                                        string svrName = svrDns.IndexOf('&') >= 0 ? svrDns.Substring(0, svrDns.IndexOf('&')) : svrDns;
                                        MiddleWareConfigFactory middleWareConfig = new MiddleWareConfigFactory(svrName);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_POINTCLASS)) lstType.Add(XClsType.Type_EnvelopClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_LINECLASS)) lstType.Add(XClsType.Type_DimClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_ANNOCLASS)) lstType.Add(XClsType.Type_AnnotextClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_REGIONCLASS)) lstType.Add(XClsType.Type_RegionClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_NETCLASS)) lstType.Add(XClsType.Type_NetworkClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_TNETCLASS)) lstType.Add(XClsType.Type_TransNetworkClass);
                                        if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_CADCLASS)) lstType.Add(XClsType.Type_CADClass);

                                        middleWareConfig.FreeFactory();
                                    }

                                    // An empty array is passed unchanged when the middleware
                                    // allows no class type.
                                    CreatePlaceHolderNode(trNode, workSpace, lstType.ToArray());
                                }
                                else if (nodeName == Resources.String_Rule)
                                {
                                    // The five rule nodes are leaves with no HasChildren. Their
                                    // Tag holds the RuleType, which identifies the node instead of
                                    // the display text.
                                    var subRuleNode0 = treeList1.AppendNode(new object[] { Resources.String_AttributeRule }, trNode);
                                    subRuleNode0.StateImageIndex = 28;
                                    subRuleNode0.Tag = RuleType.RT_ATTRIBUTERULE;

                                    var subRuleNode1 = treeList1.AppendNode(new object[] { Resources.String_RelationRule }, trNode);
                                    subRuleNode1.StateImageIndex = 29;
                                    subRuleNode1.Tag = RuleType.RT_RELARULE;

                                    var subRuleNode2 = treeList1.AppendNode(new object[] { Resources.String_TopologyRule }, trNode);
                                    subRuleNode2.StateImageIndex = 30;
                                    subRuleNode2.Tag = RuleType.RT_TOPORULE;

                                    var subRuleNode3 = treeList1.AppendNode(new object[] { Resources.String_EdgeToEdgeRule }, trNode);
                                    subRuleNode3.StateImageIndex = 31;
                                    subRuleNode3.Tag = RuleType.RT_EDGETOEDGERULE;

                                    var subRuleNode4 = treeList1.AppendNode(new object[] { Resources.String_EdgeToPointRule }, trNode);
                                    subRuleNode4.StateImageIndex = 32;
                                    subRuleNode4.Tag = RuleType.RT_EDGETOPOINTRULE;
                                }
                                else if (nodeName == Resources.String_Domain)
                                {
                                    // A null domain manager ends the case with no children, even
                                    // though the folder was shown.
                                    if (workSpace.DomainMng == null) { break; }

                                    // Code domain IDs come first, then range domain IDs are
                                    // appended, so children appear grouped by kind. If only the
                                    // range list exists, a new list is made to hold it.
                                    var dmIDs = workSpace.DomainMng.GetIDList(DomainType.DMT_CODE);
                                    var domIDs2 = workSpace.DomainMng.GetIDList(DomainType.DMT_RANGE);
                                    if (domIDs2 != null)
                                    {
                                        if (dmIDs == null) dmIDs = new List<int>();
                                        dmIDs.AddRange(domIDs2);
                                    }
                                    // Reaching here with a null list means both lookups returned
                                    // null, and the folder stays empty.
                                    if (dmIDs == null) break;

                                    foreach (int dmID in dmIDs)
                                    {
                                        IDomain domain = workSpace.DomainMng.Get(dmID);
                                        // The columns are name, name and ID, and the domain object
                                        // becomes the Tag for later use.
                                        var subNode = treeList1.AppendNode(new object[] { domain.Name, domain.Name, dmID }, trNode);
                                        subNode.StateImageIndex = 26;
                                        subNode.Tag = domain;
                                    }
                                }
                                else if (nodeName == Resources.String_DataBaseLog)
                                {
                                    // Both conditions must hold; otherwise the log folder, though
                                    // expandable, gets no children.
                                    if (workSpace.LogMng == null) break;
                                    if (!IsDBLogOpened(workSpace)) break;

                                    // The three log nodes are leaves identified by their LogType
                                    // Tag.
                                    var subLoginLogNode = treeList1.AppendNode(new object[] { Resources.String_LoginLog }, trNode);
                                    subLoginLogNode.StateImageIndex = 34;
                                    subLoginLogNode.Tag = LogType.LT_LOGINLOG;

                                    var subSystemLogNode = treeList1.AppendNode(new object[] { Resources.String_SystemLog }, trNode);
                                    subSystemLogNode.StateImageIndex = 35;
                                    subSystemLogNode.Tag = LogType.LT_SYSTEMLOG;

                                    var subUserLogNode = treeList1.AppendNode(new object[] { Resources.String_UserLog }, trNode);
                                    subUserLogNode.StateImageIndex = 36;
                                    subUserLogNode.Tag = LogType.LT_USERLOG;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // Deeper nodes do not know their own branch, so the branch is taken
                            // from the first column text of the node returned by
                            // GetTrNodeOnLevel2, compared against the same folder strings as in
                            // case 2.
                            TreeListNode trNodeLevel2 = GetTrNodeOnLevel2(trNode);
                            // SRS and spatial data are the only branches with deeper content. Any
                            // other text adds nothing.
                            string str = trNodeLevel2[0] as string;
                            if (str == Resources.String_SRS)
                            {
                                // The DataBase is read from that level 2 folder, because nodes at
                                // this depth carry enum or reference values rather than the
                                // workspace.
                                DataBase workSpace = trNodeLevel2.Tag as DataBase;
                                SpatialRefMng spaRefMng = workSpace.SpatialRefMng;
                                // Only reference kind nodes carry an SRefType. Group nodes tagged
                                // with spheroid, projection, zone or rate values give null and
                                // expand to nothing here.
                                var spaRefType = tag as SRefType?;
                                if (spaRefType == null) break;

                                var curSRS = spaRefType;
                                var spaRefIDs = spaRefMng.GetSRefIDs((SRefType)spaRefType);
                                // A null ID list for the kind leaves the node empty.
                                if (spaRefIDs == null) break;

                                switch (curSRS)
                                {
                                    // The user node lists every SRT_Unknown reference first, then
                                    // every reference of any other kind whose ID is above 600.
                                    case SRefType.SRT_Unknown:
                                        {
                                            foreach (int ID in spaRefIDs)
                                            {
                                                var sr = spaRefMng.Get(ID);
                                                // IDs the manager cannot resolve are skipped, not
                                                // shown as empty rows.
                                                if (sr == null) continue;

                                                var subsubNode = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, trNode);
                                                subsubNode.StateImageIndex = 24;
                                                subsubNode.Tag = sr;
                                            }

                                            // Distinct stops an enum value with several names from
                                            // adding the same references twice.
                                            Array aryType = Enum.GetValues(typeof(SRefType)).Cast<SRefType>().Distinct().ToArray();
                                            foreach (var type in aryType)
                                            {
                                                if ((SRefType)type != SRefType.SRT_Unknown)
                                                {
                                                    spaRefIDs = spaRefMng.GetSRefIDs((SRefType)type);
                                                    if (spaRefIDs != null && spaRefIDs.Count > 0)
                                                        foreach (int ID in spaRefIDs)
                                                            if (ID > 600)
                                                            {
                                                                // For example, an ID of 601 from any kind is shown
                                                                // here; at level 2 it did not make its kind's node
                                                                // appear.
                                                                var sr = spaRefMng.Get(ID);
                                                                if (sr == null) continue;

                                                                var subsubNode = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, trNode);
                                                                subsubNode.StateImageIndex = 24;
                                                                subsubNode.Tag = sr;
                                                            }
                                                }
                                            }

                                            break;
                                        }
                                    // Geographic references with IDs up to 600 are grouped under
                                    // one child node per spheroid.
                                    case SRefType.SRT_GEOCCN:
                                        {
                                            foreach (int ID in spaRefIDs)
                                            {
                                                if (ID <= 600)
                                                {
                                                    SRefData sr = spaRefMng.Get(ID);
                                                    if (sr == null) continue;

                                                    var spheroidType = sr.Spheroid;

                                                    TreeListNode parentNode = null;
                                                    // The child nodes are searched one by one for a
                                                    // matching spheroid Tag. Every child here was
                                                    // created in this loop with an SRefEPType Tag,
                                                    // because trNode had no children when the method
                                                    // started.
                                                    foreach (TreeListNode subNode in trNode.Nodes)
                                                    {
                                                        if ((SRefEPType?)subNode.Tag == spheroidType)
                                                        {
                                                            parentNode = subNode;
                                                            break;
                                                        }
                                                    }
                                                    // The first reference with a given spheroid creates
                                                    // its group node; later ones reuse it. For two
                                                    // references on the same spheroid, the first creates
                                                    // the group, and both end up as its children.
                                                    if (parentNode == null)
                                                    {
                                                        string strSphereType = LanguageConvert.SRefEPTypeConvert(spheroidType);
                                                        parentNode = treeList1.AppendNode(new object[] { strSphereType, strSphereType }, trNode);
                                                        parentNode.StateImageIndex = 23;
                                                        parentNode.Tag = spheroidType;
                                                    }

                                                    // Reference nodes show the name and put the SRS ID
                                                    // in both columns 1 and 2.
                                                    var subsubNode = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, parentNode);
                                                    subsubNode.StateImageIndex = 24;
                                                    subsubNode.Tag = sr;
                                                }
                                            }

                                            break;
                                        }
                                    // Projected references with IDs up to 600 are grouped by
                                    // projection type. UTM references are nested two levels
                                    // deeper, first by spheroid and then by zoning or scale.
                                    case SRefType.SRT_PROJ:
                                        {
                                            foreach (int ID in spaRefIDs)
                                            {
                                                // IDs above 600 are left to the user reference node.
                                                if (ID > 600) continue;

                                                SRefData sr = spaRefMng.Get(ID);
                                                if (sr == null) continue;

                                                // The group lookup works like the spheroid grouping
                                                // above, matching on an SRefPrjType Tag.
                                                var prjType = sr.ProjType;

                                                TreeListNode parentNode = null;
                                                foreach (TreeListNode subNode in trNode.Nodes)
                                                {
                                                    if ((SRefPrjType?)subNode.Tag == prjType)
                                                    {
                                                        parentNode = subNode;
                                                        break;
                                                    }
                                                }
                                                if (parentNode == null)
                                                {
                                                    string strPrjType = LanguageConvert.SRefPrjTypeConvert(prjType);
                                                    parentNode = treeList1.AppendNode(new object[] { strPrjType, strPrjType }, trNode);
                                                    parentNode.StateImageIndex = 23;
                                                    parentNode.Tag = prjType;
                                                }

                                                // Only UTM gets the extra levels. Every other
                                                // projection type puts its references directly under
                                                // the projection group.
                                                if (prjType == SRefPrjType.SRT_UTM)
                                                {
                                                    TreeListNode childNode = null;
                                                    var spheroidType = sr.Spheroid;
                                                    foreach (TreeListNode subNode in parentNode.Nodes)
                                                    {
                                                        if ((SRefEPType?)subNode.Tag == spheroidType)
                                                        {
                                                            childNode = subNode;
                                                            break;
                                                        }
                                                    }
                                                    if (childNode == null)
                                                    {
                                                        string strSphereType = LanguageConvert.SRefEPTypeConvert(spheroidType);
                                                        childNode = treeList1.AppendNode(new object[] { strSphereType, strSphereType }, parentNode);
                                                        childNode.StateImageIndex = 23;
                                                        childNode.Tag = spheroidType;
                                                    }

                                                    // The group label stays empty when no branch
                                                    // matches, so references with an unlisted zone type
                                                    // or rate all share one group with blank text.
                                                    string strColumn = "";
                                                    var rate = sr.Rate;
                                                    // A rate of 1 means the label comes from the zoning
                                                    // type: for example, SRT_3DegreesZoning gives "3"
                                                    // followed by String_DegreesZoning.
                                                    if (rate == 1)
                                                    {
                                                        var subzoneType = sr.ZoneType;
                                                        switch (subzoneType)
                                                        {
                                                            case SRefZoneType.SRT_6DegreesZoning:
                                                                strColumn = "6" + Resources.String_DegreesZoning;
                                                                break;
                                                            case SRefZoneType.SRT_3DegreesZoning:
                                                                strColumn = "3" + Resources.String_DegreesZoning;
                                                                break;
                                                            case SRefZoneType.SRT_1P5DegreesZoning:
                                                                strColumn = "1.5" + Resources.String_DegreesZoning;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Other rates map to fixed scale labels: for
                                                        // example, 250000 gives "1:25" + String_TenThousand
                                                        // + String_StandardScale, and 5000 gives "1:5000" +
                                                        // String_StandardScale without the ten-thousand
                                                        // unit.
                                                        if (rate == 1000000) strColumn = "1:100" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 500000) strColumn = "1:50" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 250000) strColumn = "1:25" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 200000) strColumn = "1:20" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 100000) strColumn = "1:10" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 50000) strColumn = "1:5" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 25000) strColumn = "1:2.5" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 10000) strColumn = "1:1" + Resources.String_TenThousand + Resources.String_StandardScale;
                                                        else if (rate == 5000) strColumn = "1:5000" + Resources.String_StandardScale;
                                                    }

                                                    // Label groups are matched by their first column
                                                    // text, not by Tag, so two rates that share a label
                                                    // would share a group.
                                                    TreeListNode grandsonNode = null;
                                                    foreach (TreeListNode subsubNode in childNode.Nodes)
                                                    {
                                                        if ((subsubNode[0] as string) == strColumn)
                                                        {
                                                            grandsonNode = subsubNode;
                                                            break;
                                                        }
                                                    }
                                                    if (grandsonNode == null)
                                                    {
                                                        grandsonNode = treeList1.AppendNode(new object[] { strColumn }, childNode);
                                                        grandsonNode.StateImageIndex = 23;

                                                        // The group Tag records the zoning type for rate 1
                                                        // and the rate value otherwise.
                                                        if (sr.Rate == 1) grandsonNode.Tag = sr.ZoneType;
                                                        else grandsonNode.Tag = sr.Rate;
                                                    }

                                                    var subsubNode2 = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, grandsonNode);
                                                    subsubNode2.StateImageIndex = 24;
                                                    subsubNode2.Tag = sr;
                                                }
                                                else
                                                {
                                                    // Non-UTM references go straight under their
                                                    // projection group, so the tree is one level
                                                    // shallower here.
                                                    var subsubNode = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, parentNode);
                                                    subsubNode.StateImageIndex = 24;
                                                    subsubNode.Tag = sr;
                                                }
                                            }

                                            break;
                                        }
                                    // Non-earth references and any kind without its own case are
                                    // listed flat, limited to IDs of 600 or lower.
                                    case SRefType.SRT_NONEARTH:
                                    default:
                                        {
                                            foreach (int ID in spaRefIDs)
                                            {
                                                if (ID <= 600)
                                                {
                                                    var sr = spaRefMng.Get(ID);
                                                    if (sr == null) continue;

                                                    var subsubNode = treeList1.AppendNode(new object[] { sr.SRSName, sr.SRSID, sr.SRSID }, trNode);
                                                    subsubNode.StateImageIndex = 24;
                                                    subsubNode.Tag = sr;
                                                }
                                            }

                                            break;
                                        }
                                }

                            }
                            else if (str == Resources.String_SpatialData)
                            {
                                // The spatial data expansion holds ThreadDrawHelp.LockObj, so any
                                // other code locking the same object cannot run while these nodes
                                // are built.
                                lock (ThreadDrawHelp.LockObj)
                                {
                                    // A node tagged with a DataBase is a class-type container. Its
                                    // own text is converted to an XClsType, and
                                    // ExpandClsContainerNode fills it with classes of that type.
                                    if (tag is DataBase)
                                    {
                                        DataBase workSpace = trNode.Tag as DataBase;
                                        ExpandClsContainerNode(trNode, workSpace, LanguageConvert.XClsTypeConvert(trNode[0] as string));
                                    }
                                    else
                                    {
                                        // Otherwise the node is nested one level under a
                                        // container. The DataBase comes from the parent's Tag, and
                                        // the class type from the parent's text.
                                        DataBase workSpace = trNode.ParentNode.Tag as DataBase;
                                        if (workSpace != null)
                                        {
                                            // Only envelope-class and trans-network parents add
                                            // anything. Any other parent type leaves the node
                                            // empty.
                                            XClsType xClsType = LanguageConvert.XClsTypeConvert(trNode.ParentNode[0] as string);
                                            switch (xClsType)
                                            {
                                                case XClsType.Type_EnvelopClass:
                                                    {
                                                        // Nested placeholders under an envelope-class
                                                        // container omit the envelope type itself and
                                                        // include Type_CompoundClass.
                                                        List<XClsType> lstType = new List<XClsType>();
                                                        var type = workSpace.Server.ConnectType;
                                                        if (type != ConnectType.ADO)
                                                        {
                                                            lstType.AddRange(new XClsType[] { XClsType.Type_DimClass, XClsType.Type_AnnotextClass, XClsType.Type_RegionClass });
                                                            // As at level 2, DesktopOffLine gets only the first
                                                            // three types and other non-ADO types get all five.
                                                            if (type != ConnectType.DesktopOffLine) lstType.AddRange(new XClsType[] { XClsType.Type_NetworkClass, XClsType.Type_CompoundClass });
                                                        }
                                                        else
                                                        {
                                                            SvcInfo svrInfo = SvcConfig.Get(workSpace.Server.SvrName);
                                                            string svrDns = svrInfo.DNSName;
                                                            string svrName = svrDns.IndexOf('&') >= 0 ? svrDns.Substring(0, svrDns.IndexOf('&')) : svrDns;
                                                            MiddleWareConfigFactory middleWareConfig = new MiddleWareConfigFactory(svrName);
                                                            if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_LINECLASS)) lstType.Add(XClsType.Type_DimClass);
                                                            if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_ANNOCLASS)) lstType.Add(XClsType.Type_AnnotextClass);
                                                            if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_REGIONCLASS)) lstType.Add(XClsType.Type_RegionClass);
                                                            if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_NETCLASS)) lstType.Add(XClsType.Type_NetworkClass);
                                                            if (middleWareConfig.CatalogNodeValidChk(MiddleWare.NodeType.AOSNT_COMPUCLASS)) lstType.Add(XClsType.Type_CompoundClass);
                                                            middleWareConfig.FreeFactory();
                                                        }

                                                        CreatePlaceHolderNode(trNode, workSpace, lstType.ToArray());
                                                        break;
                                                    }
                                                // Under a trans-network container, the nested node
                                                // is filled with CAD classes.
                                                case XClsType.Type_TransNetworkClass:
                                                    {
                                                        ExpandClsContainerNode(trNode, workSpace, XClsType.Type_CADClass);
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                        }
                }
            }
            }
            finally
            {
                // Runs even when a case breaks early or throws, so the update opened above is
                // always closed.
                treeList1.EndUpdate();

                // The flag is cleared only after EndUpdate, so nodes are never being appended
                // while bIniting reads false.
                bIniting = false;
            }

            // Runs only when no exception escaped, after the update is closed, so the name column
            // is sized to the nodes just added.
            CalcAndSetColumnBestWidth(this.treeListColumn_Name);
        }
        #endregion
    }
}
