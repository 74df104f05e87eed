/*
 * Tests version behaviour: the registry record written at start, the version dialog's labels, the
 * manual check from the menu and CAutoVersionCheck. Site serves HTTP at
 * CShareData.SupportWebAddress on a background thread. It answers every request with a fixed
 * version string and counts requests for /version/30.txt. Once it is disposed, checks find nothing
 * listening. The asserts take the program's own version to be 2.3.4.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DllShare;
using Microsoft.Win32;
using Xunit;

namespace BitMapEditor.Tests
{
    /// <summary>The start record, the version dialog and the version checks.</summary>
    public class VersionTests
    {
        /// <summary>The support site, answering the newest version on this machine at SupportWebAddress.</summary>
        private sealed class Site : IDisposable
        {
            private readonly HttpListener Listener = new HttpListener();
            /// <summary>
            /// Counts only requests for the path /version/30.txt; other paths get the same answer
            /// but are not counted.
            /// </summary>
            internal int Requests;

            internal Site( string newest )
            {
                Listener.Prefixes.Add( CShareData.SupportWebAddress );
                Listener.Start();
                // GetContext blocks until a request arrives; Close in Dispose makes it throw
                // HttpListenerException, which ends the loop, and IsBackground keeps the thread
                // from holding the process open.
                new Thread( () =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = Listener.GetContext();
                            Requests += context.Request.Url.AbsolutePath == "/version/30.txt" ? 1 : 0;
                            // Every request gets the same ASCII body, whatever its path.
                            byte[] body = Encoding.ASCII.GetBytes( newest );
                            context.Response.OutputStream.Write( body, 0, body.Length );
                            context.Response.Close();
                        }
                    }
                    catch (HttpListenerException)
                    {
                    }
                } ) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                Listener.Close();
            }
        }

        [Fact]
        public void VersionCheckTellsNewerNewestOrCouldNotCheck()
        {
            using (CMainForm form = Ui.Start( null ))
            {
                Action check = () => Ui.Menu( form, "バージョンアップチェックToolStripMenuItem" );
                using (new Site( "2.10.0" ))
                {
                    // 2.10.0 against 2.3.4 must count as newer, so parts are compared as numbers
                    // (10 > 3), not as text, where "2.1" would sort before "2.3".
                    Assert.Equal( new[] { "新しいバージョン 2.10.0 があります。" }, Ui.MessageBoxes( check ) );
                }
                using (new Site( "2.3.4" ))
                {
                    Assert.Equal( new[] { "最新のバージョンです。" }, Ui.MessageBoxes( check ) );
                }
                // Outside any using block nothing is listening, so the check fails and reports
                // that it could not check.
                Assert.Equal( new[] { "バージョンを確認できませんでした。" }, Ui.MessageBoxes( check ) );
            }
        }

        [Fact]
        public void AutomaticCheckRunsOnceADay_AndSpeaksOnlyOfANewerVersion()
        {
            CApp.Setup( Ui.RegistryPath );
            CShareData shareData = Cバージョン情報.GetShareData();
            Action check = () => CAutoVersionCheck.Check( shareData );
            // Deleting LastVersionCheck, with no error if it is missing, makes the next automatic
            // check due again.
            Action forget = () => Registry.CurrentUser.CreateSubKey( Ui.RegistryPath ).DeleteValue( "LastVersionCheck", false );
            forget();
            // With no site running, a failed automatic check shows nothing, unlike the menu check.
            Assert.Empty( Ui.MessageBoxes( check ) );
            forget();
            using (Site site = new Site( "2.10.0" ))
            {
                // Two checks in a row give one message and one request, because the first records
                // the check time and the second falls within the same day.
                Assert.Equal( new[] { "新しいバージョン 2.10.0 があります。" }, Ui.MessageBoxes( () => { check(); check(); } ) );
                Assert.Equal( 1, site.Requests );
            }
        }

        [Fact]
        public void StartIsRecordedUnderTheProgramsKey()
        {
            // Removing the whole key first, with no error if it is absent, shows that the values
            // read below are written by Start.
            Registry.CurrentUser.DeleteSubKeyTree( Ui.RegistryPath, false );
            Ui.Start( null ).Dispose();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey( Ui.RegistryPath ))
            {
                Assert.Equal( "2.3.4", key.GetValue( "Version" ) );
                // Only the date prefix in yyyy/MM/dd is checked; whatever follows it is ignored.
                Assert.StartsWith( DateTime.Now.ToString( "yyyy/MM/dd" ), (string)key.GetValue( "LastOpen" ) );
            }
        }

        [Fact]
        public void VersionDialogShowsTheProductData()
        {
            CShareData shareData = Cバージョン情報.GetShareData();
            using (Cバージョン情報 dialog = new Cバージョン情報( shareData ))
            {
                dialog.Show();
                Assert.Equal( shareData.ProductName, dialog.L_製品名.Text );
                Assert.Contains( "2.3.4", dialog.L_バージョン.Text );
                Assert.Equal( "2020/04/15", dialog.L_日付.Text );
                Assert.Contains( "2012-2020", dialog.L_著作権.Text );
                // PB_Icon is a private designer field, so it is read through Ui.Field.
                Assert.NotNull( Ui.Field<PictureBox>( dialog, "PB_Icon" ).Image );
                Assert.NotNull( dialog.Icon );
            }
        }
    }
}
