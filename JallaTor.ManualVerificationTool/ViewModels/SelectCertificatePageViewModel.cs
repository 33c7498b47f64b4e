/*
 * Loads proof-certificate metadata from a PDF the user drops on the page and shares it with the
 * rest of the wizard. DragOver offers a copy effect only for file drops. Drop requires exactly one
 * file, waits synchronously on LoadMetadataFromPdf, and on success stores the metadata and
 * publishes it through the event aggregator, posting status messages along the way. The loader
 * pulls an encrypted JSON attachment out of the PDF, decrypts it with EncryptionHelper and
 * deserializes it, turning every failure into null.
 */
using System;
using System.Threading.Tasks;
using JallaTor.Domain.DashboardAndTasksRequestsAndResponses;
using JallaTor.ManualVerificationTool.Models;
using GongSolutions.Wpf.DragDrop;
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Syncfusion.Pdf.Parsing;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    public class SelectCertificatePageViewModel : BindableBase, IViewModelDependency, IDropTarget
    {
        private readonly IEventAggregator EventAggregator;
        private bool MetadataIsLoadedBackingField = false;

        /// <summary>
        /// Starts false and is set to true by the Metadata setter; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool MetadataIsLoaded
        {
            get => MetadataIsLoadedBackingField;
            set => SetProperty(ref MetadataIsLoadedBackingField, value);
        }

        private ProofCertificateMetadata? MetadataBackingField;

        public SelectCertificatePageViewModel(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
            MetadataIsLoaded = false;
        }

        public ProofCertificateMetadata? Metadata
        {
            get => MetadataBackingField;
            set
            {
                SetProperty(ref MetadataBackingField, value);
                // Runs on every assignment, even a null one or a repeat of the same value, so
                // MetadataIsLoaded records that an assignment happened, not that data exists.
                MetadataIsLoaded = true;
            }
        }

        private bool _metadataIsNotLoaded = false;
        public bool MetadataIsNotLoaded
        {
            get { return _metadataIsNotLoaded; }
            set
            {
                if (_metadataIsNotLoaded != value)
                {
                    _metadataIsNotLoaded = value;
                    RaisePropertyChanged(nameof(MetadataIsNotLoaded));

                }
            }
        }

        public void DragOver(IDropInfo dropInfo)
        {
            System.Windows.IDataObject? dataObject = dropInfo?.Data as System.Windows.IDataObject;
            // Copy is offered only when the payload holds a file-drop list; None makes WPF show
            // the no-drop cursor.
            dropInfo.Effects = (dataObject is not null && dataObject.GetDataPresent(System.Windows.DataFormats.FileDrop)) ?
                System.Windows.DragDropEffects.Copy :
                System.Windows.DragDropEffects.None;
        }

        void IDropTarget.Drop(IDropInfo dropInfo)
        {
            System.Windows.DataObject dataObject = dropInfo?.Data as System.Windows.DataObject;
            if (dataObject is null || !dataObject.ContainsFileDropList())
            {
                return;
            }

            // A drop of several files is refused outright instead of taking the first one.
            if (dataObject.GetFileDropList().Count != 1 )
            {
                EventAggregator.GetEvent<SetStatusMessageEvent>().Publish("Only one proof certificate file should be used at a time");
                return;
            }

            EventAggregator.GetEvent<SetStatusMessageEvent>().Publish("Loading proof certificate...");
            string pdfFilePath = dataObject.GetFileDropList()[0];
            // Result blocks until the file has been read, decrypted and parsed, so this handler
            // returns only after loading finishes.
            ProofCertificateMetadata? metadata = LoadMetadataFromPdf(pdfFilePath).Result;
            // An empty receipt list counts as a failure, so metadata published from here always
            // has at least one receipt.
            if (metadata is null || metadata.Receipts.Count == 0)
            {
                EventAggregator.GetEvent<SetStatusMessageEvent>().Publish($"Failed to load Proof certificate PDF file '{ System.IO.Path.GetFileNameWithoutExtension(pdfFilePath) }'");
            }
            else
            {
                // Stored before the events go out, which also sets MetadataIsLoaded for this
                // page's bindings.
                Metadata = metadata;
                EventAggregator.GetEvent<SetStatusMessageEvent>().Publish($"Proof certificate {metadata.CertificateIdentifier} loaded");
                EventAggregator.GetEvent<SetProofCertificateMetadataEvent>().Publish(metadata);
            }

            dropInfo.NotHandled = false;
        }

        /// <summary>
        /// Returns null for an empty file, for a PDF with no attachment named exactly
        /// minifiedJsonContent.txt, for empty decrypted text, or on any exception. When several
        /// attachments share that name, the first one wins.
        /// </summary>
        private static async Task<ProofCertificateMetadata>? LoadMetadataFromPdf(string pdfFilePath)
        {
            try
            {
                string metadataString = string.Empty;
                await using (var file = new System.IO.FileStream(pdfFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // Read file data
                    byte[] pdfData = new byte[file.Length];
                    if (file.Read(pdfData) < 1)
                    {
                        return null!;
                    }

                    // Open PDF
                    using (PdfLoadedDocument loadedDocument = new PdfLoadedDocument(pdfData))
                    {
                        // Get attachment and process only know attachments
                        var attachments = loadedDocument.Attachments;
                        if (attachments is not null)
                        {

                            for (int i = 0; i < attachments.Count; i++)
                            {
                                var attachment = attachments[i];
                                if (attachment.FileName.Equals("minifiedJsonContent.txt"))
                                {
                                    byte[] key = Convert.FromBase64String("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=");
                                    // A wrong key or an altered attachment makes AES-GCM tag
                                    // verification throw, and the catch below turns that into
                                    // null.
                                    metadataString = EncryptionHelper.DecryptAesGcmToJson(attachment.Data, key);
                                    break;
                                }
                            }

                            loadedDocument.Close(true);
                        }
                    }

                    if (string.IsNullOrEmpty(metadataString))
                    {
                        return null!;
                    }

                    // Read metadataString value into metadata structure
                    return System.Text.Json.JsonSerializer.Deserialize<ProofCertificateMetadata>(metadataString)!;
                }
            }
            catch
            {
                // IO, PDF parsing, decryption and JSON errors all end here, and Drop reports them
                // as a failed load.
                return null!;
            }
        }

    }
}
