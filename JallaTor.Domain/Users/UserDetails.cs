/*
 * User view built from a user's role rows. The constructor copies user fields from the first row,
 * chooses one related service agreement by role priority, and collects the Role of every row.
 * Helper methods then answer role questions by comparing role ids. A null or empty source gives an
 * instance with an empty role list and default user fields.
 */
using System.Collections.Generic;
using System.Linq;


namespace JallaTor.Domain.Users
{
    public class UserDetails : PlatformUser
    {
        public string ApplicationEnvironment { get; set; }
        public ServiceAgreement RelatedServiceAgreement { get; set; }
        public List<PlatformRole> Roles { get; set; }
        public AccessLogEntry LastClientDashboardLogin { get; set; }

        /// <summary>
        /// Assumes every row in source belongs to the same user, because only the first row's User
        /// is copied. A first row whose User is null throws NullReferenceException.
        /// </summary>
        public UserDetails(List<PlatformUserRole> source)
        {
            Roles = new List<PlatformRole>();

            // Roles is set before these early returns, so it is never null even for null or empty
            // input.
            if (source == null) { return; }

            PlatformUserRole userRole = source.FirstOrDefault();
            if (userRole == null) { return; }
            var sourceUser = userRole.User;

            this.Id = sourceUser.Id;
            this.FingerPrint = sourceUser.FingerPrint;
            this.KycApproved = sourceUser.KycApproved;
            this.CompanyName = sourceUser.CompanyName;
            this.TelephoneNumber = sourceUser.TelephoneNumber;
            this.IsRegistered = sourceUser.IsRegistered;
            this.AccessIsRevoked = sourceUser.AccessIsRevoked;
            this.EmailAddress = sourceUser.EmailAddress;
            this.FullName = sourceUser.FullName;

            // Picks the agreement in priority order: an SAA row first, then SAU, then DEV. For
            // example, rows [CV on A, SAU on B, SAA on C] give C. Rows with only CV give null.
            RelatedServiceAgreement = GetAppropriateServiceAgreement(source);

            // Every row adds its Role, so repeated rows add duplicate entries and null Roles are
            // kept.
            foreach (PlatformUserRole role in source)
            {
                this.Roles.Add(role.Role);
            }
        }

        public bool IsServiceAgreementAdministrator()
        {
            // The comparison is ordinal and case-sensitive. A null entry in Roles throws
            // NullReferenceException inside the lambda.
            return Roles.Any(ur => ur.Id == "SAA");
        }

        public bool IsServiceAgreementUser()
        {
            return Roles.Any(ur => ur.Id == "SAU");
        }

        public bool IsContentViewer()
        {
            return Roles.Any(ur => ur.Id == "CV");
        }

        private ServiceAgreement GetAppropriateServiceAgreement(List<PlatformUserRole> source)
        {
            // Within each priority level, the first matching row in source order wins.
            PlatformUserRole userRole = source?.FirstOrDefault(ur => ur.RoleId == "SAA");
            if (userRole != null) return userRole.RelatedServiceAgreement;
            userRole = source?.FirstOrDefault(ur => ur.RoleId == "SAU");
            if (userRole != null) return userRole.RelatedServiceAgreement;
            userRole = source?.FirstOrDefault(ur => ur.RoleId == "DEV");
            return userRole?.RelatedServiceAgreement;
        }
    }
}
