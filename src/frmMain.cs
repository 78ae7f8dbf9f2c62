/*
 * Lists the receipt images found in a Receipts folder beside the program, shows the chosen one and
 * reads its text with a Tesseract engine built when the form loads. Choosing a list item displays
 * the image and runs line-by-line OCR on the file. The button instead binarizes the image with
 * Emgu CV, reads that result, and fills the VKN box from the "V" entry of Helper.ExtractData. All
 * OCR paths share the one engine field.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using System.Drawing.Imaging;
using Tesseract;

namespace Fishoku
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Created in frmMain_Load and shared by every RunOCR overload.
        /// </summary>
        private TesseractEngine _engine;

        private string GetFullPath(string fileName)
        => Path.Combine(Application.StartupPath, "Receipts", fileName);

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The tessdata folder lies beside the program; "tur+eng" loads both language models together.
            _engine = new TesseractEngine(Path.Combine(Application.StartupPath, "tessdata"), "tur+eng", EngineMode.Default);
            string receiptPath = Path.Combine(Application.StartupPath, "Receipts");
            // Only .jpg files are listed, and only their names are stored, so GetFullPath rebuilds
            // each path from the selection.
            string[] receiptFiles = Directory.GetFiles(receiptPath, "*.jpg");
            foreach (var file in receiptFiles)
                lbReceipts.Items.Add(Path.GetFileName(file));
        }

        private void lbReceipts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbReceipts.SelectedItem == null) return;
            var path = GetFullPath($"{lbReceipts.SelectedItem}");
            // The old image is disposed only after the new one is assigned, so the PictureBox
            // never shows a disposed bitmap.
            var previousImage = pictureBox1.Image;
            pictureBox1.Image = Image.FromFile(path);
            previousImage?.Dispose();
            RunOCR();
        }

        private Mat PreprocessImage(string file)
        {
            Mat src = CvInvoke.Imread(file, ImreadModes.ColorRgb);
            Mat gray = new Mat();
            CvInvoke.CvtColor(src, gray, ColorConversion.Bgr2Gray);
            Mat blurred = new Mat();
            // The 5x5 blur smooths noise before thresholding.
            CvInvoke.GaussianBlur(gray, blurred, new Size(5, 5), 0);
            Mat thresh = new Mat();
            // Each pixel becomes 255 if it is brighter than the Gaussian-weighted mean of its
            // 11x11 neighbourhood minus 2, otherwise 0.
            CvInvoke.AdaptiveThreshold(blurred, thresh, 255, AdaptiveThresholdType.GaussianC, ThresholdType.Binary, 11, 2);
            return thresh;
        }

        private void RunOCR(string file)
        {
            if (_engine == null)
            {
                txtConsole.Text = "tesseract engine is null";
                return;
            }

            var bmp = (Bitmap)pictureBox1.Image;
            using Pix pix = PixConverter.ToPix(bmp);

            using Page page = _engine.Process(pix);
            txtConsole.Text = page.GetText();
        }

        private void RunOCR()
        {
            string imagePath = GetFullPath($"{lbReceipts.SelectedItem}");

            // Reads the file from disk again instead of using the displayed bitmap.
            using var pix = Pix.LoadFromFile(imagePath);
            using var page = _engine.Process(pix);

            // Use ResultIterator to traverse elements
            using var iter = page.GetIterator();
            iter.Begin();

            var lines = new System.Text.StringBuilder();

            // Walks the page one text line at a time, skipping blank lines.
            do
            {
                // Extract text from the element

                var text = iter.GetText(PageIteratorLevel.TextLine);
                if (!string.IsNullOrWhiteSpace(text))
                {
                    lines.AppendLine(text);
                }
            }
            while (iter.Next(PageIteratorLevel.TextLine));

            txtConsole.Text = lines.ToString();
        }

        private void RunOCR(Mat mat)
        {
            // The thresholded image is written to a PNG in the working directory, which is
            // overwritten on every run, and then loaded back as a Pix.
            string fileName = "temp_ocr.png";
            mat.Save(fileName);
            using Pix pix = Pix.LoadFromFile(fileName);
            using Page page = _engine.Process(pix);
            txtConsole.Text = page.GetText();
        }

        private void btnRunOCR_Click(object sender, EventArgs e)
        {
            if (lbReceipts.SelectedItem == null) return;
            RunOCR(PreprocessImage(GetFullPath($"{lbReceipts.SelectedItem}")));
            // The box is left empty when the extracted data has no "V" key.
            txtVKN.Text = Helper.ExtractData(txtConsole.Text).TryGetValue("V", out var vkn) ? vkn : "";
        }
    }
}
