/*
 * Holds the user's preferences: the save folder path, whether the task tray is used, and the
 * hotkey modifier flags as an int.
 */
namespace ToDoBox
{
  public class PrefBean
  {
    private string _saveDirPath = "";
    private bool _useTaskTray =  false;
    /// <summary>
    /// Starts at 0, which is no modifier, until a loaded or default value is assigned.
    /// </summary>
    private int _actvHotKeyModfrs;

    public string SaveDirPath
    {
      get { return _saveDirPath; }
      set { _saveDirPath = value; }
    }
    public bool UseTaskTray
    {
      get { return _useTaskTray; }
      set { _useTaskTray = value; }
    }
    public int ActivateHotKeyModifiers
    {
      get { return _actvHotKeyModfrs; }
      set { _actvHotKeyModfrs = value; }
    }
    /// <summary>
    /// ホットキー用のキー修飾子です。
    /// </summary>
    public enum KeyModifiers
    {
      /// <summary>
      /// Each value is its own bit, so they are combined with OR; for example Control | Alt gives 2
      /// | 1 = 3.
      /// </summary>
      None = 0x0000,
      Alt = 0x0001,
      Control = 0x0002,
      Shift = 0x0004,
      Win = 0x0008
    }
  }
}
