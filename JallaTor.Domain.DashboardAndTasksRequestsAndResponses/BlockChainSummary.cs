/*
 * Sets public and private blockchain settings side by side: a target URL, contract sender,
 * contract address and ABI for each side.
 */
namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class BlockChainSummary
{
    public string PublicTargetUrl { get; set; }
    public string PrivateTargetUrl { get; set; }
    public string PublicConstractSender { get; set; }
    public string PrivateConstractSender { get; set; }
    public string PublicConstractAddress { get; set; }
    public string PrivateConstractAddress { get; set; }
    public string PublicABI { get; set; }
    public string PrivateABI { get; set; }
}
