/*
 * Tests saving through the main form's file-save menu item. Each test makes a 40x40 image with
 * Ui.MakeImage, opens it with Ui.Start, draws a line with PaintLine and then saves it. The JPEG
 * test inserts the Exif segment before opening the file. It then checks that the same bytes sit at
 * the same place after saving and closing, and that neither step showed a message box. The bitmap
 * test checks the painted pixels exactly. The third test deletes the open file's folder so that
 * the save has to fail.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DllPicture;
using Xunit;

namespace BitMapEditor.Tests
{
    /// <summary>Saving over the opened file, keeping a JPEG's Exif segment.</summary>
    public class SaveTests
    {
        /// <summary>An APP1 Exif segment: big-endian TIFF header and one IFD with a Make tag "Cam".</summary>
        private static readonly byte[] Exif =
        {
            0xFF, 0xE1, 0x00, 0x22, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
            (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8,
            0, 1, 0x01, 0x0F, 0, 2, 0, 0, 0, 4, (byte)'C', (byte)'a', (byte)'m', 0,
            0, 0, 0, 0,
        };

        /// <summary>
        /// Picks the line tool through the menu and the line dialog's button, then sends two
        /// left-button presses in picture coordinates, (2,3) and (30,3); the tests expect a
        /// horizontal black line along y = 3 that crosses x = 16.
        /// </summary>
        private static void PaintLine( CMainForm form )
        {
            Ui.Menu( form, "ラインLToolStripMenuItem" );
            Ui.Click( form.LineDlg, "B_ライン" );
            ((IPicture)form).Picture_MouseDown( new MouseEventArgs( MouseButtons.Left, 1, 0, 0, 0 ), new PointF( 2, 3 ) );
            ((IPicture)form).Picture_MouseDown( new MouseEventArgs( MouseButtons.Left, 1, 0, 0, 0 ), new PointF( 30, 3 ) );
        }

        [Fact]
        public void SavingAnEditedJpegKeepsItsExifSegment_AndClosingNoLongerAsks()
        {
            string path = Ui.MakeImage( ".jpg", ImageFormat.Jpeg );
            byte[] jpeg = File.ReadAllBytes( path );
            // Take(2) keeps the JPEG start-of-image marker first and puts the segment right after
            // it, which is the offset where the assert after saving looks for it again.
            File.WriteAllBytes( path, jpeg.Take( 2 ).Concat( Exif ).Concat( jpeg.Skip( 2 ) ).ToArray() );
            CMainForm form = Ui.Start( path );
            PaintLine( form );
            // An empty list means the save showed no message box; the close on the next line
            // showing none means the form no longer treats the image as changed.
            Assert.Empty( Ui.MessageBoxes( () => Ui.Menu( form, "ファイルに保存ToolStripMenuItem" ) ) );
            Assert.Empty( Ui.MessageBoxes( form.Close ) );
            byte[] saved = File.ReadAllBytes( path );
            Assert.Equal( Exif, saved.Skip( 2 ).Take( Exif.Length ) );
            using (Bitmap image = new Bitmap( path ))
            {
                // JPEG is lossy, so brightness bounds are used instead of exact colours; (16,6) is
                // in the white area, above the border that starts at y = 10.
                Assert.True( image.GetPixel( 16, 3 ).GetBrightness() < 0.3 );
                Assert.True( image.GetPixel( 16, 6 ).GetBrightness() > 0.7 );
            }
        }

        [Fact]
        public void SavingABitmapWritesTheEditedPixels()
        {
            string path = Ui.MakeImage( ".bmp", ImageFormat.Bmp );
            using (CMainForm form = Ui.Start( path ))
            {
                PaintLine( form );
                Ui.Menu( form, "ファイルに保存ToolStripMenuItem" );
            }
            using (Bitmap image = new Bitmap( path ))
            {
                // BMP is lossless, so exact ARGB values hold: y = 3 is on the line, and y = 4,
                // just below it, must still be white.
                Assert.Equal( Color.Black.ToArgb(), image.GetPixel( 16, 3 ).ToArgb() );
                Assert.Equal( Color.White.ToArgb(), image.GetPixel( 16, 4 ).ToArgb() );
            }
        }

        [Fact]
        public void ASaveThatCannotWriteSaysSo_AndClosingStillAsks()
        {
            // A fresh folder under the temp directory, so deleting it after Ui.Start leaves the
            // form with a path whose directory no longer exists.
            string folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
            string path = Path.Combine( folder, "image.bmp" );
            File.Copy( Ui.MakeImage( ".bmp", ImageFormat.Bmp ), path );
            CMainForm form = Ui.Start( path );
            Directory.Delete( folder, true );
            var boxes = Ui.MessageBoxes( () => Ui.Menu( form, "ファイルに保存ToolStripMenuItem" ) );
            // Exactly one box must appear, and only the start of its text is checked.
            Assert.StartsWith( "ファイルを保存できません。", Assert.Single( boxes ) );
            // Answering No turns down the save offer; getting the offer at all shows that the
            // failed save left the image marked as unsaved.
            Assert.Equal( new[] { "画像を保存しますか?" }, Ui.MessageBoxes( form.Close, DialogResult.No ) );
        }
    }
}
