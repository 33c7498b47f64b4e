/*
 * Azure AD B2C settings. DefaultPolicy always returns the sign-up/sign-in policy id, and Authority
 * builds its path from the directory instance, the tenant and that policy, followed by v2.0.
 */
namespace JallaTor.Domain.Options
{
    public class AzureAdB2COptions
    {
        public const string POLICY_AUTHENTICATION_PROPERTY = "Policy";

        public string ClientId { get; set; }

        public string DirectoryInstanceForGraph { get; set; }

        public string Tenant { get; set; }

        public string SignUpSignInPolicyId { get; set; }

        public string ResetPasswordPolicyId { get; set; }

        public string RedirectUri { get; set; }

        public string DefaultPolicy => this.SignUpSignInPolicyId;

        /// <summary>
        /// With instance X, tenant T and policy P this gives X/T/P/v2.0; an instance that ends in a
        /// slash produces a double slash.
        /// </summary>
        public string Authority => $"{this.DirectoryInstanceForGraph}/{this.Tenant}/{this.DefaultPolicy}/v2.0";

        public string ClientSecret
        {
            get;
            set;
        }

        public string ApiUrl
        {
            get;
            set;
        }

        public string ApiScopes
        {
            get;
            set;
        }

        public string ExtensionsClientId
        {
            get;
            set;
        }
    }
}
