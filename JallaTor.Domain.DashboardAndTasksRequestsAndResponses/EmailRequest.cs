/*
 * Describes an email: one recipient string, subject, body and optional name-to-bytes attachments.
 */
using System.Collections.Generic;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class EmailRequest
{
    public string To { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public List<KeyValuePair<string, byte[]>>? AttachmentFiles { get; set; }

    public EmailRequest()
    {
        
    }
    /// <summary>
    /// Leaves AttachmentFiles null, so no attachments are set.
    /// </summary>
    public EmailRequest(string emailAddress, string subject, string content)
    {
        To = emailAddress;
        Subject = subject;
        Body = content;
    }
}
