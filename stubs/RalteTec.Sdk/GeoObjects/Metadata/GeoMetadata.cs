// Stand-in for the GIS SDK's metadata of a class: its sections, saved to and loaded from an XML file.
using System;
using System.IO;
using System.Xml.Serialization;

namespace RalteTec.GeoObjects.Metadata
{
    [Serializable]
    public class GeoMetadata
    {
        public MDIdentification Ident { get; set; }
        public MDProduct Product { get; set; }
        public MDDistribution Dist { get; set; }
        public MDDocument Document { get; set; }
        public AddData Attachment { get; set; }

        public AddData GetAttachment()
        {
            return Attachment;
        }

        public void SetAttachment(AddData data)
        {
            Attachment = data;
        }

        public GeoMetadata Clone()
        {
            var writer = new StringWriter();
            var serializer = new XmlSerializer(typeof(GeoMetadata));
            serializer.Serialize(writer, this);
            return (GeoMetadata)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        public bool SaveAsFile(string path)
        {
            try
            {
                using (var stream = File.Create(path))
                    new XmlSerializer(typeof(GeoMetadata)).Serialize(stream, this);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Reads metadata written by SaveAsFile; null when the file is not such metadata.</summary>
        public static GeoMetadata LoadFromFile(string path)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                    return (GeoMetadata)new XmlSerializer(typeof(GeoMetadata)).Deserialize(stream);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
