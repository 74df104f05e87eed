/*
 * xUnit tests that start the main form through the Ui helper and check its state at start-up.
 * Editing stays disabled until an image is open, and the first command-line argument is opened. A
 * non-image file is refused, leaving the open image in place and the file itself unwritten.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BitMapEditor.Tests
{
    public class MainFormTests
    {
        private static bool EditingEnabled( CMainForm form )
        {
            // Editing counts as enabled only when the save, line, fill and text menus and the
            // toolbar are all enabled.
            return Ui.Field<ToolStripMenuItem>( form, "ファイルに保存ToolStripMenuItem" ).Enabled
                && Ui.Field<ToolStripMenuItem>( form, "ラインLToolStripMenuItem" ).Enabled
                && Ui.Field<ToolStripMenuItem>( form, "塗りつぶしPToolStripMenuItem" ).Enabled
                && Ui.Field<ToolStripMenuItem>( form, "文字TToolStripMenuItem" ).Enabled
                && Ui.Field<ToolBar>( form, "TB_ToolBar" ).Enabled;
        }

        [Fact]
        public void StartsWithEditingDisabled_AndOpensTheFirstArgumentFile()
        {
            // Starting with no argument leaves no image data.
            using (CMainForm empty = Ui.Start( null ))
            {
                Assert.False( EditingEnabled( empty ) );
                Assert.Null( empty.DIBData );
            }
            using (CMainForm form = Ui.Start( Ui.MakeImage( ".bmp", ImageFormat.Bmp ) ))
            {
                Assert.True( EditingEnabled( form ) );
                Assert.Equal( 40, form.DIBData.DIBWidth );
                // The test image is 40 pixels wide, with black at (10, 20) and white at (20, 20).
                // GetColor returns opaque colours, so the ARGB values compare directly.
                Assert.Equal( Color.Black.ToArgb(), form.DIBData.GetColor( new PointF( 10, 20 ) ).ToArgb() );
                Assert.Equal( Color.White.ToArgb(), form.DIBData.GetColor( new PointF( 20, 20 ) ).ToArgb() );
            }
        }

        [Fact]
        public void AFileThatIsNoImage_CannotBeOpened()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText( path, "not an image" );
            CMainForm form = null;
            // Opening a text file at start-up must show exactly one error message.
            var boxes = Ui.MessageBoxes( () => form = Ui.Start( path ) );
            Assert.Equal( new[] { "ファイルを開けません。\n" }, boxes );
            Assert.False( EditingEnabled( form ) );
            form.Dispose();
            string image = Ui.MakeImage( ".bmp", ImageFormat.Bmp );
            using (CMainForm open = Ui.Start( image ))
            {
                // Opening the bad file into a form that already has an image shows the same
                // message and keeps the 40-wide image.
                Assert.Equal( boxes, Ui.MessageBoxes( () => Ui.Invoke( open, "OpenFile", path ) ) );
                Assert.Equal( 40, open.DIBData.DIBWidth );
                Ui.Menu( open, "ファイルに保存ToolStripMenuItem" );
            }
            // Saving afterwards must not have written over the path that failed to open.
            Assert.Equal( "not an image", File.ReadAllText( path ) );
        }
    }
}
