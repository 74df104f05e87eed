/*
 * Routes fill-tool clicks on the picture to the fill dialog. Each PointF overload reads the bitmap
 * colour at the clicked point and passes it to its Color overload, which forwards it only while
 * the dialog exists. The two fill starters let the dialog change the bitmap and then refresh the
 * view, one by resetting the picture's stream and the other through ChangeStream.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BitMapEditor
{
    public partial class CMainForm : Form
    {
        #region 色取得
        /// <summary>枠線色取得</summary>
        private void BorderColorSet(PointF BitMapPoint)
        {
            // Reads the pixel under the click from the loaded bitmap, so DIBData must be set
            // before this mode is used.
            BorderColorSet( DIBData.GetColor( BitMapPoint ) );
        }

        /// <summary>枠線色取得</summary>
        internal void BorderColorSet(Color BorderColor)
        {
            // 塗りつぶしダイアログに色を設定
            if (PaintDlg != null) 
            {
                // When PaintDlg is null the picked colour is dropped without error, so colour
                // picks before the fill dialog opens have no effect.
                PaintDlg.BorderColorSet( BorderColor );
            }
        }
        /// <summary>塗りつぶし色取得</summary>
        private void EncloseColorSet(PointF BitMapPoint)
        {
            EncloseColorSet( DIBData.GetColor( BitMapPoint ) );
        }

        /// <summary>塗りつぶし色取得</summary>
        internal void EncloseColorSet(Color EncloseColor)
        {
            // 塗りつぶしダイアログに色を設定
            if (PaintDlg != null) 
            {
                PaintDlg.EncloseColorSet( EncloseColor );
            }
        }
        /// <summary>同色置換え塗りつぶし色取得</summary>
        private void NormalEncloseColorSet(PointF BitMapPoint)
        {
            // Same pattern as the other pickers, but the colour goes to the same-colour
            // replacement fill rather than the border-bounded fill.
            NormalEncloseColorSet( DIBData.GetColor( BitMapPoint ) );
        }

        /// <summary>同色置換え塗りつぶし色取得</summary>
        internal void NormalEncloseColorSet(Color EncloseColor)
        {
            // 塗りつぶしダイアログに色を設定
            if (PaintDlg != null) 
            {
                PaintDlg.NormalEncloseColorSet( EncloseColor );
            }
        }
        #endregion

        #region 塗りつぶし
        /// <summary>塗りつぶし開始</summary>
        private void PaintEnclose(PointF BitMapPoint)
        {
            // 塗りつぶし
            PaintDlg.PaintEnclose( BitMapPoint );

            // 表示イメージ更新
            PB_Picture.SetStreem( this, DIBData );
        }
        #endregion

        #region 同色置換え塗りつぶし
        /// <summary>同色置換え塗りつぶし開始</summary>
        private void NormalPaintEnclose(PointF BitMapPoint)
        {
            // 塗りつぶし
            PaintDlg.NormalPaintEnclose( BitMapPoint );

            // 表示イメージ更新
            PB_Picture.ChangeStream();
        }
        #endregion
    }
}
