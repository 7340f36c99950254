namespace Obsalin
{
    /// <summary>An advertiser whose details a scrape loads.</summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public bool IsDone { get; set; }
    }
}
