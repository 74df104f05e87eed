/*
 * Fetches the latest version number as a short text file from the support site and compares it
 * with the running version. Check reports all three outcomes to the user. CAutoVersionCheck reuses
 * the same fetch, compare and message helpers but speaks only when a newer version exists.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>バージョンアップチェック</summary>
    public static class CVersionCheckDlg
    {
        /// <summary>最新バージョンを確認して知らせる</summary>
        public static void Check( CShareData _ShareData )
        {
            string Newest = GetNewestVersion( _ShareData );
            MessageBox.Show( Newest == null ? "バージョンを確認できませんでした。"
                           : IsNewer( Newest, _ShareData.Version ) ? NewerMessage( Newest ) : "最新のバージョンです。"
                           , "バージョンアップチェック" );
        }

        internal static string NewerMessage( string _Newest )
        {
            return "新しいバージョン " + _Newest + " があります。";
        }

        /// <summary>サポートサイトから最新バージョンを取得する (取得できない時は null)</summary>
        internal static string GetNewestVersion( CShareData _ShareData )
        {
            try
            {
                // The address is the support base, then version/, then VersionInfoID and .txt. The
                // timeout on the next line limits the wait to 5000 ms.
                var Request = WebRequest.Create( CShareData.SupportWebAddress + "version/" + _ShareData.VersionInfoID + ".txt" );
                Request.Timeout = 5000;
                using (var Response = Request.GetResponse())
                using (var Reader = new System.IO.StreamReader( Response.GetResponseStream() ))
                {
                    string Newest = Reader.ReadToEnd().Trim();
                    // Parsing serves only as validation: malformed text throws, is caught below
                    // and becomes null like any network error.
                    new Version( Newest );
                    return Newest;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>バージョンを部分ごとに数値で比べる</summary>
        internal static bool IsNewer( string _Newest, string _Current )
        {
            // Compares component by component as numbers, so 1.10 is newer than 1.9. The current
            // version must also parse, or this throws.
            return new Version( _Newest ) > new Version( _Current );
        }
    }
}
