/*
 * A picture box that shows a CDIBData image scaled by ViewScale and shifted by Offset, with scroll
 * bars, overlay lines and an inline text box for typing onto the image. ChangeStream turns the
 * image data into a cached ViewBitmap, and ChangeView resyncs the scroll bars with the current
 * scale and offset before repainting. Mouse events are converted to bitmap coordinates and passed
 * to the IPicture owner, which can claim moves and wheel turns. Unclaimed ones drag or scroll the
 * view. Text is drawn into the image data itself, while overlay lines are only painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DllPicture
{
    /// <summary>画像データを倍率と位置を付けて表示し、マウス操作を所有者に渡すコントロール</summary>
    public class CPicture : PictureBox
    {
        /// <summary>
        /// Set by each of the three image-setting methods. The mouse handlers skip it while it is
        /// null.
        /// </summary>
        private IPicture Owner;
        private CDIBData Data;
        /// <summary>画像データから作った表示用ビットマップ</summary>
        private Bitmap ViewBitmap;
        /// <summary>表示倍率</summary>
        internal float ViewScale = 1.0f;
        /// <summary>ビットマップ原点のコントロール上の位置</summary>
        internal PointF Offset;
        /// <summary>
        /// Overlay lines painted over the view but never written into the image data.
        /// </summary>
        private readonly List<CPictureObject> PictureObjects = new List<CPictureObject>();
        private bool MoveMode;
        /// <summary>
        /// The last mouse location of the current drag. It is updated after each move, so each step
        /// shifts by the distance since the previous event.
        /// </summary>
        private Point DragPoint;
        private bool StringPaintMode;
        /// <summary>入力中の文字 (無い時は null)</summary>
        private TextBox TB_String;
        /// <summary>
        /// The bitmap position of the click that opened the text box. It is fixed at that moment,
        /// so later zooming or scrolling does not move where the text lands.
        /// </summary>
        private PointF StringPoint;
        private readonly HScrollBar HScroll = new HScrollBar { Dock = DockStyle.Bottom, Enabled = false };
        private readonly VScrollBar VScroll = new VScrollBar { Dock = DockStyle.Right, Enabled = false };

        public CPicture()
        {
            Controls.Add( HScroll );
            Controls.Add( VScroll );
            // A scroll value v shows the image shifted left or up by v control pixels, hence the
            // negated offset.
            HScroll.Scroll += (s, e) => { Offset.X = -e.NewValue; Invalidate(); };
            VScroll.Scroll += (s, e) => { Offset.Y = -e.NewValue; Invalidate(); };
        }

        #region 画像の設定
        /// <summary>新しく開いた画像: 図形と入力中の文字を消し、全体を表示する</summary>
        public void ResetStreem( IPicture _Owner, CDIBData _Data )
        {
            // Clearing before fitting keeps lines and pending text from the previous image off the
            // new one.
            PictureObjects.Clear();
            EndString();
            InitSetStreem( _Owner, _Data );
        }

        /// <summary>画像全体をコントロールに合わせて表示する</summary>
        public void InitSetStreem( IPicture _Owner, CDIBData _Data )
        {
            Owner = _Owner;
            Data = _Data;
            Size View = ViewSize();
            // For example, a 400x300 view and a 40x40 image give min(10, 7.5) = 7.5, so the whole
            // image fits. The next line centres the 300x300 result at (50, 0).
            ViewScale = Math.Min( (float)View.Width / Data.DIBWidth, (float)View.Height / Data.DIBHeight );
            Offset = new PointF( (View.Width - Data.DIBWidth * ViewScale) / 2, (View.Height - Data.DIBHeight * ViewScale) / 2 );
            ChangeStream();
        }

        /// <summary>画像データが変わった: 倍率と位置はそのまま</summary>
        public void SetStreem( IPicture _Owner, CDIBData _Data )
        {
            Owner = _Owner;
            Data = _Data;
            ChangeStream();
        }

        /// <summary>画像データが変わった: 表示を作り直す</summary>
        public void ChangeStream()
        {
            // The previous view bitmap is disposed before it is replaced, so its GDI resources are
            // freed at once.
            ViewBitmap?.Dispose();
            ViewBitmap = Data.GetBitmap();
            ChangeView();
        }

        /// <summary>表示とスクロールバーを今の大きさに合わせる</summary>
        public void ChangeView()
        {
            // ChangeView can run before any image is set, in which case it only repaints.
            if (Data != null)
            {
                Size View = ViewSize();
                SetScrollBar( HScroll, Data.DIBWidth * ViewScale, View.Width, Offset.X );
                SetScrollBar( VScroll, Data.DIBHeight * ViewScale, View.Height, Offset.Y );
            }
            Invalidate();
        }

        private static void SetScrollBar( ScrollBar _Bar, float _Image, int _View, float _Offset )
        {
            // The bar is enabled only when the scaled image overflows the view, but its range is
            // set either way.
            _Bar.Enabled = _Image > _View;
            _Bar.Maximum = (int)_Image;
            _Bar.LargeChange = Math.Max( _View, 1 );
            // A WinForms scroll bar reaches at most Maximum - LargeChange + 1, so the value is
            // clamped into 0 to that limit. For example, image 800, view 500 and offset -100 give
            // the value 100 within 0..301.
            _Bar.Value = Math.Min( Math.Max( (int)-_Offset, 0 ), Math.Max( _Bar.Maximum - _Bar.LargeChange + 1, 0 ) );
        }

        /// <summary>スクロールバーを除いた表示領域</summary>
        private Size ViewSize()
        {
            // The scroll bar sizes are subtracted even while the bars are disabled, and each
            // dimension is kept at least 1 pixel.
            return new Size( Math.Max( ClientSize.Width - VScroll.Width, 1 ), Math.Max( ClientSize.Height - HScroll.Height, 1 ) );
        }

        /// <summary>今の画像 (元の大きさ、書き込んだ文字を含む)</summary>
        public Image GetViewImage()
        {
            // Returns a new bitmap at the original size that the caller owns. Overlay lines are
            // not in it, because they live only in PictureObjects.
            return Data.GetBitmap();
        }
        #endregion

        #region 表示
        /// <summary>コントロール座標をビットマップ座標にする</summary>
        internal PointF ToBitMapPoint( Point _Point )
        {
            // The inverse of ToControlPoint. For example, Offset (10, 20) and scale 2 map control
            // point (30, 40) to bitmap point (10, 10).
            return new PointF( (_Point.X - Offset.X) / ViewScale, (_Point.Y - Offset.Y) / ViewScale );
        }

        private PointF ToControlPoint( PointF _Point )
        {
            return new PointF( Offset.X + _Point.X * ViewScale, Offset.Y + _Point.Y * ViewScale );
        }

        protected override void OnPaint( PaintEventArgs pe )
        {
            base.OnPaint( pe );
            if (ViewBitmap == null)
            {
                return;
            }
            // Nearest-neighbour sampling with a half-pixel offset draws each image pixel as a
            // sharp block in its true place when zoomed.
            pe.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            pe.Graphics.DrawImage( ViewBitmap, Offset.X, Offset.Y, ViewBitmap.Width * ViewScale, ViewBitmap.Height * ViewScale );
            foreach (CPictureObject Object in PictureObjects)
            {
                using (Pen LinePen = new Pen( ColorTranslator.FromWin32( Object.LabelLineColor ) ))
                {
                    // Endpoints are stored in bitmap coordinates and converted on every paint, so
                    // the lines follow zooming and scrolling.
                    pe.Graphics.DrawLine( LinePen, ToControlPoint( Object.Point1 ), ToControlPoint( Object.Point2 ) );
                }
            }
        }

        public void AddPictureObject( CPictureObject _Object )
        {
            PictureObjects.Add( _Object );
        }

        public void ClearPictureObjects()
        {
            PictureObjects.Clear();
        }

        /// <summary>ビットマップ点をコントロール点 src に置いたまま倍率を rate 倍にする</summary>
        public void PictureZoom( PointF _BitMapPoint, Point _Src, float _Rate )
        {
            ViewScale *= _Rate;
            // Solves Src = Offset + BitMapPoint * scale for Offset. For example, point (12, 8)
            // kept at (100, 50) with a new scale of 2 gives Offset (76, 34).
            Offset = new PointF( _Src.X - _BitMapPoint.X * ViewScale, _Src.Y - _BitMapPoint.Y * ViewScale );
            ChangeView();
            Owner.Picture_ScaleChange( _BitMapPoint );
        }
        #endregion

        #region マウス
        public void SetPictureMoveMode( bool _MoveMode )
        {
            MoveMode = _MoveMode;
        }

        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );
            // Recorded for every button, so a following drag measures from here.
            DragPoint = e.Location;
            // 文字入力モードの左クリックは文字の位置にだけ使う
            if (!(StringPaintMode && e.Button == MouseButtons.Left))
            {
                Owner?.Picture_MouseDown( e, ToBitMapPoint( e.Location ) );
            }
        }

        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );
            // The owner sees every move first. The view pans only when the owner returns false,
            // move mode is on and the left button is down. For example, a drag from (50, 50) to
            // (70, 40) shifts Offset by (+20, -10).
            if (Owner != null && !Owner.Picture_MouseMove( e, ToBitMapPoint( e.Location ) ) && MoveMode && e.Button == MouseButtons.Left)
            {
                Offset = new PointF( Offset.X + e.X - DragPoint.X, Offset.Y + e.Y - DragPoint.Y );
                DragPoint = e.Location;
                ChangeView();
            }
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            base.OnMouseUp( e );
            Owner?.Picture_MouseUp( e, ToBitMapPoint( e.Location ), e.Button );
        }

        protected override void OnMouseClick( MouseEventArgs e )
        {
            base.OnMouseClick( e );
            // In text mode a left click opens the text box instead of reaching the owner, matching
            // the filter in OnMouseDown.
            if (StringPaintMode && e.Button == MouseButtons.Left)
            {
                StartString( e.Location );
            }
            else
            {
                Owner?.Picture_MouseClick( ToBitMapPoint( e.Location ), e.Location, e.Button );
            }
        }

        /// <summary>メインフォームのホイール (e はフォームの座標)</summary>
        public void PB_MainPicture_MouseWheel( object sender, MouseEventArgs e )
        {
            if (Owner == null)
            {
                return;
            }
            // The event carries the sender's coordinates, so they are mapped through screen
            // coordinates into this control's before the bitmap conversion.
            Point Location = PointToClient( ((Control)sender).PointToScreen( e.Location ) );
            if (!Owner.Picture_MouseWheel( new MouseEventArgs( e.Button, e.Clicks, Location.X, Location.Y, e.Delta ), ToBitMapPoint( Location ) ))
            {
                // Delta / 2 is integer division, so a delta of -120 moves the image up 60 pixels.
                // ChangeView clamps only the scroll bar value, not Offset.
                Offset = new PointF( Offset.X, Offset.Y + e.Delta / 2 );
                ChangeView();
            }
        }
        #endregion

        #region 文字
        public void SetStringPaintMode( bool _StringPaintMode )
        {
            StringPaintMode = _StringPaintMode;
            // Turning text mode off discards any open text box without writing its text.
            if (!StringPaintMode)
            {
                EndString();
            }
        }

        public bool GetStringPaintMode()
        {
            return StringPaintMode;
        }

        /// <summary>クリックした所に1行の文字入力欄を出す</summary>
        private void StartString( Point _Location )
        {
            // Only one text box exists at a time, and an unfinished one is dropped rather than
            // written.
            EndString();
            StringPoint = ToBitMapPoint( _Location );
            TB_String = new TextBox { Location = _Location, Width = 160 };
            TB_String.KeyDown += TB_String_KeyDown;
            Controls.Add( TB_String );
            TB_String.Focus();
        }

        private void TB_String_KeyDown( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter and Escape from also being processed as input by
                // the text box.
                e.SuppressKeyPress = true;
                WriteString( TB_String.Text );
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndString();
            }
        }

        /// <summary>文字を画像に書き込む</summary>
        internal void WriteString( string _Text )
        {
            // The box is removed first because its text has already been passed in. The image goes
            // through a bitmap so that Graphics can draw on it, and the result is read back into
            // Data.
            EndString();
            using (Bitmap Image = Data.GetBitmap())
            {
                using (Graphics g = Graphics.FromImage( Image ))
                using (Brush TextBrush = new SolidBrush( ForeColor ))
                {
                    // Uses the control's own ForeColor and Font. The text's top-left corner lands
                    // at StringPoint in image pixels, whatever the zoom.
                    g.DrawString( _Text, Font, TextBrush, StringPoint );
                }
                Data.SetDIBData( Image );
            }
            // The view is rebuilt from the updated data before the owner is told that the picture
            // changed.
            ChangeStream();
            Owner.Picture_PictureChange();
        }

        /// <summary>入力中の文字欄を消す</summary>
        private void EndString()
        {
            if (TB_String != null)
            {
                // The box is detached from Controls before disposal, and null marks that no input
                // is pending.
                Controls.Remove( TB_String );
                TB_String.Dispose();
                TB_String = null;
            }
        }
        #endregion
    }
}
