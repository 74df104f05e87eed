/*
 * A fill tool window with three colour swatches: border and fill colours for one fill, and a
 * single colour for the plain fill. Its buttons switch the main form's mouse mode, either to pick
 * a colour from the image or to paint. Its edit buttons open a ColorDialog to set a swatch
 * directly. Clicking a swatch while the main form is picking a colour for another target sends
 * that swatch's colour to the matching setter on the main form. PaintEnclose and
 * NormalPaintEnclose read the current swatch colours and pass them, with a bitmap point, to the
 * main form's DIBData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DllShare;
using BitMapEditor.Properties;

namespace BitMapEditor{
	/// <summary>
	/// 塗りつぶし の概要の説明です。
	/// </summary>
	public class C塗りつぶし : Form {
		#region 変数
		/// <summary>
		/// The main form whose mouse mode, colour setters and bitmap data this window drives.
		/// </summary>
		private readonly CMainForm	MainForm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox PB_境界線;
		private System.Windows.Forms.Button B_境界線選択;
		private System.Windows.Forms.Button B_塗りつぶし;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox PB_塗りつぶし;
		private System.Windows.Forms.Button B_塗りつぶし選択;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button B_普通塗りつぶし選択;
		private System.Windows.Forms.PictureBox PB_普通塗りつぶし;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button B_普通塗りつぶし;
		private System.Windows.Forms.Button B_塗りつぶし編集;
		private System.Windows.Forms.Button B_境界線編集;
		private System.Windows.Forms.Button B_普通塗りつぶし編集;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region コンストラクタ
		public C塗りつぶし(CMainForm _MainForm) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			MainForm = _MainForm;
		}

		#endregion

		#region イベント
		/// <summary>
		/// The main form falls back to the select tool only if the active mode is one this window
		/// started (border, fill or plain-fill pick, or either paint). Other modes, such as line
		/// colour, are left alone. PaintDlg is then cleared so the main form holds no reference to
		/// the closed window.
		/// </summary>
		private void C塗りつぶし_FormClosed(object sender, FormClosedEventArgs e) {
			switch( MainForm.GetMouseMode()){
			case TagMouseModes.MM_BORDER_COLOR:
			case TagMouseModes.MM_FIELD_COLOR:
			case TagMouseModes.MM_FIELD_PAINT:
			case TagMouseModes.MM_NORMAL_FIELD_COLOR:
			case TagMouseModes.MM_NORMAL_FIELD_PAINT:
				MainForm.MouseModeSet( TagMouseModes.MM_TOOLBAR_SELECT );
				break;
			}
			MainForm.PaintDlg = null;
		}
		/// <summary>
		/// This only switches the mouse mode; no pixels change here.
		/// </summary>
		private void B_塗りつぶし_Click(object sender, System.EventArgs e) {
			MainForm.MouseModeSet( TagMouseModes.MM_FIELD_PAINT );
		}
		/// <summary>
		/// The swatch's BackColor is the only store of this colour, and PaintEnclose reads it from
		/// there.
		/// </summary>
		internal void BorderColorSet( Color BorderColor ) {
			PB_境界線.BackColor = BorderColor;
		}
		internal void EncloseColorSet( Color EncloseColor ) {
			PB_塗りつぶし.BackColor = EncloseColor;
		}
		internal void NormalEncloseColorSet( Color EncloseColor ) {
			PB_普通塗りつぶし.BackColor = EncloseColor;
		}

		/// <summary>
		/// Clicking this swatch copies the border colour to whichever other target is being picked.
		/// For example, in MM_FIELD_COLOR the fill colour becomes the border colour. In
		/// MM_BORDER_COLOR, or in any non-pick mode, nothing happens.
		/// </summary>
		private void PB_境界線_Click(object sender, System.EventArgs e) {
			switch( MainForm.m_eMouseMode ){
			case TagMouseModes.MM_LINE_COLOR:
				MainForm.LineColorSet( PB_境界線.BackColor );
				break;
			case TagMouseModes.MM_FIELD_COLOR:
				MainForm.EncloseColorSet( PB_境界線.BackColor );
				break;
			case TagMouseModes.MM_NORMAL_FIELD_COLOR:
				MainForm.NormalEncloseColorSet( PB_境界線.BackColor );
				break;
			}
		}

		private void B_境界線選択_Click(object sender, System.EventArgs e) {
			MainForm.MouseModeSet( TagMouseModes.MM_BORDER_COLOR );
		}

		/// <summary>
		/// Cancelling the dialog leaves the swatch unchanged.
		/// </summary>
		private void B_境界線編集_Click(object sender, System.EventArgs e) {
			using( ColorDialog dlg = new ColorDialog() ) {
				if( dlg.ShowDialog() == DialogResult.OK ) {
					BorderColorSet( dlg.Color );
				}
			}
		}

		/// <summary>
		/// Same scheme as the border swatch: the fill colour goes to the line, border or plain-fill
		/// target, whichever is being picked.
		/// </summary>
		private void PB_塗りつぶし_Click(object sender, System.EventArgs e) {
			switch( MainForm.m_eMouseMode ){
			case TagMouseModes.MM_LINE_COLOR:
				MainForm.LineColorSet( PB_塗りつぶし.BackColor );
				break;
			case TagMouseModes.MM_BORDER_COLOR:
				MainForm.BorderColorSet( PB_塗りつぶし.BackColor );
				break;
			case TagMouseModes.MM_NORMAL_FIELD_COLOR:
				MainForm.NormalEncloseColorSet( PB_塗りつぶし.BackColor );
				break;
			}
		}

		private void B_塗りつぶし選択_Click(object sender, System.EventArgs e) {
			MainForm.MouseModeSet( TagMouseModes.MM_FIELD_COLOR );
		}

		private void B_塗りつぶし編集_Click(object sender, System.EventArgs e) {
			using( ColorDialog dlg = new ColorDialog() ) {
				if( dlg.ShowDialog() == DialogResult.OK ) {
					EncloseColorSet( dlg.Color );
				}
			}
		}

		/// <summary>
		/// Sends the plain-fill colour to the line, border or fill target, whichever is being
		/// picked. Its own pick mode does nothing.
		/// </summary>
		private void PB_普通塗りつぶし_Click(object sender, System.EventArgs e) {
			switch( MainForm.m_eMouseMode ){
			case TagMouseModes.MM_LINE_COLOR:
				MainForm.LineColorSet( PB_普通塗りつぶし.BackColor );
				break;
			case TagMouseModes.MM_BORDER_COLOR:
				MainForm.BorderColorSet( PB_普通塗りつぶし.BackColor );
				break;
			case TagMouseModes.MM_FIELD_COLOR:
				MainForm.EncloseColorSet( PB_普通塗りつぶし.BackColor );
				break;
			}
		}

		private void B_普通塗りつぶし選択_Click(object sender, System.EventArgs e) {
			MainForm.MouseModeSet( TagMouseModes.MM_NORMAL_FIELD_COLOR );
		}

		private void B_普通塗りつぶし編集_Click(object sender, System.EventArgs e) {
			using( ColorDialog dlg = new ColorDialog() ) {
				if( dlg.ShowDialog() == DialogResult.OK ) {
					NormalEncloseColorSet( dlg.Color );
				}
			}
		}

		private void B_普通塗りつぶし_Click(object sender, System.EventArgs e) {
			MainForm.MouseModeSet( TagMouseModes.MM_NORMAL_FIELD_PAINT );
		}
		#endregion

		/// <summary>
		/// The point is in bitmap coordinates. The border and fill colours are read from the
		/// swatches at call time, so later edits affect the next fill.
		/// </summary>
		internal void PaintEnclose( PointF BitMapPoint ) {
			MainForm.DIBData.PaintEnclose(
				 BitMapPoint
				,PB_境界線.BackColor
				,PB_塗りつぶし.BackColor
			);
		}

		/// <summary>
		/// Only the single plain-fill colour is passed; this fill uses no border colour.
		/// </summary>
		internal void NormalPaintEnclose( PointF BitMapPoint ) {
			MainForm.DIBData.NormalPaintEnclose(
				 BitMapPoint
				,PB_普通塗りつぶし.BackColor
			);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.B_塗りつぶし = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.B_塗りつぶし編集 = new System.Windows.Forms.Button();
			this.B_境界線編集 = new System.Windows.Forms.Button();
			this.B_塗りつぶし選択 = new System.Windows.Forms.Button();
			this.PB_境界線 = new System.Windows.Forms.PictureBox();
			this.PB_塗りつぶし = new System.Windows.Forms.PictureBox();
			this.B_境界線選択 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.B_普通塗りつぶし編集 = new System.Windows.Forms.Button();
			this.B_普通塗りつぶし選択 = new System.Windows.Forms.Button();
			this.PB_普通塗りつぶし = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.B_普通塗りつぶし = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_境界線)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_塗りつぶし)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_普通塗りつぶし)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "境界線色";
			// 
			// B_塗りつぶし
			// 
			this.B_塗りつぶし.Location = new System.Drawing.Point(56, 87);
			this.B_塗りつぶし.Name = "B_塗りつぶし";
			this.B_塗りつぶし.Size = new System.Drawing.Size(92, 34);
			this.B_塗りつぶし.TabIndex = 3;
			this.B_塗りつぶし.Text = "塗りつぶし";
			this.toolTip1.SetToolTip(this.B_塗りつぶし, "正統派塗りつぶしを行います");
			this.B_塗りつぶし.UseVisualStyleBackColor = true;
			this.B_塗りつぶし.Click += new System.EventHandler(this.B_塗りつぶし_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(116, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "塗りつぶし色";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.B_塗りつぶし編集);
			this.groupBox1.Controls.Add(this.B_境界線編集);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.B_塗りつぶし選択);
			this.groupBox1.Controls.Add(this.PB_境界線);
			this.groupBox1.Controls.Add(this.PB_塗りつぶし);
			this.groupBox1.Controls.Add(this.B_境界線選択);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.B_塗りつぶし);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(228, 133);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "正統派塗りつぶし";
			// 
			// B_塗りつぶし編集
			// 
			this.B_塗りつぶし編集.Location = new System.Drawing.Point(183, 49);
			this.B_塗りつぶし編集.Name = "B_塗りつぶし編集";
			this.B_塗りつぶし編集.Size = new System.Drawing.Size(38, 23);
			this.B_塗りつぶし編集.TabIndex = 7;
			this.B_塗りつぶし編集.Text = "編集";
			this.toolTip1.SetToolTip(this.B_塗りつぶし編集, "色の編集ダイアログを開きます");
			this.B_塗りつぶし編集.UseVisualStyleBackColor = true;
			this.B_塗りつぶし編集.Click += new System.EventHandler(this.B_塗りつぶし編集_Click);
			// 
			// B_境界線編集
			// 
			this.B_境界線編集.Location = new System.Drawing.Point(72, 49);
			this.B_境界線編集.Name = "B_境界線編集";
			this.B_境界線編集.Size = new System.Drawing.Size(38, 23);
			this.B_境界線編集.TabIndex = 6;
			this.B_境界線編集.Text = "編集";
			this.toolTip1.SetToolTip(this.B_境界線編集, "色の編集ダイアログを開きます");
			this.B_境界線編集.UseVisualStyleBackColor = true;
			this.B_境界線編集.Click += new System.EventHandler(this.B_境界線編集_Click);
			// 
			// B_塗りつぶし選択
			// 
			this.B_塗りつぶし選択.Image = Resources.ButtonGetColor;
			this.B_塗りつぶし選択.Location = new System.Drawing.Point(153, 48);
			this.B_塗りつぶし選択.Name = "B_塗りつぶし選択";
			this.B_塗りつぶし選択.Size = new System.Drawing.Size(24, 24);
			this.B_塗りつぶし選択.TabIndex = 2;
			this.toolTip1.SetToolTip(this.B_塗りつぶし選択, "画像から色を選択します");
			this.B_塗りつぶし選択.UseVisualStyleBackColor = true;
			this.B_塗りつぶし選択.Click += new System.EventHandler(this.B_塗りつぶし選択_Click);
			// 
			// PB_境界線
			// 
			this.PB_境界線.BackColor = System.Drawing.Color.Black;
			this.PB_境界線.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PB_境界線.Location = new System.Drawing.Point(6, 42);
			this.PB_境界線.Name = "PB_境界線";
			this.PB_境界線.Size = new System.Drawing.Size(30, 30);
			this.PB_境界線.TabIndex = 1;
			this.PB_境界線.TabStop = false;
			this.PB_境界線.Click += new System.EventHandler(this.PB_境界線_Click);
			// 
			// PB_塗りつぶし
			// 
			this.PB_塗りつぶし.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PB_塗りつぶし.Location = new System.Drawing.Point(118, 42);
			this.PB_塗りつぶし.Name = "PB_塗りつぶし";
			this.PB_塗りつぶし.Size = new System.Drawing.Size(30, 30);
			this.PB_塗りつぶし.TabIndex = 5;
			this.PB_塗りつぶし.TabStop = false;
			this.PB_塗りつぶし.Click += new System.EventHandler(this.PB_塗りつぶし_Click);
			// 
			// B_境界線選択
			// 
			this.B_境界線選択.Image = Resources.ButtonGetColor;
			this.B_境界線選択.Location = new System.Drawing.Point(42, 48);
			this.B_境界線選択.Name = "B_境界線選択";
			this.B_境界線選択.Size = new System.Drawing.Size(24, 24);
			this.B_境界線選択.TabIndex = 1;
			this.toolTip1.SetToolTip(this.B_境界線選択, "画像から色を選択します");
			this.B_境界線選択.UseVisualStyleBackColor = true;
			this.B_境界線選択.Click += new System.EventHandler(this.B_境界線選択_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.B_普通塗りつぶし編集);
			this.groupBox2.Controls.Add(this.B_普通塗りつぶし選択);
			this.groupBox2.Controls.Add(this.PB_普通塗りつぶし);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.B_普通塗りつぶし);
			this.groupBox2.Location = new System.Drawing.Point(256, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(117, 133);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "普通の塗りつぶし";
			// 
			// B_普通塗りつぶし編集
			// 
			this.B_普通塗りつぶし編集.Location = new System.Drawing.Point(74, 50);
			this.B_普通塗りつぶし編集.Name = "B_普通塗りつぶし編集";
			this.B_普通塗りつぶし編集.Size = new System.Drawing.Size(38, 23);
			this.B_普通塗りつぶし編集.TabIndex = 8;
			this.B_普通塗りつぶし編集.Text = "編集";
			this.toolTip1.SetToolTip(this.B_普通塗りつぶし編集, "色の編集ダイアログを開きます");
			this.B_普通塗りつぶし編集.UseVisualStyleBackColor = true;
			this.B_普通塗りつぶし編集.Click += new System.EventHandler(this.B_普通塗りつぶし編集_Click);
			// 
			// B_普通塗りつぶし選択
			// 
			this.B_普通塗りつぶし選択.Image = Resources.ButtonGetColor;
			this.B_普通塗りつぶし選択.Location = new System.Drawing.Point(44, 49);
			this.B_普通塗りつぶし選択.Name = "B_普通塗りつぶし選択";
			this.B_普通塗りつぶし選択.Size = new System.Drawing.Size(24, 24);
			this.B_普通塗りつぶし選択.TabIndex = 4;
			this.toolTip1.SetToolTip(this.B_普通塗りつぶし選択, "画像から色を選択します");
			this.B_普通塗りつぶし選択.UseVisualStyleBackColor = true;
			this.B_普通塗りつぶし選択.Click += new System.EventHandler(this.B_普通塗りつぶし選択_Click);
			// 
			// PB_普通塗りつぶし
			// 
			this.PB_普通塗りつぶし.BackColor = System.Drawing.SystemColors.Control;
			this.PB_普通塗りつぶし.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PB_普通塗りつぶし.Location = new System.Drawing.Point(8, 42);
			this.PB_普通塗りつぶし.Name = "PB_普通塗りつぶし";
			this.PB_普通塗りつぶし.Size = new System.Drawing.Size(30, 30);
			this.PB_普通塗りつぶし.TabIndex = 5;
			this.PB_普通塗りつぶし.TabStop = false;
			this.PB_普通塗りつぶし.Click += new System.EventHandler(this.PB_普通塗りつぶし_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "塗りつぶし色";
			// 
			// B_普通塗りつぶし
			// 
			this.B_普通塗りつぶし.Location = new System.Drawing.Point(8, 87);
			this.B_普通塗りつぶし.Name = "B_普通塗りつぶし";
			this.B_普通塗りつぶし.Size = new System.Drawing.Size(92, 34);
			this.B_普通塗りつぶし.TabIndex = 5;
			this.B_普通塗りつぶし.Text = "塗りつぶし";
			this.toolTip1.SetToolTip(this.B_普通塗りつぶし, "普通の塗りつぶしを行います");
			this.B_普通塗りつぶし.UseVisualStyleBackColor = true;
			this.B_普通塗りつぶし.Click += new System.EventHandler(this.B_普通塗りつぶし_Click);
			// 
			// C塗りつぶし
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 152);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "C塗りつぶし";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "塗りつぶし";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.C塗りつぶし_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_境界線)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_塗りつぶし)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PB_普通塗りつぶし)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
