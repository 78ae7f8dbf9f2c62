// Stand-in for Emgu CV, the .NET wrapper of OpenCV, which no package registry here serves.
// It holds only what frmMain calls, done in managed code on System.Drawing bitmaps.
namespace Emgu.CV
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using Emgu.CV.CvEnum;

    /// <summary>An 8-bit image: Rows x Cols pixels of Channels interleaved bytes.</summary>
    public class Mat
    {
        internal int Rows, Cols, Channels;
        internal byte[] Data = new byte[0];

        /// <summary>Writes the image in the format its extension names; three channels are taken as BGR.</summary>
        public void Save(string fileName)
        {
            using var bmp = new Bitmap(Cols, Rows, PixelFormat.Format24bppRgb);
            var bits = bmp.LockBits(new Rectangle(0, 0, Cols, Rows), ImageLockMode.WriteOnly, bmp.PixelFormat);
            var row = new byte[bits.Stride];
            for (int y = 0; y < Rows; y++)
            {
                for (int x = 0; x < Cols; x++)
                    for (int c = 0; c < 3; c++)
                        row[x * 3 + c] = Data[(y * Cols + x) * Channels + (Channels == 3 ? c : 0)];
                Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, row.Length);
            }
            bmp.UnlockBits(bits);
            bmp.Save(fileName, fileName.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Png : ImageFormat.Jpeg);
        }
    }

    public static class CvInvoke
    {
        /// <summary>Reads a three-channel image; ColorRgb keeps the channels in R, G, B order.</summary>
        public static Mat Imread(string fileName, ImreadModes mode)
        {
            using var bmp = new Bitmap(fileName);
            var mat = new Mat { Rows = bmp.Height, Cols = bmp.Width, Channels = 3 };
            mat.Data = new byte[mat.Rows * mat.Cols * 3];
            var bits = bmp.LockBits(new Rectangle(0, 0, mat.Cols, mat.Rows), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var row = new byte[bits.Stride];
            for (int y = 0; y < mat.Rows; y++)
            {
                Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                // The bitmap's bytes run B, G, R.
                for (int x = 0; x < mat.Cols; x++)
                    for (int c = 0; c < 3; c++)
                        mat.Data[(y * mat.Cols + x) * 3 + c] = row[x * 3 + 2 - c];
            }
            bmp.UnlockBits(bits);
            return mat;
        }

        /// <summary>Bgr2Gray: Y = 0.114 B + 0.587 G + 0.299 R, channel 0 taken as B.</summary>
        public static void CvtColor(Mat src, Mat dst, ColorConversion code)
        {
            var gray = new byte[src.Rows * src.Cols];
            for (int i = 0; i < gray.Length; i++)
                gray[i] = (byte)Math.Round(0.114 * src.Data[i * 3] + 0.587 * src.Data[i * 3 + 1] + 0.299 * src.Data[i * 3 + 2]);
            Set(dst, src.Rows, src.Cols, 1, gray);
        }

        /// <summary>Blurs each channel with a ksize Gaussian; a sigma of 0 is derived from the kernel size.</summary>
        public static void GaussianBlur(Mat src, Mat dst, Size ksize, double sigmaX)
            => Set(dst, src.Rows, src.Cols, src.Channels, Blur(src, ksize.Width, ksize.Height, sigmaX));

        /// <summary>GaussianC, Binary: a pixel becomes maxValue where it is above the Gaussian-weighted
        /// mean of its blockSize x blockSize neighbourhood less param1, else 0.</summary>
        public static void AdaptiveThreshold(Mat src, Mat dst, double maxValue, AdaptiveThresholdType adaptiveType,
            ThresholdType thresholdType, int blockSize, double param1)
        {
            var mean = Blur(src, blockSize, blockSize, 0);
            var result = new byte[mean.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = src.Data[i] > mean[i] - param1 ? (byte)maxValue : (byte)0;
            Set(dst, src.Rows, src.Cols, src.Channels, result);
        }

        private static void Set(Mat dst, int rows, int cols, int channels, byte[] data)
        {
            dst.Rows = rows;
            dst.Cols = cols;
            dst.Channels = channels;
            dst.Data = data;
        }

        // Separable Gaussian, rows then columns, with the border mirrored without repeating the edge pixel.
        private static byte[] Blur(Mat src, int kx, int ky, double sigma)
        {
            var tmp = Pass(Array.ConvertAll(src.Data, b => (double)b), src.Rows, src.Cols, src.Channels, Kernel(kx, sigma), true);
            var result = Pass(tmp, src.Rows, src.Cols, src.Channels, Kernel(ky, sigma), false);
            var bytes = new byte[result.Length];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)Math.Min(255, Math.Max(0, Math.Round(result[i])));
            return bytes;
        }

        private static double[] Kernel(int size, double sigma)
        {
            if (sigma <= 0)
                sigma = 0.3 * ((size - 1) * 0.5 - 1) + 0.8;
            var k = new double[size];
            double sum = 0;
            for (int i = 0; i < size; i++)
                sum += k[i] = Math.Exp(-Math.Pow(i - (size - 1) / 2.0, 2) / (2 * sigma * sigma));
            for (int i = 0; i < size; i++)
                k[i] /= sum;
            return k;
        }

        private static double[] Pass(double[] data, int rows, int cols, int channels, double[] k, bool alongRow)
        {
            var result = new double[rows * cols * channels];
            int n = alongRow ? cols : rows, half = k.Length / 2;
            for (int y = 0; y < rows; y++)
                for (int x = 0; x < cols; x++)
                    for (int c = 0; c < channels; c++)
                    {
                        double sum = 0;
                        for (int i = 0; i < k.Length; i++)
                        {
                            int p = (alongRow ? x : y) + i - half;
                            p = n == 1 ? 0 : p < 0 ? -p : p >= n ? 2 * n - 2 - p : p;
                            sum += k[i] * data[((alongRow ? y : p) * cols + (alongRow ? p : x)) * channels + c];
                        }
                        result[(y * cols + x) * channels + c] = sum;
                    }
            return result;
        }
    }
}

namespace Emgu.CV.CvEnum
{
    public enum ImreadModes { ColorRgb }
    public enum ColorConversion { Bgr2Gray }
    public enum AdaptiveThresholdType { GaussianC }
    public enum ThresholdType { Binary }
}

namespace Emgu.CV.Structure { }
