/*
 * Shared helpers: folder paths under the user's ApplicationData folder, XML file load and save
 * through XIO, tag lookups that return an empty string instead of null, and message boxes.
 * Settings, Trunk and Temp folders all sit under ApplicationData\ProductName; only
 * GetDirPathWithCreate makes a folder exist on disk. The two SaveXmlFileByTag overloads follow
 * load, replace, then save, so the file is written only after every replacement has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
namespace ToDoBox
{
  internal static class Util
  {
    public delegate string FolderSelector();
    /// <summary>
    /// <para>フォルダパスを取得し、フォルダがなければ作成します。</para>
    /// <para>選択するフォルダはdelegateで指定します。</para>
    /// </summary>
    /// <param name="folderSelector"></param>
    /// <returns>フォルダパス</returns>
    public static string GetDirPathWithCreate(FolderSelector folderSelector)
    {
      // The delegate is called once, and the same path is both checked and returned.
      string folderPath = folderSelector();
      if (!System.IO.Directory.Exists(folderPath))
      {
        // CreateDirectory also creates any missing parent folders, such as the product folder
        // above Settings.
        System.IO.Directory.CreateDirectory(folderPath);
      }
      return folderPath;
    }
    /// <summary>
    /// 本アプリケーションの設定フォルダパスを返します。
    /// </summary>
    /// <returns>設定フォルダパス</returns>
    public static string GetAppSettingDir()
    {
      return GetAppDefaultDir() + @"\Settings";
    }
    /// <summary>
    /// 本アプリケーションの文章データを保存するフォルダパスを返します。
    /// </summary>
    /// <returns>文章データを保存するフォルダパス</returns>
    public static string GetAppTrunkDir()
    {
      return GetAppDefaultDir() + @"\Trunk";
    }
    /// <summary>
    /// 本アプリケーションの一時ファイルを保存するフォルダパスを返します。
    /// </summary>
    /// <returns>一時ファイルを保存するフォルダパス</returns>
    public static string GetAppTempDir()
    {
      return GetAppDefaultDir() + @"\Temp";
    }
    /// <summary>
    /// 本アプリケーションの既定フォルダパスを返します。(private)
    /// </summary>
    /// <returns>既定フォルダパス</returns>
    private static string GetAppDefaultDir()
    {
      return
        string.Format(@"{0}\{1}",
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        Application.ProductName);
    }
    /// <summary>
    /// 指定した内容でXMLファイルを保存します。
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    /// <param name="xmlRoot">ルートとなるXML要素</param>
    public static void SaveXmlFile(String filePath, XElement xmlRoot)
    {
      XIO xioSave = new XIO(xmlRoot);
      //保存する条件に合っているか
      if (xioSave.HasRoot())
      {
        // When the check fails, nothing is written and the existing file is left as it was.
        xioSave.SaveXML(filePath);
      }
    }
    public static void SaveXmlFileByTag(string filePath, string tag, object value)
    {
      // The file must exist, because otherwise the root is null and the replace step cannot find
      // the tag; the tag must also name an element that is not empty, or ReplaceValueByTag throws.
      XIO xioLoad = new XIO();
      xioLoad.LoadXML(filePath);
      xioLoad.ReplaceValueByTag(tag, value);
      xioLoad.SaveXML(filePath);
    }
    public static void SaveXmlFileByTag(string filePath, IDictionary<string, object> valueMap)
    {
      XIO xioLoad = new XIO();
      xioLoad.LoadXML(filePath);
      // Any throw inside this loop happens before SaveXML, so the file on disk stays unchanged.
      foreach (var pair in valueMap)
      {
        xioLoad.ReplaceValueByTag(pair.Key, pair.Value);
      }
      xioLoad.SaveXML(filePath);
    }
    /// <summary>
    /// XMLファイルを読み込んで返します。 XMLファイルが存在しなければnullを返します。
    /// </summary>
    /// <param name="filePath">XMLファイルのパス</param>
    /// <returns>XMLファイル</returns>
    public static XElement LoadXmlFile(string filePath)
    {
      XIO xioLoad = new XIO();
      xioLoad.LoadXML(filePath);
      // Null when the path is empty or the file does not exist; callers such as LoadPreferences
      // treat null as "no file yet".
      return xioLoad.RootElement;
    }
    public static string GetValueByTag(XElement element, String tag)
    {
      try
      {
        string value = XIO.GetValueByTag(element, tag);
        // Null from XIO, meaning no child elements or no matching tag, becomes an empty string, so
        // callers can check Length or call TryParse without a null check.
        return value != null ? value : "";
      }
      catch (InvalidOperationException)
      {
        return "";
      }
    }
    /// <summary>
    /// エラーメッセージ表示
    /// </summary>
    /// <param name="ex"></param>
    public static void Alert(Exception ex)
    {
      // Shows only the exception message, with an OK button and a warning icon.
      Alert(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    public static DialogResult Alert(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      return Alert(text, buttons, icon, MessageBoxDefaultButton.Button1);
    }
    public static DialogResult Alert(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
      // Every overload ends here with the same fixed caption, and the returned DialogResult tells
      // which button was pressed.
      return MessageBox.Show(text, "Ann", buttons, icon, defaultButton);
    }
  }
}
