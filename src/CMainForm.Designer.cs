using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BitMapEditor
{
    public partial class CMainForm : Form
    {
        #region コンポーネントの設計

        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>リソースのクリーンアップを実行します。</summary>
        /// <summary>
        /// 使用されているリソースにアンマネージ コードが含まれる場合、true に設定します。false の場合は、マネージ リソースのみを破棄します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.IL_ToolBar = new System.Windows.Forms.ImageList(this.components);
            this.TB_ToolBar = new System.Windows.Forms.ToolBar();
            this.TBB_Back = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.TBB_MapHome = new System.Windows.Forms.ToolBarButton();
            this.TBB_MapZoomIn = new System.Windows.Forms.ToolBarButton();
            this.TBB_Select = new System.Windows.Forms.ToolBarButton();
            this.B_サポート = new System.Windows.Forms.Button();
            this.PB_Picture = new DllPicture.CPicture();
            this.B_取説 = new System.Windows.Forms.Button();
            this.MS_Menu = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルに保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アプリケーションの終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ラインLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.塗りつぶしPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文字TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取扱説明書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンアップチェックToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.サポートページToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不具合報告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).BeginInit();
            this.MS_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // IL_ToolBar
            // 
            this.IL_ToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_ToolBar.ImageStream")));
            this.IL_ToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_ToolBar.Images.SetKeyName(0, "Tool_Home.ico");
            this.IL_ToolBar.Images.SetKeyName(1, "Tool_MapZoomIn.ico");
            this.IL_ToolBar.Images.SetKeyName(2, "Tool_Select.ico");
            this.IL_ToolBar.Images.SetKeyName(3, "Tool_Back.ico");
            // 
            // TB_ToolBar
            // 
            this.TB_ToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.TB_ToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.TBB_Back,
            this.toolBarButton1,
            this.TBB_MapHome,
            this.TBB_MapZoomIn,
            this.TBB_Select});
            this.TB_ToolBar.DropDownArrows = true;
            this.TB_ToolBar.ImageList = this.IL_ToolBar;
            this.TB_ToolBar.Location = new System.Drawing.Point(0, 24);
            this.TB_ToolBar.Name = "TB_ToolBar";
            this.TB_ToolBar.ShowToolTips = true;
            this.TB_ToolBar.Size = new System.Drawing.Size(644, 28);
            this.TB_ToolBar.TabIndex = 19;
            this.TB_ToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TB_ToolBar_ButtonClick);
            // 
            // TBB_Back
            // 
            this.TBB_Back.ImageKey = "Tool_Back.ico";
            this.TBB_Back.Name = "TBB_Back";
            this.TBB_Back.ToolTipText = "操作を元に戻す";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // TBB_MapHome
            // 
            this.TBB_MapHome.ImageKey = "Tool_Home.ico";
            this.TBB_MapHome.Name = "TBB_MapHome";
            this.TBB_MapHome.ToolTipText = "図形を初期位置に戻す";
            // 
            // TBB_MapZoomIn
            // 
            this.TBB_MapZoomIn.ImageKey = "Tool_MapZoomIn.ico";
            this.TBB_MapZoomIn.Name = "TBB_MapZoomIn";
            this.TBB_MapZoomIn.ToolTipText = "図形の拡大/縮小";
            // 
            // TBB_Select
            // 
            this.TBB_Select.ImageKey = "Tool_Select.ico";
            this.TBB_Select.Name = "TBB_Select";
            // 
            // B_サポート
            // 
            this.B_サポート.Location = new System.Drawing.Point(566, 26);
            this.B_サポート.Name = "B_サポート";
            this.B_サポート.Size = new System.Drawing.Size(75, 28);
            this.B_サポート.TabIndex = 20;
            this.B_サポート.TabStop = false;
            this.B_サポート.Text = "サポート";
            this.B_サポート.UseVisualStyleBackColor = true;
            this.B_サポート.Click += new System.EventHandler(this.B_サポート_Click);
            // 
            // PB_Picture
            // 
            this.PB_Picture.BackColor = System.Drawing.SystemColors.Window;
            this.PB_Picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PB_Picture.Location = new System.Drawing.Point(0, 56);
            this.PB_Picture.Name = "PB_Picture";
            this.PB_Picture.Size = new System.Drawing.Size(644, 380);
            this.PB_Picture.TabIndex = 18;
            this.PB_Picture.TabStop = false;
            this.PB_Picture.DragDrop += new System.Windows.Forms.DragEventHandler(this.PB_Picture_DragDrop);
            this.PB_Picture.DragEnter += new System.Windows.Forms.DragEventHandler(this.PB_Picture_DragEnter);
            // 
            // B_取説
            // 
            this.B_取説.Location = new System.Drawing.Point(485, 26);
            this.B_取説.Name = "B_取説";
            this.B_取説.Size = new System.Drawing.Size(75, 28);
            this.B_取説.TabIndex = 21;
            this.B_取説.TabStop = false;
            this.B_取説.Text = "取説";
            this.B_取説.UseVisualStyleBackColor = true;
            this.B_取説.Click += new System.EventHandler(this.B_取説_Click);
            // 
            // MS_Menu
            // 
            this.MS_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.ラインLToolStripMenuItem,
            this.塗りつぶしPToolStripMenuItem,
            this.文字TToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.MS_Menu.Location = new System.Drawing.Point(0, 0);
            this.MS_Menu.Name = "MS_Menu";
            this.MS_Menu.Size = new System.Drawing.Size(644, 24);
            this.MS_Menu.TabIndex = 22;
            this.MS_Menu.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルを開くToolStripMenuItem,
            this.ファイルに保存ToolStripMenuItem,
            this.アプリケーションの終了ToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // ファイルを開くToolStripMenuItem
            // 
            this.ファイルを開くToolStripMenuItem.Name = "ファイルを開くToolStripMenuItem";
            this.ファイルを開くToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ファイルを開くToolStripMenuItem.Text = "ファイルを開く";
            this.ファイルを開くToolStripMenuItem.Click += new System.EventHandler(this.ファイルを開くToolStripMenuItem_Click);
            // 
            // ファイルに保存ToolStripMenuItem
            // 
            this.ファイルに保存ToolStripMenuItem.Name = "ファイルに保存ToolStripMenuItem";
            this.ファイルに保存ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ファイルに保存ToolStripMenuItem.Text = "ファイルに保存";
            this.ファイルに保存ToolStripMenuItem.Click += new System.EventHandler(this.ファイルに保存ToolStripMenuItem_Click);
            // 
            // アプリケーションの終了ToolStripMenuItem
            // 
            this.アプリケーションの終了ToolStripMenuItem.Name = "アプリケーションの終了ToolStripMenuItem";
            this.アプリケーションの終了ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.アプリケーションの終了ToolStripMenuItem.Text = "アプリケーションの終了";
            this.アプリケーションの終了ToolStripMenuItem.Click += new System.EventHandler(this.アプリケーションの終了ToolStripMenuItem_Click);
            // 
            // ラインLToolStripMenuItem
            // 
            this.ラインLToolStripMenuItem.Name = "ラインLToolStripMenuItem";
            this.ラインLToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ラインLToolStripMenuItem.Text = "ライン（&L)";
            this.ラインLToolStripMenuItem.Click += new System.EventHandler(this.ラインLToolStripMenuItem_Click);
            // 
            // 塗りつぶしPToolStripMenuItem
            // 
            this.塗りつぶしPToolStripMenuItem.Name = "塗りつぶしPToolStripMenuItem";
            this.塗りつぶしPToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.塗りつぶしPToolStripMenuItem.Text = "塗りつぶし(&P)";
            this.塗りつぶしPToolStripMenuItem.Click += new System.EventHandler(this.塗りつぶしPToolStripMenuItem_Click);
            // 
            // 文字TToolStripMenuItem
            // 
            this.文字TToolStripMenuItem.Name = "文字TToolStripMenuItem";
            this.文字TToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.文字TToolStripMenuItem.Text = "文字(&T)";
            this.文字TToolStripMenuItem.Click += new System.EventHandler(this.文字TToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem,
            this.取扱説明書ToolStripMenuItem,
            this.バージョンアップチェックToolStripMenuItem,
            this.toolStripMenuItem1,
            this.サポートページToolStripMenuItem,
            this.不具合報告ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // 取扱説明書ToolStripMenuItem
            // 
            this.取扱説明書ToolStripMenuItem.Name = "取扱説明書ToolStripMenuItem";
            this.取扱説明書ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.取扱説明書ToolStripMenuItem.Text = "取扱説明書";
            this.取扱説明書ToolStripMenuItem.Click += new System.EventHandler(this.取扱説明書ToolStripMenuItem_Click);
            // 
            // バージョンアップチェックToolStripMenuItem
            // 
            this.バージョンアップチェックToolStripMenuItem.Name = "バージョンアップチェックToolStripMenuItem";
            this.バージョンアップチェックToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.バージョンアップチェックToolStripMenuItem.Text = "バージョンアップチェック";
            this.バージョンアップチェックToolStripMenuItem.Click += new System.EventHandler(this.バージョンアップチェックToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // サポートページToolStripMenuItem
            // 
            this.サポートページToolStripMenuItem.Name = "サポートページToolStripMenuItem";
            this.サポートページToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.サポートページToolStripMenuItem.Text = "サポートページ";
            this.サポートページToolStripMenuItem.Click += new System.EventHandler(this.サポートページToolStripMenuItem_Click);
            // 
            // 不具合報告ToolStripMenuItem
            // 
            this.不具合報告ToolStripMenuItem.Name = "不具合報告ToolStripMenuItem";
            this.不具合報告ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.不具合報告ToolStripMenuItem.Text = "不具合報告";
            this.不具合報告ToolStripMenuItem.Click += new System.EventHandler(this.不具合報告ToolStripMenuItem_Click);
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 436);
            this.Controls.Add(this.B_取説);
            this.Controls.Add(this.B_サポート);
            this.Controls.Add(this.TB_ToolBar);
            this.Controls.Add(this.PB_Picture);
            this.Controls.Add(this.MS_Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MS_Menu;
            this.Name = "CMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "塗りつぶし専科２";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainForm_FormClosing);
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.Resize += new System.EventHandler(this.CMainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Picture)).EndInit();
            this.MS_Menu.ResumeLayout(false);
            this.MS_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region 内部要素

        /// <summary>内包イメージリスト</summary>
        private System.Windows.Forms.ImageList IL_ToolBar;

        /// <summary>ツールバー</summary>
        private System.Windows.Forms.ToolBar TB_ToolBar;

        /// <summary>全体表示</summary>
        private System.Windows.Forms.ToolBarButton TBB_MapHome;

        /// <summary>拡大縮小</summary>
        private System.Windows.Forms.ToolBarButton TBB_MapZoomIn;

        /// <summary>選択</summary>
        private System.Windows.Forms.ToolBarButton TBB_Select;

        /// <summary>元に戻す</summary>
        private System.Windows.Forms.ToolBarButton TBB_Back;

        /// <summary>間</summary>
        private System.Windows.Forms.ToolBarButton toolBarButton1;

        /// <summary>画像</summary>
        internal DllPicture.CPicture PB_Picture;
        
        /// <summary>サポートページ表示ボタン</summary>
        private System.Windows.Forms.Button B_サポート;

        /// <summary>取説ボタン</summary>
        private System.Windows.Forms.Button B_取説;

        /// <summary>メインメニュー</summary>
        private System.Windows.Forms.MenuStrip MS_Menu;

        /// <summary>ファイルメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;

        /// <summary>オープンメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem ファイルを開くToolStripMenuItem;

        /// <summary>セーブメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem ファイルに保存ToolStripMenuItem;

        /// <summary>終了メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem アプリケーションの終了ToolStripMenuItem;

        /// <summary>ラインメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem ラインLToolStripMenuItem;

        /// <summary>塗りつぶしメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem 塗りつぶしPToolStripMenuItem;

        /// <summary>文字メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem 文字TToolStripMenuItem;

        /// <summary>ヘルプメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;

        /// <summary>バージョン情報ボタン</summary>
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;

        /// <summary>取扱説明書ボタン</summary>
        private System.Windows.Forms.ToolStripMenuItem 取扱説明書ToolStripMenuItem;

        /// <summary>バージョンアップチェック</summary>
        private System.Windows.Forms.ToolStripMenuItem バージョンアップチェックToolStripMenuItem;

        /// <summary>セパレータ</summary>
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        /// <summary>サポートページ</summary>
        private System.Windows.Forms.ToolStripMenuItem サポートページToolStripMenuItem;

        /// <summary>不具合報告</summary>
        private System.Windows.Forms.ToolStripMenuItem 不具合報告ToolStripMenuItem;

        #endregion
    }
}
