/*
 * Holds the form's shared state: whether an image is open and not yet saved, its file name, bitmap
 * and EXIF data, the current and previous mouse modes, and the two modeless tool dialogs. The
 * dialogs stay null until their menu item first creates them.
 */
using System.Drawing;
using System.Windows.Forms;
using DllPicture;
using DllExifData;
using DllShare;

namespace BitMapEditor
{
    public partial class CMainForm : Form
    {
        #region 内部データ

        /// <summary>ファイルを開いているかを状態を保持する</summary>
        private bool FileOpen = false;

        /// <summary>開いているファイル名を保持する</summary>
        private string OpenFileName;

        /// <summary>読み込んだファイルの付属情報</summary>
        internal CFileData FileData = null;

        /// <summary>共通データ</summary>
        internal CShareData ShareData;

        /// <summary>起動時オープン引き継ぎEXEで指定されているファイル</summary>
        internal string InitOpenFile;

        #endregion

        #region 動作

        /// <summary>
        /// Starts in select mode, so the picture can be dragged before any tool is chosen;
        /// MouseModeSet copies the current value into m_eOldMouseMode before each change.
        /// </summary>
        internal TagMouseModes m_eMouseMode = TagMouseModes.MM_TOOLBAR_SELECT;
        internal TagMouseModes m_eOldMouseMode = TagMouseModes.MM_TOOLBAR_SELECT;

        /// <summary>ダイアログ初期化済みフラグ</summary>
        private bool Init = false;

        /// <summary>起動時の画面サイズ</summary>
        private Size OldClientSize;
        #endregion

        #region データ
        /// <summary>BitMap管理クラス</summary>
        internal CDIBAction DIBData;

        /// <summary>現在のマウス処理モード取得</summary>
        internal TagMouseModes GetMouseMode()
        {
            return this.m_eMouseMode;
        }
        #endregion

        #region ダイアログ
        /// <summary>ラインダイアログ</summary>
        internal CLine LineDlg;

        /// <summary>塗りつぶしダイアログ</summary>
        internal C塗りつぶし PaintDlg;
        #endregion
    }
}
