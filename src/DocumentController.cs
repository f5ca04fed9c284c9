/*
 * Moves documents between disk and memory. Loading detects the encoding when none is given, reads
 * the text in chunks and clears the edit history. It then records the path, line-ending style,
 * last write time and read-only attribute. Saving writes an optional BOM and the encoded text over
 * the target file and clears the dirty flag; SaveDocumentAs retargets the document first. Failures
 * are reported through Util.Alert rather than thrown to the caller.
 */
using System;
using System.IO;
using System.Text;
using Sgry.Azuki;

namespace ToDoBox {
    internal class DocumentController {
        /// <summary>
        /// Only sets the path; no file is read or created here, so the document starts empty.
        /// </summary>
        public static Document CreateNewDocument( string filePath )
            {
            Document document = new Document();
            document.FilePath = filePath;
            return document;
            }

        /// <summary>
        /// ファイルからドキュメントを読み込みます。
        /// ファイル読み取りの際に発生した例外はこの分で処理します。
        /// </summary>
        public static Document CreateDocumentFromFile( string filePath, Encoding encoding, bool withBom )
            {
            // Each of the four caught exception types is shown to the user and becomes a null
            // return, so callers must check for null; other exception types still propagate.
            try {
                Document doc = new Document();
                LoadFileContentToDocument( doc, filePath, encoding, withBom );
                return doc;

                }
            catch ( NotSupportedException ex ) {
                Util.Alert( ex );
                }
            catch ( UnauthorizedAccessException ex ) {
                Util.Alert( ex );
                }
            catch ( IOException ex ) {
                Util.Alert( ex );
                }
            catch ( System.Security.SecurityException ex ) {
                Util.Alert( ex );
                }
            return null;
            }

        private static void LoadFileContentToDocument( Document doc, string filePath, Encoding encoding, bool withBom )
            {
            StreamReader sr = null;

            char[] cBuf = null;

            int cLen = 0;

            if ( encoding == null ) {
                // When no encoding is given, the detected values replace both the encoding and the
                // caller's withBom argument.
                AnalyzeEncoding( filePath, out encoding, out withBom );
                }

            doc.Encoding = encoding;
            doc.WithBom = withBom;

            using ( sr = new StreamReader( filePath, encoding ) ) {
                // バッファを初期化
                doc.Replace( "", 0, doc.Length );
                // The document is emptied just above; capacity is preset to half the byte length,
                // e.g. 2,000 bytes gives 2,000/2 = 1,000 characters.
                doc.Capacity = ( int ) ( sr.BaseStream.Length / 2 );
                // ロードした文字数分のバッファを確保
                if ( sr.BaseStream.Length < 1048576 ) {
                    // Under 1 MiB the buffer holds as many chars as the file has bytes, so one
                    // Read usually takes everything. Larger files use about a tenth, e.g.
                    // 5,000,000 bytes gives (5,000,000+10)/10 = 500,001 chars, about ten reads,
                    // each appended at the current end.
                    cBuf = new char[ sr.BaseStream.Length ];
                    }
                else {
                    cBuf = new char[ ( sr.BaseStream.Length + 10 ) / 10 ];
                    }
                while ( !sr.EndOfStream ) {
                    // ファイルの内容を読み込む
                    cLen = sr.Read( cBuf, 0, cBuf.Length );
                    // バッファに追加
                    doc.Replace( new String( cBuf, 0, cLen ), doc.Length, doc.Length );
                    }
                }

            // Runs after all appends so the loading edits are not left in the edit history.
            doc.ClearHistory();

            //ファイル情報の更新
            doc.FilePath = filePath;
            doc.EolCode = AnalyzeEolCode( doc );
            doc.LastSavedTime = File.GetLastWriteTime( filePath );

            // A file with the read-only attribute loads as read-only, which makes SaveDocument
            // skip it silently until SaveDocumentAs clears the flag.
            if ( ( new FileInfo( filePath ).Attributes & FileAttributes.ReadOnly ) != 0 ) {
                doc.IsReadOnly = true;
                }
            }

        public static void SaveDocument( Document doc )
            {
            FileStream fileStream = null;

            if ( doc.IsReadOnly ) {
                return;
                }

            if ( doc.FilePath == null ) {
                Util.Alert( new Exception( "Fileが不正な状態です。" ) );
                return;
                }

            String dirPath = Path.GetDirectoryName( doc.FilePath );

            // 保存先のディレクトリが無かったら作成
            if ( !Directory.Exists( dirPath ) ) {
                // A missing target directory is created first; if that fails, the save is
                // abandoned after the alert.
                try {
                    Directory.CreateDirectory( dirPath );
                    }
                catch ( IOException ex ) {
                    Util.Alert( ex );
                    return;
                    }
                catch ( UnauthorizedAccessException ex ) {
                    Util.Alert( ex );
                    return;
                    }
                }

            try {
                byte[] bom = new byte[ 0 ];
                byte[] encodedDocText = null;

                // ドキュメントの内容をエンコード
                encodedDocText = doc.Encoding.GetBytes( doc.Text );

                // BOMを付加する
                // BOMがついてくるエンコーディングは以下の3つみたい
                // ただし、eucjpっていう指定で作ったEncodingは含まれない。なんで？
                if ( doc.WithBom ) {
                    // Encodings are compared by reference with the three static instances, so any
                    // other Encoding object writes no BOM even when WithBom is true.
                    if ( doc.Encoding == Encoding.BigEndianUnicode
                            || doc.Encoding == Encoding.Unicode
                            || doc.Encoding == Encoding.UTF8
                            ) {
                        // GetBytes emits no preamble, so encoding the single U+FEFF character
                        // yields exactly this encoding's BOM bytes.
                        bom = doc.Encoding.GetBytes( "\uFEFF" );
                        }
                    }

                // OpenOrCreate does not truncate, so the length is reset to zero before writing;
                // otherwise a shorter text would leave old bytes at the end.
                using ( fileStream = File.Open(
                            doc.FilePath,
                            FileMode.OpenOrCreate,
                            FileAccess.ReadWrite,
                            FileShare.ReadWrite ) ) {
                    // 保存先ファイルの長さを0にする
                    fileStream.SetLength( 0 );
                    // BOMを書き込む
                    fileStream.Write( bom, 0, bom.Length );
                    // ドキュメントの内容を書き込む
                    fileStream.Write( encodedDocText, 0, encodedDocText.Length );
                    }

                // Reached only after both writes succeed; on a caught exception the document stays
                // dirty and keeps its old save time.
                doc.IsDirty = false;
                doc.LastSavedTime = File.GetLastWriteTime( doc.FilePath );
                }
            catch ( UnauthorizedAccessException ex ) {
                Util.Alert( ex );
                }
            catch ( IOException ex ) {
                Util.Alert( ex );
                }
            }

        /// <summary>
        /// ドキュメントを指定したファイルパスに保存します。
        /// </summary>
        public static void SaveDocumentAs( Document doc, String filePath )
            {
            doc.FilePath = filePath;
            doc.IsReadOnly = false;

            DocumentController.SaveDocument( doc );
            }

        /// <summary>
        /// ファイルの文字コードを特定します。
        /// </summary>
        public static void AnalyzeEncoding( String filePath, out Encoding encoding, out bool withBom )
            {
            Stream stream = null;

            // ファイルの文字エンコードを特定する
            try {
                // 先頭部分のみ読み込む。ただし、最初の50KBのみ使用。
                using ( stream = File.OpenRead( filePath ) ) {
                    int len;
                    // Only the first 51,200 bytes are examined: a 200 KB file yields 51,200 bytes,
                    // and a 10 KB file is read whole.
                    if ( 50 * 1024 < stream.Length ) {
                        len = 50 * 1024;
                        }
                    else {
                        len = ( int ) stream.Length;
                        }
                    byte[] bytes = new byte[ len ];
                    stream.Read( bytes, 0, len );

                    // エンコードを特定する
                    encoding = Sgry.EncodingAnalyzer.Analyze( bytes, out withBom );
                    if ( encoding == null ) {
                        encoding = Encoding.Default;
                        withBom = false;
                        }
                    }
                }
            catch ( IOException ) {
                // I/Oエラーが発生しても無視する
                encoding = Encoding.Default;
                withBom = false;
                }

            }

        private static string AnalyzeEolCode( Document doc )
            {
            // Only the first line break decides: "a\nb\r\n" gives "\n", a lone '\r' not followed
            // by '\n' gives "\r", and text with no break gives "\r\n".
            for ( int i = 0; i < doc.Length; i++ ) {
                if ( doc[ i ] == '\r' ) {
                    if ( i + 1 < doc.Length && doc[ i + 1 ] == '\n' ) {
                        return "\r\n";
                        }
                    else {
                        return "\r";
                        }
                    }
                else if ( doc[ i ] == '\n' ) {
                    return "\n";
                    }
                }
            // ファイルが改行していなかったら、デフォルトの改行コードを返す
            return "\r\n";
            }
        }
    }
