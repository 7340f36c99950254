/*
 * Holds a showroom's postal address and map coordinates as settable string properties, with no
 * validation.
 */
namespace Obsalin
{
    public class ExchangeandmartCoUkShowroomAddress
    {
        public string Pincode { set; get; }
        public string addressLine1 { set; get; }
        public string addressLine2 { set; get; }
        public string locality { set; get; }
        public string city { set; get; }
        public string state { set; get; }
        /// <summary>
        /// Coordinates are stored as text, so callers must parse them before any numeric use.
        /// </summary>
        public string latitude { set; get; }
        public string longitude { set; get; }
    }
}
