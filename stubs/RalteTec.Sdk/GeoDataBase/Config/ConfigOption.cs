// Stand-in for the GIS SDK's named option (a database or system setting).
namespace RalteTec.GeoDataBase.Config
{
    [System.Serializable]
    public class ConfigOption
    {
        public ConfigOption()
        {
        }

        public ConfigOption(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
