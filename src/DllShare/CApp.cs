/*
 * Shared program helpers: a registry path that Setup must store before OpenKey is used, and the
 * first user argument from the command line.
 */
using System;
using Microsoft.Win32;

namespace DllShare
{
    /// <summary>アプリケーション共通処理</summary>
    public static class CApp
    {
        /// <summary>プログラムの記録を置くレジストリキー (HKEY_CURRENT_USER 以下)</summary>
        internal static string RegistryPath;

        /// <summary>レジストリパスを保持する</summary>
        public static void Setup( string _RegistryPath )
        {
            RegistryPath = _RegistryPath;
        }

        /// <summary>プログラムのキーを開く (無ければ作成)</summary>
        internal static RegistryKey OpenKey()
        {
            // CreateSubKey opens the key if it exists or creates it. Callers dispose the key it
            // returns.
            return Registry.CurrentUser.CreateSubKey( RegistryPath );
        }

        /// <summary>コマンドラインの最初の引数 (無い時は null)</summary>
        public static string GetCommandLineFirst()
        {
            string[] Args = Environment.GetCommandLineArgs();
            // Element 0 is the program itself, so the first user argument is at index 1.
            return Args.Length > 1 ? Args[1] : null;
        }
    }
}
