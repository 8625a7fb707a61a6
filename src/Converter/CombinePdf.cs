/*
 * Merges several PDF files into one with PdfSharp by appending each page of each input, in list
 * order, to a new document saved at one path. Failures are reported through the return value and
 * Message rather than by throwing.
 */
using System.Collections.Generic;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DrawingManagementParking.Converter
{
    internal class CombinePdf
    {
        public string Message { get; set; }

        public CombinePdf()
        {
        }

        /// <summary>
        /// A failure on any input stops the loop, so nothing is saved and the method returns false
        /// with the exception text in Message.
        /// </summary>
        public bool Combine(List<string> convertFile, string SavePath)
        {
            bool result = true;
            try
            {
                PdfSharp.Pdf.PdfDocument outputDocument = new PdfSharp.Pdf.PdfDocument();

                foreach (string covertFile in convertFile)
                {
                    // The Import open mode is what allows this document's pages to be added to
                    // another document.
                    PdfSharp.Pdf.PdfDocument inputDocument = PdfSharp.Pdf.IO.PdfReader.Open(covertFile,
                                                                                   PdfDocumentOpenMode.Import);
                    foreach (PdfSharp.Pdf.PdfPage page in inputDocument.Pages)
                    {
                        outputDocument.AddPage(page);
                    }

                    inputDocument.Close();
                }

                outputDocument.Save(SavePath);
                outputDocument.Close();
            }
            catch (System.Exception ex)
            {
                result = false;
                Message = string.Format("PDF結合：{0}", ex.Message);
            }
            return result;
        }
    }
}
