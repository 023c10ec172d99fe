/*
 * Writes solid-colour PNGs under the fixture's working folder and loads them through
 * ProductManagement.Create from an IMG_FILE message. It then checks the loaded images, the
 * per-file results, and how FrmDispImage draws and reacts. Load polls the IsProcessing counter up
 * to 100 times at 50 ms, about five seconds, and then lets the assertions read the shared
 * ProductManagement state. Both tests use the one ProductManagement instance, so the second clears
 * it when done.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    [Collection("Program")]
    public class ImageTests
    {
        private readonly string mFolder;

        public ImageTests(ProgramFixture pProgram)
        {
            mFolder = Path.Combine(pProgram.Folder, "images");
            Directory.CreateDirectory(mFolder);
        }

        /// <summary>
        /// Each image is a single colour, so any pixel taken from inside it reads back as that
        /// colour. The file name is the key the tests look up.
        /// </summary>
        private string SaveImage(string pName, Color pColor, int pWidth, int pHeight)
        {
            string tPath = Path.Combine(mFolder, pName);
            using (var tBitmap = new Bitmap(pWidth, pHeight))
            {
                using (Graphics tGraphics = Graphics.FromImage(tBitmap))
                {
                    tGraphics.Clear(pColor);
                }
                tBitmap.Save(tPath, ImageFormat.Png);
            }
            return tPath;
        }

        private static void Load(string pMessage)
        {
            ProductManagement.Instance.Create(pMessage);
            // Interlocked.Read gives an atomic 64-bit read of a counter that another thread
            // changes. The loop stops early as soon as the counter reaches zero.
            for (int i = 0; i < 100 && Interlocked.Read(ref ProductManagement.Instance.IsProcessing) > 0; i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void Create_loads_each_IMG_FILE_and_after_a_failure_Clear_keeps_it_and_the_view_still_paints_and_takes_Ctrl()
        {
            string tRed = SaveImage("red.png", Color.Red, 40, 30);
            string tBlue = SaveImage("blue.png", Color.Blue, 30, 40);

            // IMG_FILE is a comma-separated list of paths. The third path is never written, so its
            // load is expected to fail.
            Load($"J_FILE_NAME=J1 IMG_FILE={tRed},{tBlue},{Path.Combine(mFolder, "missing.png")}");

            ProductManagement tProduct = ProductManagement.Instance;
            // KeyNames keeps every listed name in order, including the failed one. Images holds
            // only the files that loaded. result holds, by position, null for each success and the
            // exception for each failure.
            Assert.Equal(new[] { "red.png", "blue.png", "missing.png" }, tProduct.KeyNames);
            Assert.Equal(new Size(40, 30), tProduct.Images["red.png"].Size);
            Assert.Equal(new Size(30, 40), tProduct.Images["blue.png"].Size);
            Assert.False(tProduct.Images.ContainsKey("missing.png"));
            Assert.Null(tProduct.result[0]);
            Assert.Null(tProduct.result[1]);
            Assert.IsAssignableFrom<IOException>(tProduct.result[2]);

            // As HoldInspection does after a failed load: Clear, Display, then read the failure.
            tProduct.Clear();
            Assert.Empty(tProduct.Images);
            // A manual start position with fixed bounds gives a 100 by 100 window, so drawing and
            // key handling can run with no image loaded.
            using (var tForm = new GALVEVIA.UI.FrmDispImage { StartPosition = System.Windows.Forms.FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 100, 100) })
            {
                tForm.Show();
                tForm.Display();
                using (var tShot = new Bitmap(100, 100))
                {
                    tForm.DrawToBitmap(tShot, new Rectangle(0, 0, 100, 100));
                }
                // Ctrl over a missing image shows no magnifier.
                tForm.KeyDown(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.ControlKey));
                Assert.Equal(System.Windows.Forms.Cursors.Default, tForm.Cursor);
            }
            // The failure must still be readable from result after Clear and Display.
            Assert.IsAssignableFrom<IOException>(tProduct.result.First(_e => _e != null));
        }

        [Fact]
        public void FrmDispImage_shows_the_selected_image_fitted_and_centred()
        {
            // A wide image in a square view: fitted to the width, with bands above and below.
            Load($"IMG_FILE={SaveImage("wide.png", Color.Red, 200, 100)}");

            using (var tForm = new GALVEVIA.UI.FrmDispImage { StartPosition = System.Windows.Forms.FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 300, 300) })
            {
                tForm.Show();
                tForm.Display();
                using (var tShot = new Bitmap(tForm.ClientSize.Width, tForm.ClientSize.Height))
                {
                    tForm.DrawToBitmap(tShot, new Rectangle(Point.Empty, tForm.ClientSize));
                    Assert.Equal(Color.Red.ToArgb(), tShot.GetPixel(150, 150).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), tShot.GetPixel(5, 150).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), tShot.GetPixel(150, 20).ToArgb());
                }
            }
            // Empties the shared product so later tests in the collection don't see this image.
            ProductManagement.Instance.Clear();
        }
    }
}
