/*
 * Implements the picture control's callbacks, turning clicks and moves on the image into actions
 * chosen by m_eMouseMode. In zoom mode, left and right clicks zoom by opposite factors. A left
 * press picks colours, starts lines, adds polygon points or fills, and a right press ends a
 * polygon or cancels a line. Mouse moves and scale changes redraw the line in progress through
 * ObjectView, which returns true only in line and polygon modes.
 */
using System.Windows.Forms;
using System.Drawing;
using DllPicture;

namespace BitMapEditor
{
    public partial class CMainForm : IPicture
    {
        #region IPicture メンバ
        // 子画面にてクリックされた
        void IPicture.Picture_MouseClick( PointF BitMapPoint, Point Src, MouseButtons button )
        {
            if (button == MouseButtons.Left)
            {
                switch (m_eMouseMode)
                {
                    case TagMouseModes.MM_TOOLBAR_ZOOMIN:       // 拡大/縮小
                        // The left click passes factor 2.0 with both the bitmap and screen points;
                        // the right click below passes 0.5 with the same points.
                        PB_Picture.PictureZoom( BitMapPoint, Src, 2.0f );
                        break;
                }
            }
            else if (button == MouseButtons.Right)
            {
                switch (m_eMouseMode)
                {
                    case TagMouseModes.MM_TOOLBAR_ZOOMIN:       // 拡大/縮小
                        PB_Picture.PictureZoom( BitMapPoint, Src, 0.5f );
                        break;
                }
            }
         }

        // 子画面にてマウスボタンが押された
        void IPicture.Picture_MouseDown( MouseEventArgs e, PointF BitMapPoint )
        {
            // Press, not click, drives the drawing tools, so colour picks and fills act as soon as
            // the button goes down.
            if (e.Button == MouseButtons.Left)
            {
                switch (m_eMouseMode)
                {
                    // Colour-pick modes read the pixel at the bitmap point and hand it to the
                    // dialog that owns that colour.
                    case TagMouseModes.MM_LINE_COLOR:           // 線色取得
                        LineColorSet( BitMapPoint );
                        break;

                    case TagMouseModes.MM_LINE_PAINT:           // ライン開始
                        LineStart( BitMapPoint );
                        break;

                    // Each left press adds a polygon point; the view reloads only when
                    // LineDlg.PolygonPaint returns true.
                    case TagMouseModes.MM_POLYGON_PAINT:        // 多角形入力
                        PolygonPaint( BitMapPoint );
                        break;

                    case TagMouseModes.MM_BORDER_COLOR:         // 枠線色取得
                        BorderColorSet( BitMapPoint );
                        break;

                    case TagMouseModes.MM_FIELD_COLOR:          // 塗りつぶし色取得
                        EncloseColorSet( BitMapPoint );
                        break;

                    case TagMouseModes.MM_FIELD_PAINT:          // 塗りつぶし
                        PaintEnclose( BitMapPoint );
                        break;

                    case TagMouseModes.MM_NORMAL_FIELD_COLOR:   // 同色置換え塗りつぶし色取得
                        NormalEncloseColorSet( BitMapPoint );
                        break;

                    case TagMouseModes.MM_NORMAL_FIELD_PAINT:   // 同色置換え塗りつぶし
                        NormalPaintEnclose( BitMapPoint );
                        break;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                switch (m_eMouseMode)
                {
                    case TagMouseModes.MM_POLYGON_PAINT:        // 多角形入力終了
                        // A right press in polygon mode closes the polygon and in line mode drops
                        // the started line; both cases call LineDlg without a null check, so they
                        // rely on the line dialog existing.
                        LineDlg.PolygonEnd();
                        break;

                    case TagMouseModes.MM_LINE_PAINT:           // ライン取り消し
                        LineDlg.CancelLine();
                        break;
                }
            }
        }

        // 子画面にてマウスが移動した
        bool IPicture.Picture_MouseMove( MouseEventArgs e, PointF BitMapPoint )
        {
            // The result of ObjectView is passed back to the control unchanged.
            return ObjectView( BitMapPoint );
        }

        // 子画面にてマウスボタンが離された
        void IPicture.Picture_MouseUp( MouseEventArgs e, PointF BitMapPoint, MouseButtons button )
        {
        }

        // 子画面の表示倍率が変わった
        void IPicture.Picture_ScaleChange( PointF BitMapPoint )
        {
            // Redraws the preview after a zoom so the line in progress follows the new scale.
            ObjectView( BitMapPoint );
        }

        // 子画面の画像が変わった
        void IPicture.Picture_PictureChange()
        {
        }

        // 子画面にてマウスホイールが回された
        bool IPicture.Picture_MouseWheel( MouseEventArgs e, PointF bitMapPoint )
        {
            // Reports false in every mode; the wheel itself is wired to the picture in the
            // constructor.
            return false;
        }
        #endregion

        /// <summary>描画中の図形を表示する</summary>
        private bool ObjectView( PointF BitMapPoint )
        {
            // Only line and polygon modes have a preview, and they return true even before input
            // has started; every other mode returns false.
            switch (m_eMouseMode)
            {
                case TagMouseModes.MM_LINE_PAINT:
                case TagMouseModes.MM_POLYGON_PAINT:
                    // 入力が開始されていればラインを描画
                    if (LineDlg.ChkStart())
                    {
                        // The preview is drawn only after LineDlg reports that a start point
                        // exists.
                        LineDraw( BitMapPoint );
                    }
                    return true;
            }
            return false;
        }
    }
}
