// Stand-in for the GIS SDK's fly path file: the control points and the filling settings, written to and read from an XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.G3DAnalysis.PathFly
{
    public class G3DPathFlyFile
    {
        private List<PathFlyNodeInfo> nodes = new List<PathFlyNodeInfo>();
        private InsertValueInfo insertInfo = new InsertValueInfo();

        public void SetPathInfoList(List<PathFlyNodeInfo> nodes, InsertValueInfo insertInfo)
        {
            this.nodes = nodes != null ? nodes.ConvertAll(n => n.Copy()) : new List<PathFlyNodeInfo>();
            if (insertInfo != null)
                this.insertInfo = insertInfo;
        }

        public List<PathFlyNodeInfo> GetPathInfoList()
        {
            return nodes.ConvertAll(n => n.Copy());
        }

        public InsertValueInfo GetInsertInfo()
        {
            return insertInfo;
        }

        public bool SetInfoToFile(string path)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            XElement root = new XElement("FlyPath",
                new XAttribute("InsertValueType", insertInfo.InsertValueType), new XAttribute("SmoothValue", insertInfo.SmoothValue),
                new XAttribute("IsPassControlPnt", insertInfo.IsPassControlPnt), new XAttribute("StartScale", insertInfo.StartScale.ToString(c)),
                new XAttribute("EndScale", insertInfo.EndScale.ToString(c)));
            foreach (PathFlyNodeInfo n in nodes)
                root.Add(new XElement("Node", new XAttribute("X", n.Pos.X.ToString("R", c)), new XAttribute("Y", n.Pos.Y.ToString("R", c)),
                    new XAttribute("Z", n.Pos.Z.ToString("R", c)), new XAttribute("Pitch", n.PitchAngle.ToString(c)), new XAttribute("Rotate", n.RotateAngle.ToString(c)),
                    new XAttribute("Slope", n.SlopeAngle.ToString(c)), new XAttribute("Speed", n.Speed.ToString(c))));
            root.Save(path);
            return true;
        }

        /// <summary>Reads a file written by SetInfoToFile; false when it cannot be read.</summary>
        public bool OpenPathFile(string path)
        {
            try
            {
                CultureInfo c = CultureInfo.InvariantCulture;
                XElement root = XElement.Load(path);
                InsertValueInfo info = new InsertValueInfo
                {
                    InsertValueType = (InterpolationType)Enum.Parse(typeof(InterpolationType), (string)root.Attribute("InsertValueType")),
                    SmoothValue = (PathSmoothType)Enum.Parse(typeof(PathSmoothType), (string)root.Attribute("SmoothValue")),
                    IsPassControlPnt = (bool)root.Attribute("IsPassControlPnt"),
                    StartScale = float.Parse((string)root.Attribute("StartScale"), c),
                    EndScale = float.Parse((string)root.Attribute("EndScale"), c)
                };
                List<PathFlyNodeInfo> list = new List<PathFlyNodeInfo>();
                foreach (XElement e in root.Elements("Node"))
                    list.Add(new PathFlyNodeInfo
                    {
                        Pos = new Dot3D(double.Parse((string)e.Attribute("X"), c), double.Parse((string)e.Attribute("Y"), c), double.Parse((string)e.Attribute("Z"), c)),
                        PitchAngle = float.Parse((string)e.Attribute("Pitch"), c),
                        RotateAngle = float.Parse((string)e.Attribute("Rotate"), c),
                        SlopeAngle = float.Parse((string)e.Attribute("Slope"), c),
                        Speed = float.Parse((string)e.Attribute("Speed"), c)
                    });
                nodes = list;
                insertInfo = info;
                return true;
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is System.Xml.XmlException || ex is FormatException || ex is ArgumentException)
            {
                return false;
            }
        }
    }
}
