/*
 * Entry point: enables visual styles, calls CApp.Setup with the application's key path, sets the
 * text rendering default, then runs CMainForm until it closes.
 */
using System;
using System.Windows.Forms;
using DllShare;

namespace BitMapEditor {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            CApp.Setup( "Software\\TaltaVia\\BitMapEditor\\" );
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run( new CMainForm() );
        }
    }
}
