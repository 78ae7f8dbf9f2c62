/*
 * Exercises frmMain through its controls. Each test draws a JPEG receipt into Receipts beside the
 * program, starts the form from the temp directory and selects the receipt in lbReceipts by file
 * name. It then checks the picture, the console text, the disposal of the earlier image, or the
 * VKN box filled after btnRunOCR.
 */
namespace Fishoku.Tests
{
    using System.Drawing.Imaging;
    using Xunit;

    public class FrmMainTests
    {
        // Draws a receipt photo into Receipts/ beside the program.
        private static void DrawReceipt(string fileName, string text)
        {
            using var bmp = new Bitmap(700, 120);
            using var g = Graphics.FromImage(bmp);
            using var font = new Font("DejaVu Sans", 24);
            g.Clear(Color.White);
            g.DrawString(text, font, Brushes.Black, 30, 30);
            bmp.Save(Path.Combine(Application.StartupPath, "Receipts", fileName), ImageFormat.Jpeg);
        }

        // Draws a receipt, starts frmMain from another working directory, as a shortcut may, and picks the receipt.
        private static frmMain StartAndPick(string fileName, string text)
        {
            DrawReceipt(fileName, text);
            // Moving the working directory away makes the test fail if receipts are looked up
            // relative to it instead of beside the program.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            var form = new frmMain();
            form.Show();
            // Setting SelectedItem to a bare file name selects only if the list holds plain file
            // names.
            Find<ListBox>(form, "lbReceipts").SelectedItem = fileName;
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
            => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void PickingAReceiptShowsItAndItsText()
        {
            DrawReceipt("next.jpg", "FIS NO 0042");
            using var form = StartAndPick("pick.jpg", "TOPLAM *125,50");
            var first = Find<PictureBox>(form, "pictureBox1").Image;

            Assert.NotNull(first);
            Assert.Contains("TOPLAM *125,50", Find<TextBox>(form, "txtConsole").Text);

            // Picking the next receipt releases the one shown before.
            Find<ListBox>(form, "lbReceipts").SelectedItem = "next.jpg";
            // A disposed Bitmap throws ArgumentException from Width, so this proves the earlier
            // image was disposed.
            Assert.Throws<ArgumentException>(() => first.Width);
        }

        [Fact]
        public void ButtonReadsThePreprocessedReceiptAndFillsItsVkn()
        {
            using var form = StartAndPick("vkn.jpg", "VKN: 1234567890");
            var console = Find<TextBox>(form, "txtConsole");
            // Cleared so the check below sees only text written by the click.
            console.Text = "";

            Find<Button>(form, "btnRunOCR").PerformClick();

            Assert.Contains("VKN: 1234567890", console.Text);
            Assert.Equal("1234567890", Find<TextBox>(form, "txtVKN").Text);
        }
    }
}
