// Stand-in for the HTML-to-PDF library (not served): it hands the HTML to Debian's wkhtmltopdf,
// the engine that the real library drives, and returns the PDF that it writes.
using System.Diagnostics;
using System.IO;
using System.Text;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        public byte[] GeneratePdf(string html)
        {
            var start = new ProcessStartInfo("wkhtmltopdf", "--quiet - -")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(start))
            {
                process.StandardError.BaseStream.CopyToAsync(Stream.Null);
                var pdf = new MemoryStream();
                var output = process.StandardOutput.BaseStream.CopyToAsync(pdf);
                using (var input = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false)))
                    input.Write(html);
                output.Wait();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new IOException("wkhtmltopdf failed with exit code " + process.ExitCode);
                return pdf.ToArray();
            }
        }
    }
}
