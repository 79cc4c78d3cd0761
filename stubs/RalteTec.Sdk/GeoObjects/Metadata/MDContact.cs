// Stand-in for the GIS SDK's metadata contact (address, phone, mail).
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class MDContact
    {
        public string Country { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
    }
}
