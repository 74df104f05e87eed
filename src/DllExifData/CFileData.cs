using System.IO;

namespace DllExifData
{
    /// <summary>JPEG ファイルの付属情報 (APP1 "Exif" セグメントをファイルにあるまま保持する)</summary>
    public class CFileData
    {
        /// <summary>マーカー FF E1 からの APP1 セグメント全体 (無い時は null)</summary>
        internal byte[] ExifSegment;

        /// <summary>JPEG ファイルの Exif セグメントを読み込む</summary>
        public void GetFileData( string _FileName )
        {
            byte[] Jpeg = File.ReadAllBytes( _FileName );
            ExifSegment = null;
            // SOI の後、画像データ (SOS) までのセグメントをたどる
            for (int Pos = 2; Pos + 4 <= Jpeg.Length && Jpeg[Pos] == 0xFF && Jpeg[Pos + 1] != 0xDA;)
            {
                int Length = (Jpeg[Pos + 2] << 8) | Jpeg[Pos + 3];
                if (Jpeg[Pos + 1] == 0xE1 && Length >= 8 && Pos + 10 <= Jpeg.Length
                    && System.Text.Encoding.ASCII.GetString( Jpeg, Pos + 4, 6 ) == "Exif\0\0")
                {
                    ExifSegment = new byte[Length + 2];
                    System.Array.Copy( Jpeg, Pos, ExifSegment, 0, ExifSegment.Length );
                    return;
                }
                Pos += Length + 2;
            }
        }
    }
}
