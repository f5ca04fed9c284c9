/*
 * Text document built on the Azuki editor document that adds a file path, display name, character
 * encoding, BOM flag and last-save time. DocumentController fills these in when loading and reads
 * them when saving.
 */
using System;
using System.IO;
using System.Text;
using Sgry.Azuki;

namespace ToDoBox {
    public class Document : Sgry.Azuki.Document {

        private String _FilePath;
        private bool _WithBom;
        private String _DisplayName;

        private DateTime _LastSavedTime;

        private Encoding _Encoding = Encoding.Default;

        public Document()
            {
            }

        public String DisplayName {
            get {
                // A set file path always wins; the stored name is used only while FilePath is
                // null.
                if ( _FilePath != null ) {
                    return Path.GetFileName( _FilePath );
                    }
                return _DisplayName;
                }
            set {
                _DisplayName = value;
                }
            }

        public String DisplayNameWithFlags {
            get {
                if ( this.IsDirty ) {
                    return this.DisplayName + '*';
                    }
                return this.DisplayName;
                }
            }

        public String FilePath {
            get {
                return _FilePath;
                }
            set {
                // Keeps the stored name in step with the path, so a name set earlier through
                // DisplayName is replaced by the file name.
                _DisplayName = Path.GetFileName( value );
                _FilePath = value;
                }
            }

        public Encoding Encoding {
            get {
                return _Encoding;
                }
            set {
                _Encoding = value;
                }
            }

        public bool WithBom {
            get {
                return _WithBom;
                }
            set {
                _WithBom = value;
                }
            }

        public DateTime LastSavedTime {
            get {
                return _LastSavedTime;
                }
            set {
                _LastSavedTime = value;
                }
            }

        public override String ToString()
            {
            return this.DisplayNameWithFlags;
            }
        }
    }
