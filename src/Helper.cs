/*
 * Pulls labelled values out of OCR text, line by line, into a dictionary keyed V, T, F, TOPKDV and
 * TOPLAM. A key is absent from the result when no line matched it.
 */
namespace Fishoku
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    class Helper
    {
        public static Dictionary<string, string> ExtractData(string ocrText)
        {
            var data = new Dictionary<string, string>();

            var lines = ocrText.Split('\n');

            foreach (var line in lines)
            {
                // Trimming also strips the carriage return left by splitting CRLF text on '\n', so
                // the prefix checks see the first visible character.
                var l = line.Trim();

                // Only the first branch that fits runs, so a line starting with V or F never
                // reaches the TOP checks. A later matching line overwrites an earlier value.
                if (l.StartsWith("V"))
                {
                    var match = Regex.Match(l, @"\d+");
                    if (match.Success)
                        data["V"] = match.Value;
                }

                // Tarih-Saat
                else if (l.StartsWith("TAR"))
                {
                    var match = Regex.Match(l, @"\d{2}-\d{2}-\d{2,4}");
                    if (match.Success)
                        data["T"] = match.Value;
                }

                else if (l.StartsWith("F"))
                {
                    var match = Regex.Match(l, @"\d+");
                    if (match.Success)
                        data["F"] = match.Value;
                }

                // KDV
                else if (l.Contains("TOP") && !l.Contains("TOPLAM"))
                {
                    // For example, "TOPKDV *12,34" yields "12,34", keeping the separator as found.
                    var match = Regex.Match(l, @"\d+[.,]\d+");
                    if (match.Success)
                        data["TOPKDV"] = match.Value;
                }

                // Total
                else if (l.Contains("TOPLAM"))
                {
                    var match = Regex.Match(l, @"\d+[.,]\d+");
                    if (match.Success)
                        data["TOPLAM"] = match.Value;
                }
            }

            return data;
        }
    }
}
