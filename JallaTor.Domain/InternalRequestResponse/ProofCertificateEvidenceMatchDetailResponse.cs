/*
 * One row of evidence match detail for a proof certificate, with its source dispatch reference,
 * value, time, key and display order. Each static helper turns a proof request evidence status
 * into text: one for MatchStatus and one for StatusReason.
 */
namespace JallaTor.Domain.InternalRequestResponse
{
    using JallaTor.Domain.SharedTypes;

    public class ProofCertificateEvidenceMatchDetailResponse
    {
        public const string DATA_TYPE_INCORRECT = "Data type incorrect";

        public string SourceSystemDispatchReference { get; set; }

        public string Value { get; set; }

        public string TimeStamp { get; set; }

        public string Key { get; set; }

        public string MatchStatus { get; set; }

        public string StatusReason { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Maps AuditPassed to Pass and AuditRecorded to Audit; every other status falls to Fail,
        /// including each AuditFailed value and any value not defined in the enum.
        /// </summary>
        public static string GetMatchStatus(ProofRequestEvidenceStatus status)
        {
            string matchStatus;
            switch (status)
            {
                case ProofRequestEvidenceStatus.AuditPassed:
                    { matchStatus = "Pass"; break; }
                case ProofRequestEvidenceStatus.AuditRecorded:
                    { matchStatus = "Audit"; break; }
                default:
                    {
                        matchStatus = "Fail";
                        break;
                    }
            }

            return matchStatus;
        }

        /// <summary>
        /// Gives a reason text only for the five AuditFailed statuses named below. Any other
        /// status, including AuditPassed and AuditRecorded, returns an empty string. So a status
        /// that GetMatchStatus maps to Fail but that is not named here yields Fail with an empty
        /// reason.
        /// </summary>
        public static string GetStatusReason(ProofRequestEvidenceStatus status)
        {
            string statusReason;

            switch (status)
            {
                case ProofRequestEvidenceStatus.AuditFailedOutOfSequence:
                    {
                        statusReason = "Evidence submitted out of sequence";
                        break;
                    }

                case ProofRequestEvidenceStatus.AuditFailedSealsDifferent:
                    {
                        statusReason = "Seals differ";
                        break;
                    }

                case ProofRequestEvidenceStatus.AuditFailedNoPreviousDispatch:
                    {
                        statusReason = "Data not previously stored";
                        break;
                    }

                case ProofRequestEvidenceStatus.AuditFailedPreviousDispatchNotFound:
                    {
                        statusReason = "Data previously stored not found in request";
                        break;
                    }

                case ProofRequestEvidenceStatus.AuditFailedIncomplete:
                    {
                        statusReason = "Incomplete proof module. A mandatory key has not been submitted";
                        break;
                    }

                default:
                    {
                        statusReason = string.Empty;
                        break;
                    }
            }

            return statusReason;
        }
    }
}
