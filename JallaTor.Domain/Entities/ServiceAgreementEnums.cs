/*
 * Declares the service agreement dispatch types and a status enum with no members.
 */
namespace JallaTor.Domain.Entities
{
    public enum ServiceAgreementDispatchType
    {
        FreeForm,
        PSBT,
        FreeFormOrPSBT
    }

    public enum ServiceAgreementStatus
    {
    }
}
