/*
 * Drives the picture control and main form as a user would: zoom and pan, lines and polygons, two
 * kinds of fill, colour picking, undo and typed text. Each test starts a fresh form holding the
 * 40x40 test image and checks single pixels of the image data.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DllPicture;
using Xunit;

namespace BitMapEditor.Tests
{
    /// <summary>View, line, polygon, fills, colour picking, undo and text, through the main form.</summary>
    public class PictureTests : System.IDisposable
    {
        /// <summary>
        /// A new form is built for each test and disposed by Dispose.
        /// </summary>
        private readonly CMainForm Form = Ui.Start( Ui.MakeImage( ".bmp", ImageFormat.Bmp ) );

        public void Dispose()
        {
            Form.Dispose();
        }

        /// <summary>
        /// Calls the owner's mouse-down hook directly with bitmap coordinates, skipping the
        /// control-to-bitmap conversion, so the points are exact pixels.
        /// </summary>
        private void Press( float x, float y, MouseButtons button = MouseButtons.Left )
        {
            ((IPicture)Form).Picture_MouseDown( new MouseEventArgs( button, 1, 0, 0, 0 ), new PointF( x, y ) );
        }

        /// <summary>
        /// Reads the image data as ARGB. Points outside the image read the nearest edge pixel.
        /// </summary>
        private int Pixel( int x, int y )
        {
            return Form.DIBData.GetColor( new PointF( x, y ) ).ToArgb();
        }

        [Fact]
        public void ZoomKeepsTheClickedPointInPlace_AndHomeFitsTheWholeImage()
        {
            CPicture picture = Form.PB_Picture;
            // The scale right after start is the fit-to-view value that MapHome must restore.
            float fitted = picture.ViewScale;
            Ui.Toolbar( Form, "TBB_MapZoomIn" );
            ((IPicture)Form).Picture_MouseClick( new PointF( 12, 8 ), new Point( 100, 50 ), MouseButtons.Left );
            // Zoom-in with a left click doubles the scale and keeps bitmap point (12, 8) under
            // control point (100, 50), as PictureZoom computes.
            Assert.Equal( fitted * 2, picture.ViewScale );
            Assert.Equal( new PointF( 12, 8 ), picture.ToBitMapPoint( new Point( 100, 50 ) ) );
            ((IPicture)Form).Picture_MouseClick( new PointF( 12, 8 ), new Point( 100, 50 ), MouseButtons.Right );
            ((IPicture)Form).Picture_MouseClick( new PointF( 12, 8 ), new Point( 100, 50 ), MouseButtons.Right );
            // Two right clicks halve the scale twice: from 2 to 1 to 1/2 of the fitted value.
            Assert.Equal( fitted / 2, picture.ViewScale );
            // Zooming changes only the view, so the image stays 40x40.
            Assert.Equal( new Size( 40, 40 ), picture.GetViewImage().Size );
            Ui.Toolbar( Form, "TBB_MapHome" );
            Assert.Equal( fitted, picture.ViewScale );
            // Home also returns the mouse mode to selection.
            Assert.Equal( TagMouseModes.MM_TOOLBAR_SELECT, Form.GetMouseMode() );
        }

        [Fact]
        public void DragMovesTheImageInSelectMode_TheWheelScrollsIt_AndThePictureGrowsWithTheWindow()
        {
            CPicture picture = Form.PB_Picture;
            PointF start = picture.Offset;
            // A left drag in select mode from (50, 50) to (70, 40) must pan by (+20, -10).
            Ui.Invoke( picture, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, 50, 50, 0 ) );
            Ui.Invoke( picture, "OnMouseMove", new MouseEventArgs( MouseButtons.Left, 0, 70, 40, 0 ) );
            Assert.Equal( new PointF( start.X + 20, start.Y - 10 ), picture.Offset );
            // The wheel event is sent to the form, and a negative delta must move the image
            // further up.
            Ui.Invoke( Form, "OnMouseWheel", new MouseEventArgs( MouseButtons.None, 0, 100, 100, -120 ) );
            Assert.True( picture.Offset.Y < start.Y - 10 );
            Size size = picture.Size;
            // The picture must grow by exactly the change in client size.
            Form.ClientSize += new Size( 100, 50 );
            Assert.Equal( size + new Size( 100, 50 ), picture.Size );
        }

        [Fact]
        public void LineIsDrawnBetweenTwoClicksInTheSwatchColour_AndRightClickCancels()
        {
            Ui.Menu( Form, "ラインLToolStripMenuItem" );
            // The colour set on the swatch before line mode starts is the colour the line uses.
            Form.LineColorSet( Color.Red );
            Ui.Click( Form.LineDlg, "B_ライン" );
            Press( 2, 2 );
            ((IPicture)Form).Picture_MouseMove( new MouseEventArgs( MouseButtons.None, 0, 0, 0, 0 ), new PointF( 5, 2 ) );
            // The move between the presses only previews. The second press commits a red line that
            // includes both ends, x = 2..8, while x = 9 stays white.
            Press( 8, 2 );
            for (int x = 2; x <= 8; x++)
            {
                Assert.Equal( Color.Red.ToArgb(), Pixel( x, 2 ) );
            }
            Assert.Equal( Color.White.ToArgb(), Pixel( 9, 2 ) );
            Press( 2, 5 );
            // A right click after the first press cancels it, so the press at (8, 5) starts a new
            // line and draws nothing.
            Press( 0, 0, MouseButtons.Right );
            Press( 8, 5 );
            Assert.Equal( Color.White.ToArgb(), Pixel( 8, 5 ) );
            // Switching from polygon start to line mode must drop the pending vertex, so no line
            // joins (2, 12) and (8, 12).
            Ui.Click( Form.LineDlg, "B_多角形開始" );
            Press( 2, 12 );
            Ui.Click( Form.LineDlg, "B_ライン" );
            Press( 8, 12 );
            Assert.Equal( Color.White.ToArgb(), Pixel( 5, 12 ) );
        }

        [Fact]
        public void PolygonJoinsEachVertex_AndClosesBackToTheFirst()
        {
            Ui.Menu( Form, "ラインLToolStripMenuItem" );
            Ui.Click( Form.LineDlg, "B_多角形開始" );
            // Three vertices and then a right click close the shape in the default black. The
            // closing edge from (8, 8) back to (2, 2) passes (5, 5), while (3, 6) lies off every
            // edge.
            Press( 2, 2 );
            Press( 8, 2 );
            Press( 8, 8 );
            Press( 0, 0, MouseButtons.Right );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 5, 2 ) );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 8, 5 ) );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 5, 5 ) );
            Assert.Equal( Color.White.ToArgb(), Pixel( 3, 6 ) );
        }

        [Fact]
        public void BoundedFillStopsAtTheBorderColour_AndAClickOutsideTheImageIsRefused()
        {
            Ui.Menu( Form, "塗りつぶしPToolStripMenuItem" );
            // With a black border and red fill, the fill from (20, 20) spreads only up to black
            // pixels.
            Form.BorderColorSet( Color.Black );
            Form.EncloseColorSet( Color.Red );
            Ui.Click( Form.PaintDlg, "B_塗りつぶし" );
            Press( 20, 20 );
            Assert.Equal( Color.Red.ToArgb(), Pixel( 11, 11 ) );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 10, 20 ) );
            Assert.Equal( Color.White.ToArgb(), Pixel( 5, 5 ) );
            // x = 50 lies outside the 40-wide image, so the press is refused with one message.
            Assert.Equal( new[] { "画像の範囲外を選択しています。" }, Ui.MessageBoxes( () => Press( 50, 5 ) ) );
        }

        [Fact]
        public void SameColourFillFillsTheConnectedAreaOfTheClickedColour()
        {
            Ui.Menu( Form, "塗りつぶしPToolStripMenuItem" );
            Form.NormalEncloseColorSet( Color.Blue );
            Ui.Click( Form.PaintDlg, "B_普通塗りつぶし" );
            // Filling from white (2, 2) recolours only the white pixels connected to it. (39, 39)
            // turns blue, black (10, 10) stays, and white (20, 20), cut off by black, stays white.
            Press( 2, 2 );
            Assert.Equal( Color.Blue.ToArgb(), Pixel( 39, 39 ) );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 10, 10 ) );
            Assert.Equal( Color.White.ToArgb(), Pixel( 20, 20 ) );
        }

        [Fact]
        public void ColourIsPickedFromTheImage_AndFromAnotherDialogsSwatch()
        {
            Ui.Menu( Form, "ラインLToolStripMenuItem" );
            Ui.Menu( Form, "塗りつぶしPToolStripMenuItem" );
            // Picking mode copies the colour of the next pressed pixel into the swatch: black from
            // (10, 15), then white from (20, 20).
            Ui.Click( Form.LineDlg, "B_ライン選択" );
            Press( 10, 15 );
            Assert.Equal( Color.Black.ToArgb(), Ui.Field<PictureBox>( Form.LineDlg, "PB_ライン色" ).BackColor.ToArgb() );
            Ui.Click( Form.PaintDlg, "B_境界線選択" );
            Press( 20, 20 );
            Assert.Equal( Color.White.ToArgb(), Ui.Field<PictureBox>( Form.PaintDlg, "PB_境界線" ).BackColor.ToArgb() );
            Ui.Click( Form.PaintDlg, "B_塗りつぶし選択" );
            // Clicking the line dialog's swatch while the fill dialog waits for a fill colour
            // copies that swatch's black.
            Ui.Invoke( Ui.Field<PictureBox>( Form.LineDlg, "PB_ライン色" ), "OnClick", System.EventArgs.Empty );
            Assert.Equal( Color.Black.ToArgb(), Ui.Field<PictureBox>( Form.PaintDlg, "PB_塗りつぶし" ).BackColor.ToArgb() );
        }

        [Fact]
        public void UndoTakesBackTheNewestStepFirst()
        {
            Ui.Menu( Form, "ラインLToolStripMenuItem" );
            Ui.Click( Form.LineDlg, "B_ライン" );
            Press( 2, 2 );
            Press( 8, 2 );
            Ui.Menu( Form, "塗りつぶしPToolStripMenuItem" );
            Form.NormalEncloseColorSet( Color.Blue );
            Ui.Click( Form.PaintDlg, "B_普通塗りつぶし" );
            Press( 20, 20 );
            // The first undo removes the newest step, the fill, and leaves the line. The second
            // removes the line.
            Ui.Toolbar( Form, "TBB_Back" );
            Assert.Equal( Color.White.ToArgb(), Pixel( 20, 20 ) );
            Assert.Equal( Color.Black.ToArgb(), Pixel( 5, 2 ) );
            Ui.Toolbar( Form, "TBB_Back" );
            Assert.Equal( Color.White.ToArgb(), Pixel( 5, 2 ) );
        }

        [Fact]
        public void TextTypedAtAClickIsWrittenOntoTheImage()
        {
            CPicture picture = Form.PB_Picture;
            Ui.Menu( Form, "文字TToolStripMenuItem" );
            Assert.True( picture.GetStringPaintMode() );
            // The inverse of ToBitMapPoint: bitmap point (12, 14) in control pixels, rounded to a
            // mouse position.
            Point click = Point.Round( new PointF( picture.Offset.X + 12 * picture.ViewScale, picture.Offset.Y + 14 * picture.ViewScale ) );
            Form.MouseModeSet( TagMouseModes.MM_NORMAL_FIELD_PAINT );
            // Mouse down and then click, in the order a real click arrives. In text mode the left
            // click opens the text box, which is the last control added.
            Ui.Invoke( picture, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, click.X, click.Y, 0 ) );
            Ui.Invoke( picture, "OnMouseClick", new MouseEventArgs( MouseButtons.Left, 1, click.X, click.Y, 0 ) );
            TextBox input = (TextBox)picture.Controls[picture.Controls.Count - 1];
            input.Text = "WW";
            // Enter writes the text into the image and closes the box.
            Ui.Invoke( input, "OnKeyDown", new KeyEventArgs( Keys.Enter ) );
            using (Bitmap image = (Bitmap)picture.GetViewImage())
            {
                // Counts dark pixels in a box starting at the text point. More than five means
                // glyphs were drawn, and (11, 11), just outside, must stay white.
                int dark = 0;
                for (int x = 12; x < 30; x++)
                {
                    for (int y = 14; y < 28; y++)
                    {
                        dark += image.GetPixel( x, y ).GetBrightness() < 0.5 ? 1 : 0;
                    }
                }
                Assert.True( dark > 5 );
                Assert.Equal( Color.White.ToArgb(), image.GetPixel( 11, 11 ).ToArgb() );
            }
        }
    }
}
