/*
 * Read-only event data for WindowStateChanged, carrying the state BaseForm's WndProc applied after
 * a minimize, maximize or restore system command; the value is fixed at construction.
 */
using System;
using System.Windows.Forms;

namespace ToDoBox {
    // ================================================================ //

    /// <summary>
    /// ウィンドウの状態変更時に発生するイベント用のデータを格納します。
    /// </summary>
    public class WindowStateChangedEventArgs : EventArgs {
        private FormWindowState _WindowState;

        public WindowStateChangedEventArgs( FormWindowState windowState )
            {
            _WindowState = windowState;
		    }

        public FormWindowState WindowState {
            get {
                return _WindowState;
                }
            }

	    }
    }
