/*
 * Connects the line dialog to the picture. Colour picks from the bitmap are forwarded to LineDlg,
 * and each mouse move during line or polygon input asks LineDlg for a preview object. That object
 * replaces whatever overlay the picture was showing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BitMapEditor
{
    public partial class CMainForm : Form
    {
        #region 色取得
        /// <summary>線色取得</summary>
        private void LineColorSet(PointF BitMapPoint)
        {
            LineColorSet( DIBData.GetColor( BitMapPoint ) );
        }

        /// <summary>線色取得</summary>
        internal void LineColorSet(Color LineColor)
        {
            // ラインダイアログに色を設定
            if (LineDlg != null)
            {
                // A null LineDlg means the dialog was never opened, so the picked colour is
                // ignored.
                LineDlg.LineColorSet( LineColor );
            }
        }
        #endregion

        #region ライン

        /// <summary>開始座標入力</summary>
        private void LineStart(PointF BitMapPoint)
        {
            // 座標をもとめ、保存する
            LineDlg.LineStart( BitMapPoint );
        }

        /// <summary>ライン描画</summary>
        private void LineDraw( PointF BitMapPoint )
        {
            // 座標をもとめ、ラインを描画する
            DllPicture.CPictureObject LineDraw = LineDlg.LineDraw( BitMapPoint );

            // 表示を更新する
            PB_Picture.ClearPictureObjects();
            // Clearing first keeps a single preview on screen; without it, each mouse move would
            // add another line to the overlay.
            PB_Picture.AddPictureObject( LineDraw );
            // Repaints immediately so the preview tracks the pointer rather than waiting for the
            // next paint.
            PB_Picture.Refresh();
        }

        /// <summary>多角形塗りつぶし入力</summary>
        private void PolygonPaint( PointF BitMapPoint )
        {
            if (LineDlg.PolygonPaint( BitMapPoint ))
            {
                // ChangeStream reloads the display only when PolygonPaint returns true; other
                // presses leave the view unchanged.
                PB_Picture.ChangeStream();
            }
        }
        #endregion
    }
}
