// Stand-in for the GIS SDK's geologic-mapping catalogue: the data sources a model tree shows.
using System.Collections.Generic;

namespace RalteTec.Geologic.Map
{
    public class GMCatalog
    {
        public List<GMServer> m_GeoServerList = new List<GMServer>();
    }
}
