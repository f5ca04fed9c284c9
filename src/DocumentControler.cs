using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security;
using Sgry;

namespace ToDoBox
{
	/// <summary>
	/// Creates, loads and saves Documents and detects their encoding and line endings.
	/// </summary>
	class DocumentControler
	{
		/// <summary>
		/// 新規ドキュメントを作成します。
		/// </summary>
		public static Document CreateNewDocument(string filePath)
		{
			var doc = new Document();
			doc.FilePath = filePath;

			return doc;
		}

		/// <summary>
		/// 指定ファイルの内容を読み込んだドキュメントを作成します。
		/// </summary>
		public static Document CreateDocumentFromFile(string filePath, Encoding encoding, bool withBom)
		{
			// Returns null after alerting for the caught I/O and permission errors; other
			// exceptions propagate to the caller.
			try
			{
				var doc = new Document();

				LoadFileContentToDocument(doc, filePath, encoding, withBom);

				return doc;
			}
			catch (NotSupportedException ex)
			{
				Util.Alert(ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				Util.Alert(ex);
			}
			catch (IOException ex)
			{
				// 要求された open が Directory だったり、
				// デバイスが準備できてなかったりした場合
				Util.Alert(ex);
			}
			catch (SecurityException ex)
			{
				Util.Alert(ex);
			}

			return null;
		}

		private static void LoadFileContentToDocument(Document doc, string filePath, Encoding encoding, bool withBom)
		{
			StreamReader sr = null;
			char[] buffer = null;
			int charCount;

			// A null encoding means "detect". The detected BOM flag then replaces the one passed
			// in.
			if (encoding == null)
			{
				AnalyzeEncoding(filePath, out encoding, out withBom);
			}
			doc.Encoding = encoding;
			doc.WithBom = withBom;

			using (sr = new StreamReader(filePath, encoding))
			{
				// 既存コンテンツを叩き壊した上でバッファサイズ最適化
				doc.Replace("", 0, doc.Length);
				// Capacity is half the byte length, so a 2,000,000-byte file reserves 1,000,000
				// chars.
				doc.Capacity = (int)(sr.BaseStream.Length / 2);   // 変換後は半分に減るだろう...とする

				// ファイルが大きい場合とそうでない場合とでバッファサイズに差をつける
				// １ＭＢ以下ならば一度にどんと取ってしまう
				if (sr.BaseStream.Length < (1024 * 1024))
				{
					buffer = new char[(sr.BaseStream.Length)];
				}
				// １ＭＢを超える場合は一度に読まず１０回に分けて処理する
				else
				{
					// The file is read in about ten chunks. For example, 2,000,000 bytes gives a
					// 200,001-char buffer.
					buffer = new char[(sr.BaseStream.Length + 10) / 10];
				}

				// ストリームの終端に達するまで buffer ずつ読み込んでゆく
				while (!sr.EndOfStream)
				{
					charCount = sr.Read(buffer, 0, buffer.Length);
					// Each chunk is appended at the current end of the document.
					doc.Replace(new string(buffer, 0, charCount), doc.Length, doc.Length);
				}
			}

			// UNDO履歴をクリア
			doc.ClearHistory();

			// 全体が読み終わるまで「ファイルパス」を更新しないで待っていたのは、
			// Document.IsDirty プロパティが、 FilePath が null でないかどうかを
			// 「ファイルを読み込み中かどうか」の判定に使って高速化しているから。
			doc.FilePath = filePath;

			// Runs after the whole text is loaded, because detection scans the document content.
			doc.EolCode = AnalyzeEolCode(doc);

			doc.LastSavedTime = File.GetLastWriteTime(filePath);

			// The file system read-only attribute makes the document read-only, which later blocks
			// SaveDocument.
			if ((new FileInfo(filePath).Attributes & FileAttributes.ReadOnly) != 0)
			{
				doc.IsReadOnly = true;
			}
		}

		/// <summary>
		/// 既存のファイルにドキュメントの内容を書き込みます。
		/// </summary>
		public static void SaveDocument(Document doc)
		{
			FileStream fs = null;

			// 読み込み専用ならばあきらめる
			if (doc.IsReadOnly) return;

			// Document が、 ファイル に紐付けされているかどうか確認
			if (doc.FilePath == null)
			{
				Util.Alert(new Exception("Fileが不正な状態です。"));
				return;
			}

			// 保存先のディレクトリが無ければ掘る
			string dirForSave = Path.GetDirectoryName(doc.FilePath);	// 保存先ディレクトリパスを取得
			if (!Directory.Exists(dirForSave))				// 無かったら...
			{
				try
				{
					Directory.CreateDirectory(dirForSave);		// ディレクトリ作る
				}
				catch (IOException ex)
				{
					Util.Alert(ex);
					return;
				}
				catch (UnauthorizedAccessException ex)
				{
					Util.Alert(ex);
					return;
				}
			}

			// 文字コードごとの BOM , 改行コードに変換
			try
			{
				byte[] bom = new byte[0];
				byte[] contents = null;

				// Convert to byte array using specific encoding
				contents = doc.Encoding.GetBytes(doc.Text);

				// Prepare BOM to be inserted to the head of file
				if (doc.WithBom)
				{
					// If the encoding is Unicode-based ...
					if (doc.Encoding == Encoding.BigEndianUnicode
						|| doc.Encoding == Encoding.Unicode
						|| doc.Encoding == Encoding.UTF8)
					{
						// Encoding U+FEFF yields the BOM in that encoding's byte order. For UTF-8
						// that is EF BB BF.
						bom = doc.Encoding.GetBytes("\uFEFF");
					}
					// For non-Unicode encoding, do not insert BOM
				}

				// save data
				using (fs = File.Open(doc.FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					// OpenOrCreate does not truncate, so without this a shorter save would leave
					// old bytes at the end.
					fs.SetLength(0);
					fs.Write(bom, 0, bom.Length);
					fs.Write(contents, 0, contents.Length);
				}

				// Dirty フラグを戻す
				doc.IsDirty = false;

				// Records the write time the file system actually stored, not the clock time.
				doc.LastSavedTime = File.GetLastWriteTime(doc.FilePath);
			}
			catch (UnauthorizedAccessException ex)
			{
				// 権限がない場合は拒絶
				Util.Alert(ex);
			}
			catch (IOException ex)
			{
				// デバイスが準備できていない場合
				Util.Alert(ex);
			}
		}

		/// <summary>
		/// Documentに新たなファイルパスを設定後、そのファイルに書き込みます
		/// </summary>
		public static void SaveDocumentAs(Document doc, string filePath)
		{
			doc.FilePath = filePath;

			// Clearing read-only lets SaveDocument proceed instead of returning early.
			doc.IsReadOnly = false;
			SaveDocument(doc);
		}

		public static void AnalyzeEncoding(string filePath, out Encoding encoding, out bool withBom)
		{
			Stream stream = null;
			try
			{
				// 読み込み用 Stream を開く
				using (stream = File.OpenRead(filePath))
				{
					// 解析用 buffer を用意する (最大 50 KB)
					int count;
					// Only the first 51,200 bytes are sampled. An empty file gives an empty
					// buffer.
					if (51200 < stream.Length)  count = 51200;
					else                        count = (int)stream.Length;
					byte[] buffer = new byte[count];

					// ファイルの内容をメモリに読み込む
					stream.Read(buffer, 0, count);

					// 文字コード解析器により解析
					encoding = EncodingAnalyzer.Analyze(buffer, out withBom);
					// If the analyzer cannot decide, the system default encoding is used without a
					// BOM.
					if (encoding == null)
					{
						encoding = Encoding.Default;
						withBom = false;
					}
				}
			}
			catch (IOException)
			{
				// ファイルを読み込もうとした結果 IOException が投げられた場合はファイルが存在しない。
				// ファイルが存在しない場合、 Default encoding が使用され BOM なしとする。
				// このハンドラは、 FileNotFoundException および DirectoryNotFoundException をここで補足する。
				encoding = Encoding.Default;
				withBom = false;
			}
		}

		/// <summary>
		/// EOLコードを判定
		/// </summary>
		private static string AnalyzeEolCode(Document doc)
		{
			// Returns the first line break found, so "a\r\nb" gives "\r\n".
			for (int i = 0; i < doc.Length; i++)
			{
				if (doc[i] == '\r')
				{
					if (i + 1 < doc.Length && doc[i + 1] == '\n') return "\r\n";
					else return "\r";
				}
				else if (doc[i] == '\n') return "\n";
			}
			// Text with no line break defaults to CRLF.
			return "\r\n";
		}
	}
}
