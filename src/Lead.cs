namespace Obsalin
{
    /// <summary>An advertiser found by a scrape.</summary>
    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
    }
}
