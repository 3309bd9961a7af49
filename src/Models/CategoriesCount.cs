/*
 * Carries one task count for each of five categories as the JSON answer for category counts.
 */
namespace Simple_PM.Models
{
    public class CategoriesCount
    {
        public int NewFeatureCount { get; set; }
        public int ChangeRequestCount { get; set; }
        public int BugsCount { get; set; }
        public int TodoCount { get; set; }
        public int MiscCount { get; set; }
    }
}
