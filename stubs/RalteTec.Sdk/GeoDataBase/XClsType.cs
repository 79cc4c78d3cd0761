// Stand-in for the GIS SDK's kinds of geodatabase class (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoDataBase
{
    public enum XClsType
    {
        Unknown = 0,

        FeatureDataSet = 1, FeatureDataset = FeatureDataSet, XFds = FeatureDataSet, FDS = FeatureDataSet, XCLS_DATASET = FeatureDataSet,
        SFeatureDs = FeatureDataSet, XDataset = FeatureDataSet, XDATASET = FeatureDataSet, DataSet = FeatureDataSet, CT_DataSet = FeatureDataSet,
        xcls_FDS = FeatureDataSet, enumOdDt = FeatureDataSet, XCT_FeatureDataset = FeatureDataSet, XCLS_FeatureDataset = FeatureDataSet, eGeoDataSetCls = FeatureDataSet,
        Type_EnvelopClass = FeatureDataSet, FT_REGION = FeatureDataSet, FeatureLinkClass = FeatureDataSet, CompLayer = FeatureDataSet,

        SFeatureCls = 2, SimpleFeatureCls = SFeatureCls, XSFCls = SFeatureCls, SFEATURECLS = SFeatureCls, XCLST_SimpleFeature = SFeatureCls,
        SFC = SFeatureCls, FeatureCls = SFeatureCls, SFEATURE_CLS = SFeatureCls, XCT_FeatureCls = SFeatureCls, SFCls = SFeatureCls,
        XCLS_FEATURE_CLASS = SFeatureCls, XCLS_FEATURE = SFeatureCls, CT_SFeature = SFeatureCls, XCls_SFeatureCls = SFeatureCls,
        XCLS_FeatureClass = SFeatureCls, XCLS_FEATURECLASS = SFeatureCls, SimpleFeatureClass = SFeatureCls, SimpleFeature = SFeatureCls,
        SFeatureCls_Reg = SFeatureCls, SFClsType = SFeatureCls, SFCLS = SFeatureCls, RST_SFT_CLS = SFeatureCls, FC_SIMPLE_VECT_CLASS = SFeatureCls,
        xcls_SF = SFeatureCls, enumXClsTypeSFclsSpa = SFeatureCls, enumOdSFCls = SFeatureCls, emXClsFeature = SFeatureCls, eFClsType = SFeatureCls,
        XSFCLS = SFeatureCls, VectorClass = SFeatureCls, SFeatCls = SFeatureCls, FeatureObjectCls = SFeatureCls, CT_SymbolFacs = SFeatureCls,
        ftRegionCls = SFeatureCls, GeoLine = SFeatureCls, GLayerLine = SFeatureCls, POLYGON3D = SFeatureCls, FT_MD_POINT = SFeatureCls,
        Type_DimClass = SFeatureCls,

        AnnotationCls = 3, XACls = AnnotationCls, Annotation = AnnotationCls, ANNOC = AnnotationCls, XCT_AnnotationCls = AnnotationCls,
        XCLST_Anno = AnnotationCls, ACls = AnnotationCls, CT_AnnoCls = AnnotationCls, ANNOTATIONCLS = AnnotationCls, XCLS_ANNOTATION = AnnotationCls,
        AnnotationClass = AnnotationCls, AnnoCls = AnnotationCls, ANNOTATION_CLS = AnnotationCls, AnnotationDataset = AnnotationCls,
        enumOdAnno = AnnotationCls, enumCtAnno = AnnotationCls, enumClsTypeAnnotation = AnnotationCls, eAnnotationCls = AnnotationCls,
        XACLS = AnnotationCls, CT_Ann = AnnotationCls, FT_LINE = AnnotationCls, XCLS_ParcelClass = AnnotationCls, Type_AnnotextClass = AnnotationCls,

        ObjectCls = 4, XOCls = ObjectCls, FDT = ObjectCls, XCT_ObjectCls = ObjectCls, OCls = ObjectCls, XCLST_ObjectCls = ObjectCls,
        Object = ObjectCls, ObjCls = ObjectCls, ObjectDataset = ObjectCls, ObjectClass = ObjectCls, CT_CADCls = ObjectCls,
        FT_POINT = ObjectCls, XCLS_RasterCatalog = ObjectCls, Type_RegionClass = ObjectCls,

        RelationCls = 5, XRCls = RelationCls, RC = RelationCls, RelCls = RelationCls, RelationDataset = RelationCls, RelationClass = RelationCls,
        Relation = RelationCls, RCLASS = RelationCls, XCLST_Relate = RelationCls, XCT_RelationshipCls = RelationCls, CT_RegularGridCls = RelationCls,
        FT_TEXT = RelationCls, XCLS_RasterClass = RelationCls, Type_NetworkClass = RelationCls,

        GNetLinkCls = 6, XGNet = GNetLinkCls, GNet = GNetLinkCls, NC = GNetLinkCls, NetClass = GNetLinkCls, Net = GNetLinkCls, Network = GNetLinkCls,
        NetCls = GNetLinkCls, XCLST_Net = GNetLinkCls, CT_NetCls = GNetLinkCls, XCT_NetWork = GNetLinkCls, NetFeatureClass = GNetLinkCls,
        FT_CONT_CATALOG = GNetLinkCls, XCLS_Topology = GNetLinkCls, Type_CompoundClass = GNetLinkCls,

        RasterCatalog = 7, XRcat = RasterCatalog, RASC = RasterCatalog, RasClg = RasterCatalog, CT_RasterCatalog = RasterCatalog,
        XCT_RasCatalog = RasterCatalog, XRASTERDCATALOG = RasterCatalog, XCLST_GeoRaster = RasterCatalog, FT_IMG_CATALOG = RasterCatalog,
        XCLS_RasterCatalogData = RasterCatalog, Type_TransNetworkClass = RasterCatalog,

        RasterDataset = 8, XRds = RasterDataset, RasDs = RasterDataset, GRS = RasterDataset, CT_RasterDataset = RasterDataset,
        XCLST_RasDataset = RasterDataset, XCT_RasDataset = RasterDataset, XRASTERD = RasterDataset, GeoRasterCls = RasterDataset,
        enumOdRasDs = RasterDataset, FT_IMG_MOSAIC = RasterDataset, XCLS_RasterCatalogDataset = RasterDataset, Type_CADClass = RasterDataset,

        MapSet = 9, XMapSet = MapSet, MC = MapSet, Mapset = MapSet, MapSetCls = MapSet, XCLST_Mapset = MapSet, CT_Mapset = MapSet,
        XCT_MapDatatset = MapSet, FT_GRID_CATALOG = MapSet, XCLS_MosaicDataset = MapSet, Type_ObjectClass = MapSet,

        Table = 10,
        DEMNetwork = 11,
        CADCls = 12, CAD = CADCls,
        ModelCls = SFeatureCls,
        Terrain = 14,
        SpatialModel = SFeatureCls,
        Section2D3D = SFeatureCls,
        Geologic3D = 17,
        XC_ZK = 18,
        WFSLayer = 20,
        ReNavigation = 21,
        Map = 22,
        BMap = 23
    }
}
