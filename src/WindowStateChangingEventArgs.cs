/*
 * Carries the window state a form is about to take; as a CancelEventArgs, a handler can set Cancel
 * to reject the change.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace ToDoBox
{
  public class WindowStateChangingEventArgs : CancelEventArgs
  {
    private FormWindowState _WindowState;
    public WindowStateChangingEventArgs(FormWindowState windowState)
    {
      _WindowState = windowState;
    }
    /// <summary>
    /// 状態
    /// </summary>
    public FormWindowState WindowState { get { return _WindowState; } }
  }
}
