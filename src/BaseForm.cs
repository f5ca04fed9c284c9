/*
 * Adds before-and-after notifications around minimize, maximize and restore requests that arrive
 * as window system commands, and lets the "before" notification cancel them. WndProc intercepts
 * WM_SYSCOMMAND and raises WindowStateChanging with the requested state. If no handler set Cancel,
 * it lets the default processing run and then raises WindowStateChanged with the same state. Other
 * messages and other system commands go straight to the base procedure, so only state changes
 * requested through a system command produce these events.
 */
using System;
using System.Windows.Forms;

namespace ToDoBox {

    // ================================================================ //

    /// <summary>
    /// アプリケーションのフォームのベースフォーム。
    /// </summary>
    public class BaseForm : Form {

        // ================================================================ //
        #region イベント

        /// <summary>
        /// WindowStateが変更される前に発生します。
        /// </summary>
        [System.ComponentModel.Category( "配置" )]
        [System.ComponentModel.Description( "WindowStateが変更される前に発生します。" )]
        public event EventHandler<WindowStateChangingEventArgs>
            WindowStateChanging;

        /// <summary>
        /// WindowStateChangingイベント時に実行。
        /// </summary>
        /// <param name="e">イベント引数。</param>
        /// <returns>キャンセルする場合はtrue。</returns>
        protected bool OnWindowStateChanging( WindowStateChangingEventArgs e ) {
            // Every handler receives the same argument object, so a Cancel set by one handler
            // stays set unless a later handler clears it; the method returns whatever Cancel holds
            // after all handlers have run.
            if ( WindowStateChanging != null ) {
                WindowStateChanging( this, e );
                }

            return e.Cancel;
            }

        /// <summary>
        /// WindowStateが変更された後に発生します。
        /// </summary>
        [System.ComponentModel.Category( "配置" )]
        [System.ComponentModel.Description( "WindowStateが変更された後に発生します。" )]
        public event EventHandler<WindowStateChangedEventArgs>
            WindowStateChanged;

        /// <summary>
        /// WindowStateChangedイベント時に実行。
        /// </summary>
        /// <param name="e">イベント引数。</param>
        protected void OnWindowStateChanged( WindowStateChangedEventArgs e ) {
            if ( WindowStateChanged != null ) {
                WindowStateChanged( this, e );
                }
            }

        #endregion
        // ================================================================ //
        #region WndProc

        /// <summary>
        /// Windowsメッセージのプロシージャ。
        /// </summary>
        /// <param name="m">Windowsメッセージ。</param>
        protected override void WndProc( ref Message m ) {
            const int WM_SYSCOMMAND = 0x112;

            if ( m.Msg == WM_SYSCOMMAND ) {
                // The low four bits of wParam in WM_SYSCOMMAND are used internally by the system,
                // so they are masked off before comparing with the SC_ command codes.
                int command = m.WParam.ToInt32() & 0xfff0;

                switch ( command ) {
                    case 0xF020: // SC_MINIMIZE

                        if ( OnWindowStateChanging( new WindowStateChangingEventArgs( FormWindowState.Minimized ) ) ) {
                            // Returning without calling base.WndProc drops the command, so the
                            // window keeps its current state.
                            return;
                            }

                        base.WndProc( ref m );

                        // Raised only after base.WndProc has processed the command; the reported
                        // state is the one that was requested, not read back from WindowState.
                        OnWindowStateChanged( new WindowStateChangedEventArgs( FormWindowState.Minimized ) );
                        break;

                    case 0xF030: // SC_MAXIMIZE

                        if ( OnWindowStateChanging( new WindowStateChangingEventArgs( FormWindowState.Maximized ) ) ) {
                            return;
                            }

                        base.WndProc( ref m );

                        OnWindowStateChanged( new WindowStateChangedEventArgs( FormWindowState.Maximized ) );
                        break;

                    case 0XF120: // SC_RESTORE

                        if ( OnWindowStateChanging( new WindowStateChangingEventArgs( FormWindowState.Normal ) ) ) {
                            return;
                            }

                        base.WndProc( ref m );

                        OnWindowStateChanged( new WindowStateChangedEventArgs( FormWindowState.Normal ) );
                        break;

                    // Other system commands, such as move, size or close, are passed on unchanged
                    // and raise no events.
                    default:
                        base.WndProc( ref m );
                        break;
                    }
                }

            else {
                base.WndProc( ref m );
                }
            }
        #endregion
        }

    // ================================================================ //
    }
