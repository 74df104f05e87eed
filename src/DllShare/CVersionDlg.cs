/*
 * The base about dialog, built in code from an icon box, four auto-sized labels and an OK button.
 * InitSet fills the labels from CShareData, while two static helpers open support-site pages in
 * the default handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>バージョン情報ダイアログの基本</summary>
    public class CVersionDlg : Form
    {
        /// <summary>
        /// Protected so that derived dialogs can set the icon. Zoom fits the icon into 48x48 and
        /// keeps its proportions.
        /// </summary>
        protected PictureBox PB_Icon = new PictureBox { Location = new Point( 12, 12 ), Size = new Size( 48, 48 ), SizeMode = PictureBoxSizeMode.Zoom };
        internal Label L_製品名 = new Label { Location = new Point( 72, 12 ), AutoSize = true };
        internal Label L_バージョン = new Label { Location = new Point( 72, 32 ), AutoSize = true };
        internal Label L_日付 = new Label { Location = new Point( 72, 52 ), AutoSize = true };
        internal Label L_著作権 = new Label { Location = new Point( 72, 72 ), AutoSize = true };
        /// <summary>
        /// DialogResult.OK closes the dialog when it is shown modally, and AcceptButton lets Enter
        /// press it.
        /// </summary>
        private Button B_OK = new Button { Text = "OK", Location = new Point( 271, 94 ), DialogResult = DialogResult.OK };

        public CVersionDlg()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = B_OK;
            Controls.AddRange( new Control[] { PB_Icon, L_製品名, L_バージョン, L_日付, L_著作権, B_OK } );
        }

        /// <summary>製品データを表示する</summary>
        public void InitSet( CShareData _ShareData )
        {
            L_製品名.Text = _ShareData.ProductName;
            L_バージョン.Text = "Version " + _ShareData.Version;
            L_日付.Text = _ShareData.Date;
            // The range runs from FirstYear to the year of Date. Date is parsed with the invariant
            // culture, so regional settings do not matter, and a Date that does not parse throws.
            L_著作権.Text = "Copyright (C) " + _ShareData.FirstYear + "-" + DateTime.Parse( _ShareData.Date, System.Globalization.CultureInfo.InvariantCulture ).Year;
        }

        /// <summary>取扱説明書を開く</summary>
        public static void ViewManual()
        {
            Process.Start( CShareData.SupportWebAddress + "manual/" );
        }

        /// <summary>不具合報告ページを開く</summary>
        public static void ErrorReportReq( CShareData _ShareData )
        {
            // Both values are escaped, so spaces or ampersands in them cannot break the query
            // string.
            Process.Start( CShareData.SupportWebAddress + "report/?product=" + Uri.EscapeDataString( _ShareData.ProductName )
                         + "&version=" + Uri.EscapeDataString( _ShareData.Version ) );
        }
    }
}
