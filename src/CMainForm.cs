/*
 * Runs the editor's main window, which holds one image at a time. An image can come from the menu,
 * from a file dropped on the picture, or from the first command-line argument; it is shown in
 * PB_Picture, and the displayed image is saved back under the opened file name. Load disables the
 * editing menus and toolbar, and OpenFile enables them once an image loads, restoring the previous
 * name and data if loading fails. The line and fill dialogs are modeless, created on first use and
 * closed in Dispose. The toolbar sets the mouse modes that the IPicture callbacks act on, and
 * closing asks about saving while FileOpen is set.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using DllPicture;
using DllExifData;
using DllShare;

namespace BitMapEditor
{
    /// <summary>図形編集クラス</summary>
    public partial class CMainForm : Form, DllPicture.IPicture, IDisposable
    {
        #region メインフォーム

        /// <summary>破棄</summary>
        public new void Dispose()
        {
            // ラインダイアログを閉じる
            if (LineDlg != null)
            {
                // Because this method hides rather than overrides Dispose, it runs only when
                // called through a CMainForm reference; Dispose(bool) in the designer file still
                // releases the components.
                LineDlg.Close();
            }

            // 塗りつぶしダイアログを閉じる
            if (PaintDlg != null)
            {
                PaintDlg.Close();
            }

            // Form's own Dispose then calls Dispose(true), which releases the designer's
            // components.
            base.Dispose();
        }

        /// <summary>コンストラクタ</summary>
        public CMainForm()
        {
            // Must run first, because the following lines use PB_Picture, which is created here.
            InitializeComponent();

            // ドラッグ・アンド・ドロップが有効か
            PB_Picture.AllowDrop = true;

            // マウスホイールイベント登録
            this.MouseWheel += new MouseEventHandler( PB_Picture.PB_MainPicture_MouseWheel );

            // 起動時の読み込みファイルがある時
            InitOpenFile = CApp.GetCommandLineFirst();
        }

        /// <summary>初期時処理</summary>
        private void CMainForm_Load( object sender, EventArgs e )
        {
            // 共通データを取得
            ShareData = Cバージョン情報.GetShareData();

            // バージョンアップチェック
            ShareData.OpenCheck();

            // Applies the starting select mode's drag setting directly, since MouseModeSet acts
            // only on a change and the initial mode is never passed through it.
            PB_Picture.SetPictureMoveMode( m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT );
            // The baseline for Resize, which moves and sizes controls by the difference from this
            // size.
            OldClientSize = ClientSize;

            // バージョンアップチェック
            CAutoVersionCheck.Check( ShareData );

            // Init is raised only here, so Resize events raised before Load do nothing until the
            // baseline size exists.
            Init = true;
            // Editing menus and the toolbar stay disabled until an image opens.
            ButtonView( false );

            // 起動時に引数からこアプリケーションの対象となる
            // 拡張子が来た時は開く
            if (!String.IsNullOrEmpty( InitOpenFile ))
            {
                // ファイルを開く
                OpenFile( InitOpenFile );
            }
        }

        /// <summary>ボタン表示/非表示</summary>
        void ButtonView( bool View )
        {
            // 保存フラグ
            ファイルに保存ToolStripMenuItem.Enabled = View;

            // The line, fill and text menus and the whole toolbar follow the same flag; the open,
            // exit and help items and the two buttons stay enabled.
            ラインLToolStripMenuItem.Enabled = View;
            塗りつぶしPToolStripMenuItem.Enabled = View;
            文字TToolStripMenuItem.Enabled = View;
            TB_ToolBar.Enabled = View;
        }

        /// <summary>終了確認</summary>
        private void CMainForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // まだ保存が終わってないとき
            if (FileOpen) 
            {
                // Yes saves under the opened file name. Whether the user answers No or the save
                // fails, the window still closes, because e.Cancel is never set.
                if (MessageBox.Show( "画像を保存しますか?", "保存確認", MessageBoxButtons.YesNo ) == DialogResult.Yes) 
                {
                    // ファイルを保存する
                    FileSave();
                }
            }
        }

        #endregion

        #region メニュー

        /// <summary>アプリケーション終了</summary>
        private void アプリケーションの終了ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // 終了
            Close();
        }

        /// <summary>画面リサイズ時</summary>
        private void CMainForm_Resize( object sender, EventArgs e )
        {
            // Example: growing the client from 644×436 to 744×486 gives a change of 100×50, so the
            // picture grows from 644×380 to 744×430 and both buttons shift 100 to the right,
            // keeping their Y.
            if (Init)
            {
                // 画面サイズ変化量を求める
                Size SizeChange = this.ClientSize - this.OldClientSize;

                // 画像サイズを変更する
                PB_Picture.Size += SizeChange;

                // サポートページ表示ボタン移動
                B_サポート.Location = new Point(B_サポート.Location.X + SizeChange.Width, B_サポート.Location.Y);

                // 取説ボタン移動
                B_取説.Location = new Point(B_取説.Location.X + SizeChange.Width, B_取説.Location.Y);

                // 画像の表示をスクロールバーの情報から更新する
                PB_Picture.ChangeView();

                // 現在の画面サイズを保存
                this.OldClientSize = this.ClientSize;
            }
        }

        #endregion

        #region ファイルOpen

        /// <summary>ドラッグエンター</summary>
        private void PB_Picture_DragEnter( object sender, DragEventArgs e )
        {
            // ドラッグしているデータがファイルの場合
            if (e.Data.GetDataPresent( DataFormats.FileDrop ))
            {
                // ドロップされた全ファイル名取得
                string[] FileNames = (string[]) e.Data.GetData( DataFormats.FileDrop );

                // 全ファイル存在チェック
                foreach (string FileName in FileNames)
                {
                    // ファイルが存在しない時
                    if (!File.Exists( FileName )) 
                    {
                        // A single missing path rejects the whole drop, because this returns
                        // before Effect is set to Copy.
                        return;		// 終了
                    }
                }

                // ドラッグしたファイルを受け付けるかどうかを、ドラッグ&ドロップ処理に知らせる
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>ドラッグドロップ</summary>
        private void PB_Picture_DragDrop( object sender, DragEventArgs e )
        {
            // ドラッグしたファイルを配列に入れる
            string[] FileNames = (string[]) e.Data.GetData( DataFormats.FileDrop );

            // ファイル数分ループ
            foreach (string FileName in FileNames)
            {
                // ファイルを開く
                OpenFile( FileName );
                // Only the first dropped file is opened; the rest are ignored.
                break;				// ファイルは１つだけ受け付ける
            }
        }

        #endregion

        #region ファイルを開く

        /// <summary>ファイルを開く</summary>
        private void ファイルを開くToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // ファイルを開くダイアログの生成
            using (OpenFileDialog openfiledialog = new OpenFileDialog())
            {
                // ファイルの種類
                openfiledialog.Filter = "Image Files(*.BMP;*.JPG;*.JPEG;*.GIF;*.TIF)|*.BMP;*.JPG;*.JPEG;*.GIF;*.TIF|"
                                      + "All files (*.*)|*.*";

                // ダイアログを表示する
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    // ファイルを開く
                    OpenFile( openfiledialog.FileName );
                }
            }
        }

        /// <summary>ファイルを開く</summary>
        private void OpenFile( string _OpenFileName )
        {
            // The open file's name and data are put back when the new one fails to load.
            string OldFileName = OpenFileName;
            CDIBAction OldDIBData = DIBData;
            DllExifData.CFileData OldFileData = FileData;

            // ファイル名取得
            OpenFileName = _OpenFileName;

            // Any failure while loading leaves the earlier flags, name and data as they were and
            // shows a message.
            try
            {
                //---------------
                // 図形データ
                DIBData = new CDIBAction();
                // If reading the image throws, the catch restores the earlier DIBData reference
                // and the new object is discarded.
                DIBData.SetDIBData( CImage.GetImageStream( OpenFileName ) );

                //---------------
                // 付属情報
                if (CFile.CheckJPGFile( OpenFileName ))
                {
                    // EXIF情報取得
                    FileData = new DllExifData.CFileData();
                    // EXIF data is read only for files that CFile.CheckJPGFile accepts; for any
                    // other file FileData becomes null, and FileSave receives that null.
                    FileData.GetFileData( OpenFileName );
                }
                else
                {
                    FileData = null;
                }

                // ファイルを表示
                PB_Picture.ResetStreem( this, DIBData );

                // ファイルOpenフラグON
                FileOpen = true;

                // Reached only after the picture has been reset, so the editing controls are
                // enabled once an image is actually shown.
                ButtonView( FileOpen );
            }
            catch
            {
                OpenFileName = OldFileName;
                DIBData = OldDIBData;
                FileData = OldFileData;
                MessageBox.Show( "ファイルを開けません。\n" );
            }
            return;
        }
        #endregion

        #region ファイルに保存

        /// <summary>状態を保存する</summary>
        private void ファイルに保存ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The Save menu and the closing prompt share FileSave; FileOpen is cleared only when
            // CPictureFile.FileSave reports success.
            FileSave();
        }

        /// <summary>表示画像をファイルに保存する</summary>
        private void FileSave()
        {
            // ファイルを保存する
            if (CPictureFile.FileSave( OpenFileName, null, FileData, PB_Picture.GetViewImage() )) 
            {
                // ファイルOpenフラグOFF
                FileOpen = false;
            }
        }

        #endregion

        #region ラインダイアログ

        /// <summary>ラインメニュー</summary>
        private void ラインLToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // ラインダイアログを開く
            if (LineDlg == null)
            {
                // モードレスダイアログを作成
                LineDlg = new CLine( this );

                // ダイアログを開く
                LineDlg.Show( this );
            }
        }
        #endregion

        #region 塗りつぶしダイアログ

        /// <summary>塗りつぶしメニュー</summary>
        private void 塗りつぶしPToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // 塗りつぶしダイアログを開く
            if (PaintDlg == null)
            {
                // モードレスダイアログを作成
                PaintDlg = new C塗りつぶし( this );
                // ダイアログを開く
                PaintDlg.Show( this );
            }
        }
        #endregion

        #region 文字列挿入

        /// <summary>文字メニュー</summary>
        private void 文字TToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // Toggles the picture's text mode by reading its current state and sending the
            // opposite; this does not change m_eMouseMode.
            PB_Picture.SetStringPaintMode( !PB_Picture.GetStringPaintMode() );
        }
        #endregion
        #region ツールバー

        /// <summary>ツールバーボタンが押された時</summary>
        private void TB_ToolBar_ButtonClick( object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e )
        {
            // 押されたボタンを選別
            switch (e.Button.Name)
            {
                // Cases match the ToolBarButton Name values set in the designer, so a renamed
                // button no longer matches any case and its click does nothing.
                case "TBB_Back":
                    // The toolbar stays disabled until an image opens, but DIBData is still
                    // checked; a step back reloads the view from the bitmap.
                    if (DIBData != null)
                    {
                        DIBData.BackData();
                        PB_Picture.ChangeStream();
                    }
                    break;

                // Home restores the whole-image view and returns to select mode, which re-enables
                // dragging the picture.
                case "TBB_MapHome":
                    // 全体表示
                    PB_Picture.InitSetStreem( this, DIBData );

                    // モード設定
                    MouseModeSet( TagMouseModes.MM_TOOLBAR_SELECT );
                    break;

                // In zoom mode, clicks on the picture zoom through the IPicture click callback.
                case "TBB_MapZoomIn":
                    // モード設定
                    MouseModeSet( TagMouseModes.MM_TOOLBAR_ZOOMIN );
                    break;

                case "TBB_Select":
                    // モード設定
                    MouseModeSet( TagMouseModes.MM_TOOLBAR_SELECT );
                    break;
            }
        }

        #endregion

        #region バージョン情報

        /// <summary>バージョン情報</summary>
        private void バージョン情報ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // バージョン情報
            using (Cバージョン情報 DlgVer = new Cバージョン情報( ShareData ))
            {
                // ShowDialog blocks until the dialog closes, and the using block then disposes it.
                DlgVer.ShowDialog();
            }
        }

        /// <summary>取扱説明書</summary>
        private void 取扱説明書ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // 取扱説明書表示
            CVersionDlg.ViewManual();
        }

        /// <summary>取説</summary>
        private void B_取説_Click( object sender, EventArgs e )
        {
            // 取扱説明書表示
            CVersionDlg.ViewManual();
        }

        /// <summary>サポートページ</summary>
        private void B_サポート_Click( object sender, EventArgs e )
        {
            // サポートページ表示
            Process.Start( CShareData.SupportWebAddress );
        }

        /// <summary>サポートページ</summary>
        private void サポートページToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // サポートページ表示
            Process.Start( CShareData.SupportWebAddress );
        }


        /// <summary>バージョンアップチェック</summary>
        private void バージョンアップチェックToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // バージョンアップ確認
            CVersionCheckDlg.Check( ShareData );
        }

        /// <summary>不具合報告</summary>
        private void 不具合報告ToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // 不具合要求待ち
            CVersionDlg.ErrorReportReq( ShareData );
        }
        #endregion
    }
}
