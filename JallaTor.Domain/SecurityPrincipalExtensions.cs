/*
 * Extension methods that read identity claims and role checks from a ClaimsPrincipal. Each getter
 * first checks whether the claim exists and returns a fixed default when it does not. Otherwise it
 * reads the first claim whose type matches, ignoring case. String claims are returned as they are.
 * Int and bool claims are parsed strictly and throw on bad text, while the free-form dispatch flag
 * uses TryParse instead. Cost claims go through FormatEpt and role checks go through IsInRole.
 */
using System.Security.Claims;
using System.Security.Principal;

namespace JallaTor.Domain
{
public static class SecurityPrincipalExtensions
{
    public static string GetId(this ClaimsPrincipal principal)
    {
        // Returns the NameIdentifier claim, or an empty string when it is absent.
        return ClaimOrDefault(ref principal, ClaimTypes.NameIdentifier, string.Empty);
    }

    public static string GetAADCompanyName(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "extension_CompanyName", string.Empty);
    }

    public static string GetAADTelephoneNumber(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "extension_PhoneNumber", string.Empty);
    }

    /// <summary>
    /// Parsed with int.Parse. Text that is not a number throws FormatException, and a value above
    /// 2147483647 throws OverflowException. A missing claim yields 0.
    /// </summary>
    public static int GetAuthenticationTime(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "auth_time", 0);
    }

    public static string GetEmailAddress(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, ClaimTypes.Email, string.Empty);
    }

    public static string GetName(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "Name", string.Empty);
    }

    public static string GetCompanyName(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/CompanyName", string.Empty);
    }

    public static string GetPhoneNumber(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/TelephoneNumber", string.Empty);
    }

    /// <summary>
    /// The cost getters return an empty string when the claim is absent. Otherwise the raw claim
    /// text is passed to FormatEpt.
    /// </summary>
    public static string GetCostPerDispatch(this ClaimsPrincipal principal)
    {
        if (!principal.HasClaim("http://jallator.com/CostPerDispatch"))
            return string.Empty;

        return principal.GetClaim("http://jallator.com/CostPerDispatch").FormatEpt();
    }

    public static string GetCostPerAuditCertificate(this ClaimsPrincipal principal)
    {
        if (!principal.HasClaim("http://jallator.com/CostPerAuditCertificate"))
            return string.Empty;

        return principal.GetClaim("http://jallator.com/CostPerAuditCertificate").FormatEpt();
    }

    public static string GetCostPerValidationCertificate(this ClaimsPrincipal principal)
    {
        if (!principal.HasClaim("http://jallator.com/CostPerValidationCertificate"))
            return string.Empty;

        return principal.GetClaim("http://jallator.com/CostPerValidationCertificate").FormatEpt();
    }

    public static string GetCostPerWeeklyReport(this ClaimsPrincipal principal)
    {
        if (!principal.HasClaim("http://jallator.com/CostPerWeeklyReport"))
            return string.Empty;

        return principal.GetClaim("http://jallator.com/CostPerWeeklyReport").FormatEpt();
    }

    public static string GetServiceAgreementIdentifier(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/ServiceAgreementIdentifier", string.Empty);
    }

    public static string GetServiceAgreementStartDate(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/ServiceAgreementStartDate", string.Empty);
    }

    /// <summary>
    /// Bool claims are parsed with bool.Parse. "true" or "False" in any casing works, but "1" or
    /// "yes" throws FormatException. A missing claim yields false.
    /// </summary>
    public static bool GetAccessIsRevoked(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/AccessIsRevoked", false);
    }

    public static bool GetIsRegistered(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/UserHasRegistered", false);
    }

    /// <summary>
    /// Reads the AllowDispatchesWithPSBT claim and defaults to true when it is absent, unlike the
    /// other flags, which default to false.
    /// </summary>
    public static bool GetRequiresDispatchesWithPSBT(this ClaimsPrincipal principal)
    {
        return ClaimOrDefault(ref principal, "http://jallator.com/AllowDispatchesWithPSBT", true);
    }

    public static bool GetAllowsFreeFormDispatches(this ClaimsPrincipal principal)
    {
        if (!principal.HasClaim("http://jallator.com/AllowFreeFormDispatches"))
            return false;

        // Uses TryParse, so unparsable text gives false instead of throwing as the bool
        // ClaimOrDefault does.
        return bool.TryParse(principal.GetClaim("http://jallator.com/AllowFreeFormDispatches"), out bool allows) ? allows : false;
    }

    public static bool IsServiceAgreementAdministrator(this ClaimsPrincipal principal)
    {
        // Role checks use short role codes with ClaimsPrincipal.IsInRole. These are the same codes
        // UserDetails compares against role ids.
        return principal.IsInRole("SAA");
    }

    public static bool IsServiceAgreementUser(this ClaimsPrincipal principal)
    {
        return principal.IsInRole("SAU");
    }

    public static bool IsContentViewer(this ClaimsPrincipal principal)
    {
        return principal.IsInRole("CV");
    }

    public static bool IsDeveloper(this ClaimsPrincipal principal)
    {
        return principal.IsInRole("DEV");
    }

    public static string GetEnvironmentName(this ClaimsPrincipal principal)
    {
        // When the claim is absent, returns the string form of EnvironmentName.Default.
        if (!principal.HasClaim("http://jallator.com/ApplicationEnvironment"))
            return EnvironmentName.Default.ToString();

        return principal.GetClaim("http://jallator.com/ApplicationEnvironment");
    }

    /// <summary>
    /// The ref modifier only passes the caller's variable, since the method never reassigns it.
    /// HasClaim and GetClaim each scan the claims, so the list is walked twice.
    /// </summary>
    private static string ClaimOrDefault(ref ClaimsPrincipal principal, string claimIdentifier, string defaultValue)
    {
        if (!principal.HasClaim(claimIdentifier))
            return defaultValue;

        return principal.GetClaim(claimIdentifier);
    }

    private static int ClaimOrDefault(ref ClaimsPrincipal principal, string claimIdentifier, int defaultValue)
    {
        if (!principal.HasClaim(claimIdentifier))
            return defaultValue;

        return int.Parse(principal.GetClaim(claimIdentifier));
    }

    private static bool ClaimOrDefault(ref ClaimsPrincipal principal, string claimIdentifier, bool defaultValue)
    {
        if (!principal.HasClaim(claimIdentifier))
            return defaultValue;

        return bool.Parse(principal.GetClaim(claimIdentifier));
    }

    private static bool HasClaim(this ClaimsPrincipal principal, string claim)
    {
        // Scans claims from every identity on the principal and matches the type
        // case-insensitively. A null principal throws NullReferenceException here.
        return principal.Claims.FirstOrDefault(c => c.Type.Equals(claim, StringComparison.OrdinalIgnoreCase)) != null;
    }

    private static string GetClaim(this ClaimsPrincipal principal, string claim)
    {
        // When several claims share a type, only the first one found is used.
        return principal.Claims.FirstOrDefault(c => c.Type.Equals(claim, StringComparison.OrdinalIgnoreCase))?.Value;
    }
}
}
