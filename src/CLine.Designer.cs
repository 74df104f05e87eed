namespace BitMapEditor {
    partial class CLine {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.PB_ライン色 = new System.Windows.Forms.PictureBox();
            this.B_ライン選択 = new System.Windows.Forms.Button();
            this.B_多角形開始 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.B_多角形終了 = new System.Windows.Forms.Button();
            this.B_ライン = new System.Windows.Forms.Button();
            this.B_編集 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.B_OFF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ライン色)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ライン色";
            // 
            // PB_ライン色
            // 
            this.PB_ライン色.BackColor = System.Drawing.Color.Black;
            this.PB_ライン色.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PB_ライン色.Location = new System.Drawing.Point(12, 24);
            this.PB_ライン色.Name = "PB_ライン色";
            this.PB_ライン色.Size = new System.Drawing.Size(30, 30);
            this.PB_ライン色.TabIndex = 2;
            this.PB_ライン色.TabStop = false;
            this.PB_ライン色.Click += new System.EventHandler(this.PB_ライン色_Click);
            // 
            // B_ライン選択
            // 
            this.B_ライン選択.Image = global::BitMapEditor.Properties.Resources.ButtonGetColor;
            this.B_ライン選択.Location = new System.Drawing.Point(48, 30);
            this.B_ライン選択.Name = "B_ライン選択";
            this.B_ライン選択.Size = new System.Drawing.Size(24, 24);
            this.B_ライン選択.TabIndex = 3;
            this.toolTip1.SetToolTip(this.B_ライン選択, "画像から色を選択します");
            this.B_ライン選択.UseVisualStyleBackColor = true;
            this.B_ライン選択.Click += new System.EventHandler(this.B_ライン選択_Click);
            // 
            // B_多角形開始
            // 
            this.B_多角形開始.Location = new System.Drawing.Point(54, 99);
            this.B_多角形開始.Name = "B_多角形開始";
            this.B_多角形開始.Size = new System.Drawing.Size(62, 22);
            this.B_多角形開始.TabIndex = 6;
            this.B_多角形開始.Text = "開始";
            this.toolTip1.SetToolTip(this.B_多角形開始, "多角形の頂点を順に指定します");
            this.B_多角形開始.UseVisualStyleBackColor = true;
            this.B_多角形開始.Click += new System.EventHandler(this.B_多角形開始_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "ライン";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "多角形";
            // 
            // B_多角形終了
            // 
            this.B_多角形終了.Location = new System.Drawing.Point(122, 99);
            this.B_多角形終了.Name = "B_多角形終了";
            this.B_多角形終了.Size = new System.Drawing.Size(62, 22);
            this.B_多角形終了.TabIndex = 6;
            this.B_多角形終了.Text = "接続";
            this.toolTip1.SetToolTip(this.B_多角形終了, "多角形の始点と終点を結びます");
            this.B_多角形終了.UseVisualStyleBackColor = true;
            this.B_多角形終了.Click += new System.EventHandler(this.B_多角形終了_Click);
            // 
            // B_ライン
            // 
            this.B_ライン.Location = new System.Drawing.Point(55, 69);
            this.B_ライン.Name = "B_ライン";
            this.B_ライン.Size = new System.Drawing.Size(61, 23);
            this.B_ライン.TabIndex = 8;
            this.B_ライン.Text = "ライン";
            this.toolTip1.SetToolTip(this.B_ライン, "マウスをドラッグして直線を引きます");
            this.B_ライン.UseVisualStyleBackColor = true;
            this.B_ライン.Click += new System.EventHandler(this.B_ライン_Click);
            // 
            // B_編集
            // 
            this.B_編集.Location = new System.Drawing.Point(78, 31);
            this.B_編集.Name = "B_編集";
            this.B_編集.Size = new System.Drawing.Size(38, 23);
            this.B_編集.TabIndex = 9;
            this.B_編集.Text = "編集";
            this.toolTip1.SetToolTip(this.B_編集, "色の編集ダイアログを開きます");
            this.B_編集.UseVisualStyleBackColor = true;
            this.B_編集.Click += new System.EventHandler(this.B_編集_Click);
            // 
            // B_OFF
            // 
            this.B_OFF.Location = new System.Drawing.Point(54, 127);
            this.B_OFF.Name = "B_OFF";
            this.B_OFF.Size = new System.Drawing.Size(62, 20);
            this.B_OFF.TabIndex = 10;
            this.B_OFF.Text = "OFF";
            this.B_OFF.UseVisualStyleBackColor = true;
            this.B_OFF.Click += new System.EventHandler(this.B_OFF_Click);
            // 
            // CLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(189, 150);
            this.Controls.Add(this.B_OFF);
            this.Controls.Add(this.B_編集);
            this.Controls.Add(this.B_ライン);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.B_多角形終了);
            this.Controls.Add(this.B_多角形開始);
            this.Controls.Add(this.B_ライン選択);
            this.Controls.Add(this.PB_ライン色);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライン";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CLine_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ライン色)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox PB_ライン色;
        private System.Windows.Forms.Button B_ライン選択;
        private System.Windows.Forms.Button B_多角形開始;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button B_多角形終了;
        private System.Windows.Forms.Button B_ライン;
        private System.Windows.Forms.Button B_編集;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button B_OFF;
    }
}
