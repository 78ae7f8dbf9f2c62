/*
 * Checks both parsers on fixed OCR-like text: ReceiptParser.Parse on newline-separated lines, and
 * Helper.ExtractData on CRLF lines, which returns a dictionary keyed V, F, T, TOPKDV and TOPLAM.
 */
namespace Fishoku.Tests
{
    using Xunit;

    public class ParserTests
    {
        [Fact]
        public void ReceiptParserTakesCommaDecimalsOnlyAndLeavesMissingFieldsEmpty()
        {
            var fuel = ReceiptParser.Parse("TARIH 12-03-2024 SAAT 14:35\nPLAKA 34ABC123\n42,15 LT\nTOPLAM *125,50");
            Assert.Equal("12-03-2024", fuel.Date);
            Assert.Equal("14:35", fuel.Time);
            Assert.Equal("34ABC123", fuel.Plate);
            Assert.Equal("42,15", fuel.Liters);
            Assert.Equal("125,50", fuel.Total);

            // Dot decimals and no date, time or plate: every field comes back as an empty string,
            // not null.
            var bare = ReceiptParser.Parse("42.15 LT\nTOPLAM 125.50");
            Assert.Equal("", bare.Liters);
            Assert.Equal("", bare.Total);
            Assert.Equal("", bare.Date);
            Assert.Equal("", bare.Time);
            Assert.Equal("", bare.Plate);
        }

        [Fact]
        public void ExtractDataTestsVAndFLinesBeforeTheTotals()
        {
            var data = Helper.ExtractData(
                "TARIH: 12-03-2024\r\nTOPKDV *19,08\r\nTOPLAM *125,50\r\n  VKN: 1234567890 TOPLAM 9,99\r\nFIS NO: 0042 TOPKDV 1,00");

            // The VKN and FIS NO lines also carry TOPLAM and TOPKDV, yet the earlier starred
            // totals are kept.
            Assert.Equal("1234567890", data["V"]);
            Assert.Equal("0042", data["F"]);
            Assert.Equal("12-03-2024", data["T"]);
            Assert.Equal("19,08", data["TOPKDV"]);
            Assert.Equal("125,50", data["TOPLAM"]);
            // Empty input gives an empty dictionary, not keys with blank values.
            Assert.Empty(Helper.ExtractData(""));
        }
    }
}
