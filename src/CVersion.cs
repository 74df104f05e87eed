/*
 * A version-information dialog built on CVersionDlg. The constructor sets up this form's icon and
 * size, then hands a CShareData to the base class through InitSet. GetShareData builds that data
 * from fixed values.
 */
using System.Drawing;
using System.Windows.Forms;
using DllShare;
using BitMapEditor.Properties;

namespace BitMapEditor{
	/// <summary>
	/// バージョン情報 の概要の説明です。
	/// </summary>
	public class Cバージョン情報 : CVersionDlg {
		private System.ComponentModel.IContainer components = null;

		public Cバージョン情報(CShareData _ShareData) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			base.InitSet( _ShareData );
		}
		internal static CShareData GetShareData() {
			return new CShareData(
				   "塗りつぶし専科"
				 , "2.3.4"
				 , "2020/04/15"
				 , 2012
				 , "BM6943221"
				 , "SR300280"
				 , 30 // バージョン情報のID
				 , 500
				 , 500
			);
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cバージョン情報));
			((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
			this.SuspendLayout();
			// 
			// PB_Icon
			// 
			this.PB_Icon.Image = Resources.BitMapEditor;
			// 
			// Cバージョン情報
			// 
			this.ClientSize = new System.Drawing.Size(358, 127);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Cバージョン情報";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
