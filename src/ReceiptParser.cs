/*
 * Scans the whole receipt text with one regex per field and stores each first match in a
 * ReceiptData. A field with no match becomes an empty string rather than null.
 */
namespace Fishoku
{
    using System.Text.RegularExpressions;

    public static class ReceiptParser
    {
        public static ReceiptData Parse(string text)
        {
            var data = new ReceiptData();

            data.Date = Regex.Match(text, @"\d{2}-\d{2}-\d{4}").Value;
            data.Time = Regex.Match(text, @"\d{2}:\d{2}").Value;
            data.Plate = Regex.Match(text, @"\d{2}[A-Z]{1,3}\d{2,4}").Value;
            // Group 1 keeps only the number, so "45,20 LT" gives "45,20".
            data.Liters = Regex.Match(text, @"(\d+,\d+)\s*LT").Groups[1].Value;
            data.Total = Regex.Match(text, @"TOPLAM\s*\*?(\d+,\d+)").Groups[1].Value;

            return data;
        }
    }

    public class ReceiptData
    {
        public string Date { get; set; }
        public string Time { get; set; }
        public string Plate { get; set; }
        public string Liters { get; set; }
        public string Total { get; set; }
    }
}
