/*
 * Success flag and message that handlers serialize to JSON for the client.
 */
namespace DRAVIDEX
{
    public class result
    {
        public bool success { get; set; }

        public string msg { get; set; }
    }
}
