/*
 * Plain status id and text pair, with no LINQ to SQL mapping attributes.
 */
namespace WcfDailyWorkEntry
{
    public class dbmlStatus
    {
        public int StatusId { get; set; }
        public string Status { get; set; }
    }
}
