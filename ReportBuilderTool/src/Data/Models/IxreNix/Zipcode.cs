/*
 * Maps one zip code to its city and state, all as strings.
 */
namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class Zipcode
    {
        public string Zipcode1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
    }
}
