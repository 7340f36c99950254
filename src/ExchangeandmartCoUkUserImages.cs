/*
 * Holds one user image record: a numeric id, an external id, pixel height and URL.
 */
namespace Obsalin
{
    public class ExchangeandmartCoUkUserImages
    {
        public string external_id { set; get; }
        public int height { set; get; }
        public long id { set; get; }
        public string url { set; get; }
    }
}
