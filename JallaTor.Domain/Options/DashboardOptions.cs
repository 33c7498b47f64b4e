/*
 * Holds the dashboard's root URL.
 */
namespace JallaTor.Domain.Options
{
    public class DashboardOptions
    {
        public string RootUrl { get; set; }
    }
}
