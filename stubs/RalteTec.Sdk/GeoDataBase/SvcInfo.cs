// Stand-in for the GIS SDK's description of one configured data source (name, kind, address, login).
namespace RalteTec.GeoDataBase
{
    public class SvcInfo
    {
        public SvcInfo()
        {
            Name = "";
            DNSName = "";
            User = "";
            Password = "";
        }

        public SvcInfo(string name, ConnectType type, string dnsName)
            : this()
        {
            Name = name;
            Type = type;
            DNSName = dnsName ?? "";
        }

        public string Name { get; set; }
        public ConnectType Type { get; set; }
        public string DNSName { get; set; }
        /// <summary>The login the data source asks for; empty means any login is accepted.</summary>
        public string User { get; set; }
        public string Password { get; set; }
    }
}
