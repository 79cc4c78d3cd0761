// Stand-in for the GIS SDK's coded value domain: a list of codes, each with a name.
using System.Collections.Generic;
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class CodeDomain : IDomain
    {
        public CodeDomain()
        {
            Codes = new List<KeyValuePair<string, string>>();
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public DomainType Type
        {
            get { return DomainType.DMT_CODE; }
        }
        public FieldType FieldType { get; set; }
        /// <summary>Code and name pairs, in order.</summary>
        public List<KeyValuePair<string, string>> Codes { get; private set; }
    }
}
