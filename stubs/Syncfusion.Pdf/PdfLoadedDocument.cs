// Stand-in for Syncfusion.Pdf.Parsing.PdfLoadedDocument (Syncfusion is not served here): opens a PDF from its bytes
// and lists its attachments (embedded files), handing the reading on to PdfPig.
using UglyToad.PdfPig;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfAttachment
    {
        public PdfAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; }

        public byte[] Data { get; }
    }

    /// <summary>
    /// Only Count and an indexer are offered here, while Syncfusion's attachment collection also
    /// lets attachments be added and removed.
    /// </summary>
    public class PdfAttachmentCollection
    {
        private readonly List<PdfAttachment> Attachments;

        public PdfAttachmentCollection(List<PdfAttachment> attachments)
        {
            Attachments = attachments;
        }

        public int Count => Attachments.Count;

        public PdfAttachment this[int index] => Attachments[index];
    }

    public class PdfLoadedDocument : IDisposable
    {
        private PdfDocument? Document;

        public PdfLoadedDocument(byte[] file)
        {
            Document = PdfDocument.Open(file);
            Attachments = Document.Advanced.TryGetEmbeddedFiles(out var files)
                ? new PdfAttachmentCollection(files.Select(f => new PdfAttachment(f.Name, f.Memory.ToArray())).ToList())
                : null;
        }

        public PdfAttachmentCollection? Attachments { get; }

        public void Close(bool completely)
        {
            Document?.Dispose();
            Document = null;
        }

        public void Dispose()
        {
            Close(true);
        }
    }
}
