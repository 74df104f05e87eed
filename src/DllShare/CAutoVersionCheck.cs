/*
 * Runs the network version check at most once per calendar day, using a registry value that holds
 * the date of the last check.
 */
using System;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>起動時の自動バージョンアップチェック (1日1回)</summary>
    public static class CAutoVersionCheck
    {
        public static void Check( CShareData _ShareData )
        {
            string Today = DateTime.Today.ToString( "yyyy/MM/dd" );
            using (var Key = CApp.OpenKey())
            {
                // A missing value reads as null, so Equals fails and the check proceeds.
                if (Today.Equals( Key.GetValue( "LastVersionCheck" ) ))
                {
                    return;
                }
                // The date is saved before the check, so a failed or unreachable check is not
                // retried until the next day.
                Key.SetValue( "LastVersionCheck", Today );
            }
            string Newest = CVersionCheckDlg.GetNewestVersion( _ShareData );
            if (Newest != null && CVersionCheckDlg.IsNewer( Newest, _ShareData.Version ))
            {
                MessageBox.Show( CVersionCheckDlg.NewerMessage( Newest ), "バージョンアップチェック" );
            }
        }
    }
}
