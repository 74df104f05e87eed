/*
 * Immutable product details used by the about box and the version checks. It also exposes a static
 * support-site base read from the app settings, and a method that records the running version and
 * launch time under the program's registry key through CApp.OpenKey.
 */
using System;
using System.Configuration;

namespace DllShare
{
    /// <summary>製品の共通データ</summary>
    public class CShareData
    {
        internal readonly string ProductName;
        internal readonly string Version;
        internal readonly string Date;
        internal readonly int FirstYear;
        internal readonly string ProductCode1;
        internal readonly string ProductCode2;
        /// <summary>
        /// Names the version text file that GetNewestVersion fetches.
        /// </summary>
        internal readonly int VersionInfoID;
        internal readonly int Value1;
        internal readonly int Value2;

        public CShareData( string _ProductName, string _Version, string _Date, int _FirstYear
                         , string _ProductCode1, string _ProductCode2, int _VersionInfoID, int _Value1, int _Value2 )
        {
            ProductName = _ProductName;
            Version = _Version;
            Date = _Date;
            FirstYear = _FirstYear;
            ProductCode1 = _ProductCode1;
            ProductCode2 = _ProductCode2;
            VersionInfoID = _VersionInfoID;
            Value1 = _Value1;
            Value2 = _Value2;
        }

        /// <summary>サポートサイトのアドレス (設定ファイルの SupportWebAddress)</summary>
        public static string SupportWebAddress
        {
            // Returns null when the setting is absent. Callers append paths directly, so the value
            // needs a trailing slash.
            get { return ConfigurationManager.AppSettings["SupportWebAddress"]; }
        }

        /// <summary>起動したバージョンと日時を記録する</summary>
        public void OpenCheck()
        {
            using (var Key = CApp.OpenKey())
            {
                Key.SetValue( "Version", Version );
                // Stored as text in a year-first format that sorts in time order.
                Key.SetValue( "LastOpen", DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) );
            }
        }
    }
}
