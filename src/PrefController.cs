/*
 * Reads and writes the user's preferences as the file Pref.xml in the app's settings folder.
 * LoadPreferences loads that file and copies its values into a PrefBean through PutIntoBean; if
 * the file is missing, it first writes a default file and reads from that. SavePreferences turns a
 * PrefBean into the same XML layout with GetPrefXmlFromBean and overwrites the file. Reading finds
 * each value by its tag name at any depth, so only the tag names have to match between writing and
 * reading, not their nesting.
 */
using System;
using System.Xml.Linq;
namespace ToDoBox
{
  internal static class PrefController
  {
    const string preferencesFileName = "Pref.xml";
    const string I_SAVE_DIR = "SaveDirPath";
    const string I_USE_TASK_TRAY = "UseTaskTray";
    const string I_ACTIV_HOT_KEY_MODIFIERS = "ActivateHotKeyModifiers";
    #region 外向け
    /// <summary>
    /// Pref.xmlからPrefBeanに移します。
    /// </summary>
    /// <returns></returns>
    public static PrefBean LoadPreferences()
    {
      // Defaults set here are overwritten, because PutIntoBean assigns every property.
      PrefBean prefBean = new PrefBean();
      //設定フォルダ
      string defaultSettingFolderPath = Util.GetAppSettingDir();
      //ファイルパス
      string filePath =
        string.Format(
          @"{0}\{1}",
          defaultSettingFolderPath,
          preferencesFileName);
      //XmlRootをロード
      XElement root = Util.LoadXmlFile(filePath);
      //ユーザーの「保存先パス」などの設定がなければ
      if (root == null)
      {
        //pref.xmlを新規保存
        root = SaveDefaultPreferences();
      }

      //Bean化
      PutIntoBean(root, prefBean);
      // The settings folder is not created on this path when the file already exists;
      // SavePreferencesXml creates it when a file is written.
      return prefBean;
    }
    /// <summary>
    /// 指定したPrefBeanをpref.xmlに保存します。
    /// </summary>
    /// <param name="pref"></param>
    public static void SavePreferences(PrefBean pref)
    {
      //環境設定をxmlに
      XElement prefXml = GetPrefXmlFromBean(pref);
      // The whole file is rebuilt from the bean, so elements that GetPrefXmlFromBean does not
      // write are not kept.
      SavePreferencesXml(prefXml);
    }
    #endregion
    #region 内部
    /// <summary>
    /// DefaultのPrefをpref.xmlに保存します。
    /// </summary>
    private static XElement SaveDefaultPreferences()
    {
      //かんきょうせってい
      PrefBean pref = new PrefBean();
      // The method group is passed as the FolderSelector delegate, so the Trunk folder is created
      // on disk if it is missing.
      pref.SaveDirPath = Util.GetDirPathWithCreate(Util.GetAppTrunkDir);
      pref.UseTaskTray = false;
      // Defaults to Control plus Alt, which is 2 | 1 = 3.
      pref.ActivateHotKeyModifiers = (int)PrefBean.KeyModifiers.Control | (int)PrefBean.KeyModifiers.Alt;

      XElement prefXml = GetPrefXmlFromBean(pref);
      SavePreferencesXml(prefXml);


      // The element is returned so the caller can read it without loading the file again.
      return prefXml;
    }
    /// <summary>
    /// XmlをPref.xmlに保存します。
    /// </summary>
    /// <param name="prefXml"></param>
    private static void SavePreferencesXml(XElement prefXml)
    {
      //設定フォルダ
      string defaultSettingFolderPath = Util.GetDirPathWithCreate(Util.GetAppSettingDir);
      //ファイルパス
      string filePath = 
        string.Format(
          @"{0}\{1}", 
          defaultSettingFolderPath,
          preferencesFileName);
      //保存
      Util.SaveXmlFile(filePath, prefXml);
    }

    /// <summary>
    /// Pref.xmlを生成します。
    /// </summary>
    /// <param name="bean"></param>
    /// <returns></returns>
    private static XElement GetPrefXmlFromBean(PrefBean bean)
    {
      // The bool is written as "true" or "false" and the int as a decimal number, so bool.TryParse
      // and int.TryParse in PutIntoBean can read them back.
      XElement root = new XElement("Settings",
        new XElement("Environment",
          new XElement("TextDrawing",
            new XElement("DrawEolCode", true),
            new XElement("DrawFullWidthSpace", true),
            new XElement(I_SAVE_DIR, bean.SaveDirPath),
            new XElement(I_USE_TASK_TRAY, bean.UseTaskTray),
            new XElement(I_ACTIV_HOT_KEY_MODIFIERS, bean.ActivateHotKeyModifiers)
            )
        ),
        new XElement("Note")
      );
      return root;
    }
    /// <summary>
    /// PrefBeanに格納します。
    /// </summary>
    /// <param name="prefXml"></param>
    /// <param name="pref"></param>
    private static void PutIntoBean(XElement prefXml, PrefBean pref)
    {
      //各PreferenceのBean格納
#region 保存ディレクトリ
      pref.SaveDirPath = Util.GetValueByTag(prefXml, I_SAVE_DIR);
      //ユーザーの「保存先パス」指定が不正であれば
      if (pref.SaveDirPath.Length == 0)
      {
        // An empty value, including a missing tag, falls back to the Trunk path, but this folder
        // is not created here.
        pref.SaveDirPath = Util.GetAppTrunkDir();
      }
#endregion
#region 通知領域に追加
      bool useTask;
      
      // A missing or unreadable value gives an empty string, so TryParse fails and the else branch
      // sets false.
      if (bool.TryParse(Util.GetValueByTag(prefXml, I_USE_TASK_TRAY), out useTask))
      {
        pref.UseTaskTray = useTask;
      }
      else
      {
        pref.UseTaskTray = false;
      }
#endregion
#region アクティブ化ホットキー
      int modfrs;
      if (int.TryParse(Util.GetValueByTag(prefXml, I_ACTIV_HOT_KEY_MODIFIERS), out modfrs))
      {
        pref.ActivateHotKeyModifiers = modfrs;
      }
      else
      {
        // Falls back to the same Control | Alt value (3) that SaveDefaultPreferences writes.
        pref.ActivateHotKeyModifiers = (int)PrefBean.KeyModifiers.Control | (int)PrefBean.KeyModifiers.Alt;
      }
#endregion
    }
    #endregion
  }
}
