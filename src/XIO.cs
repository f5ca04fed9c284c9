using System;
using System.Linq;
using System.Xml.Linq;
namespace ToDoBox
{
  /// <summary>
  /// A null root means nothing is loaded. SaveXML then writes nothing.
  /// </summary>
  class XIO
  {
    private XElement _XRoot;
    public XElement RootElement { get { return _XRoot; } set { _XRoot = value; } }
    /// <summary>
    /// XElementが空の場合を考慮して新規にXIO作る際に用いてください。
    /// </summary>
    public XIO() { }
    /// <summary>
    /// ルート要素からXIO作る
    /// </summary>
    /// <param name="root"></param>
    public XIO(XElement root)
    {
      if (root == null)
        throw new ArgumentNullException("root");
      RootElement = root;
    }
    /// <summary>
    /// XMLFileがNullでないか
    /// </summary>
    /// <returns></returns>
    public bool HasRoot()
    {
      return RootElement != null;
    }
    /// <summary>
    /// XMLファイルを読み込む 指定したファイルが無ければRootElementはnullを返す
    /// </summary>
    /// <param name="filePath">ファイルパス</param>
    public void LoadXML(string filePath)
    {
      if (string.IsNullOrEmpty(filePath) == false)
      {
        if (System.IO.File.Exists(filePath))
        {
          // A malformed file throws XmlException here, and it is not caught.
          RootElement = XElement.Load(filePath);
        }
        else
        {
          RootElement = null;
        }
      }
      else
      {
        RootElement = null;
      }
    }
    /// <summary>
    /// RootElementを指定したファイル名をファイルに保存します
    /// </summary>
    /// <param name="filePath">保存するファイルのパス</param>
    public void SaveXML(string filePath)
    {
      if (RootElement != null)
      {
        RootElement.Save(filePath);
      }
    }
    /// <summary>
    /// [RootElement]全要素
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.IEnumerable<XElement> GetAllElements()
    {
      return GetAllElements(RootElement);
    }
    /// <summary>
    /// [指定要素XElement]全要素
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static System.Collections.Generic.IEnumerable<XElement> GetAllElements(XElement element)
    {
      // Returns null, not an empty sequence, when there are no children.
      if (element.HasElements)
      {
        return element.Elements();
      }
      return null;
    }
    /// <summary>
    /// [RootElement]タグ名で要素取得
    /// </summary>
    /// <param name="tag">タグ名</param>
    /// <returns></returns>
    public XElement GetElementByTag(string tag)
    {
      return GetElementByTag(RootElement, tag);
    }
    /// <summary>
    /// [指定要素XElement]タグ名で要素取得
    /// </summary>
    /// <param name="element"></param>
    /// <param name="tag"></param>
    /// <returns></returns>
    public static XElement GetElementByTag(XElement element, string tag)
    {
      if (element.HasElements)
      {
        System.Collections.Generic.IEnumerable<XElement> ieOutput = element.Descendants(tag);
        // Descendants searches every depth, and the first match in document order wins. If the
        // element has children but none named tag, the result is null.
        return ieOutput.FirstOrDefault();
      }
      return null;
    }
    /// <summary>
    /// [RootElement]複数タグ名から要素リストを取得
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.IEnumerable<XElement> GetElementsListByTag(string tag)
    {
      // Returns null when no element matches.
      System.Collections.Generic.IEnumerable<XElement> output = RootElement.Descendants(tag);
      //XMLの要素が１つ以上ならreturn
      if (output.ToList<XElement>().Count > 0)
        return output;
      return null;
    }
    /// <summary>
    /// [XElement]タグ名から値取得
    /// </summary>
    /// <param name="element"></param>
    /// <param name="tag"></param>
    /// <returns></returns>
    public static string GetValueByTag(XElement element, string tag)
    {
      if (element.HasElements)
      {
        System.Collections.Generic.IEnumerable<XElement> ieOutput = element.Descendants(tag);
        if (ieOutput.Count() > 0)
        {
          // Value concatenates all text beneath the match.
          return ieOutput.First().Value;
        }
        return null;
      }
      return null;
    }
    /// <summary>
    /// [XIO]タグ名から要素の置き換え
    /// </summary>
    /// <param name="element"></param>
    /// <param name="tag"></param>
    public void ReplaceElementByTag(XElement element, string tag)
    {
    }
    public void ReplaceValueByTag(string tag, Object value)
    {
      ReplaceValueByTag(RootElement, tag, value);
    }
    /// <summary>
    /// [XElement]タグ名から値置き換え    
    /// </summary>
    /// <param name="element"></param>
    /// <param name="tag"></param>
    /// <param name="value"></param>
    public static void ReplaceValueByTag(XElement element, string tag, Object value)
    {
      XElement elem = GetElementByTag(element, tag);
      // IsEmpty is true for a self-closing element such as <Tag/>, so such elements cannot be
      // filled in.
      if (elem == null || elem.IsEmpty)
        throw new Exception("element is null or empty.");
      // SetValue formats with XML rules: bools as "true"/"false" and numbers culture-invariant.
      elem.SetValue(value);
    }
  }
}
