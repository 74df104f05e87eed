using System.IO;

namespace DllShare
{
    /// <summary>ファイル判定</summary>
    public static class CFile
    {
        /// <summary>JPEG ファイル (先頭が SOI マーカー FF D8 FF) か</summary>
        public static bool CheckJPGFile( string _FileName )
        {
            byte[] Head = new byte[3];
            using (FileStream Stream = File.OpenRead( _FileName ))
            {
                return Stream.Read( Head, 0, 3 ) == 3 && Head[0] == 0xFF && Head[1] == 0xD8 && Head[2] == 0xFF;
            }
        }
    }
}
