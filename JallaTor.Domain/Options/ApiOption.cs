/*
 * Settings for one API environment: its name, JWT secret and root URL.
 */
namespace JallaTor.Domain.Options
{
    public class ApiOption
    {
        public EnvironmentName Name { get; set; }

        public string JwtSecret { get; set; }

        public string RootUrl { get; set; }
    }
}
