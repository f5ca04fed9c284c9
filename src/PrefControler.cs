/*
 * Loads and saves the app's preferences as an XML file named Pref.xml in the app settings
 * directory, converting between that XML and a PrefBean. LoadPreferences reads the file, and if it
 * gets no XML it writes a default file first and reads its values from that. Values are looked up
 * by tag name, with fallbacks when parsing fails. Saving always builds a new XML tree from the
 * bean.
 */
using System.Xml.Linq;

namespace ToDoBox
{
    internal static class PrefControler
    {
        private static readonly string preferencesFileName = "Pref.xml";

        public static PrefBean LoadPreferences()
        {
            var pref = new PrefBean();

            var dir = Util.GetAppSettingDir();
            var fpath = string.Format("{0}\\{1}", dir, preferencesFileName);
            var xml = Util.LoadXmlFile(fpath);
            // A null result from Util.LoadXmlFile leads to defaults being written to disk and used
            // in place of the file's contents.
            if (xml == null) xml = SaveDefaultPreferences();

            pref.SaveDirPath = Util.GetValueByTag(xml, "SaveDirPath");
            bool useTaskTray;
            // Any value bool.TryParse rejects, null included, leaves the task tray off.
            if (bool.TryParse(Util.GetValueByTag(xml, "UseTaskTray"), out useTaskTray))
                pref.UseTaskTray = useTaskTray;
            else
                pref.UseTaskTray = false;
            int modifiers;
            // A missing or non-numeric value falls back to the default Control+Alt.
            if (int.TryParse(Util.GetValueByTag(xml, "ActivateHotKeyModifiers"), out modifiers))
                pref.ActivateHotKeyModifiers = modifiers;
            else
                pref.ActivateHotKeyModifiers = (int)PrefBean.KeyModifiers.Control | (int)PrefBean.KeyModifiers.Alt;

            return pref;
        }

        public static void SavePreferences(PrefBean pref)
        {
            var xml = GetPrefXmlFromBean(pref);
            SavePreferencesXml(xml);
        }

        /// <summary>
        /// The default save folder is the app trunk directory, the task tray is off and the hotkey
        /// modifiers are Control+Alt.
        /// </summary>
        private static XElement SaveDefaultPreferences()
        {
            var pref = new PrefBean();

            pref.SaveDirPath = Util.GetAppTrunkDir();
            pref.UseTaskTray = false;
            pref.ActivateHotKeyModifiers = (int)PrefBean.KeyModifiers.Control | (int)PrefBean.KeyModifiers.Alt;

            // The same tree is saved and returned, so LoadPreferences can read defaults without
            // reading the file again.
            var xml = GetPrefXmlFromBean(pref);
            SavePreferencesXml(xml);
            return xml;
        }

        private static void SavePreferencesXml(XElement prefXml)
        {
            // GetAppSettingDir is passed as a method group, not called, so
            // Util.GetDirPathWithCreate decides when to call it.
            var dir = Util.GetDirPathWithCreate(Util.GetAppSettingDir);
            var fpath = string.Format("{0}\\{1}", dir, preferencesFileName);
            Util.SaveXmlFile(fpath, prefXml);
        }

        private static XElement GetPrefXmlFromBean(PrefBean bean)
        {
            // XElement writes bools as "true"/"false" and ints as decimal digits, which the
            // TryParse calls in LoadPreferences accept. DrawEolCode and DrawFullWidthSpace are
            // always written as true, whatever the bean holds.
            var xml = 
                new XElement("Settings",
                    new XElement("Environment",
                        new XElement("TextDrawing",
                            new XElement("DrawEolCode", true),
                            new XElement("DrawFullWidthSpace", true),
                            new XElement("SaveDirPath", bean.SaveDirPath),
                            new XElement("UseTaskTray", bean.UseTaskTray),
                            new XElement("ActivateHotKeyModifiers", bean.ActivateHotKeyModifiers))),
                        (new XElement("Note")));
            return xml;
        }
    }
}
