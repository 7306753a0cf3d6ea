/*
 * Applies localized text to a form from an INI file chosen by the current language. The form's
 * Name is the section for everything. The form caption, every nested control, tool strip and
 * drop-down item, context menu item and grid column header are looked up in that section under
 * their own Name.
 */
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 按当前语言读取界面文字: 节名为窗体名, 键名为控件名, 缺少的键保留设计器文字
    /// </summary>
    public class Localization
    {
        public static void ReadLanguage(Form frm)
        {
            string file = PublicVariable.ProgramLanguage == PublicVariable.constChanese ? @"\Language\Chn.ini" : @"\Language\Eng.ini";
            // This replaces the shared PublicVariable.iniOthers on every call, so any later reader
            // of iniOthers uses the same language file.
            PublicVariable.iniOthers = new IniReaderWriter(Application.StartupPath + file);
            Apply(frm.Name, frm.Name, t => frm.Text = t);
            SetText(frm, frm.Name);
        }

        private static void SetText(Control ctl, string section)
        {
            foreach (Control c in ctl.Controls)
            {
                Apply(c.Name, section, t => c.Text = t);
                if (c is ToolStrip)
                    SetItems(((ToolStrip)c).Items, section);
                if (c is DataGridView)
                    foreach (DataGridViewColumn col in ((DataGridView)c).Columns)
                        Apply(col.Name, section, t => col.HeaderText = t);
                if (c.ContextMenuStrip != null)
                    SetItems(c.ContextMenuStrip.Items, section);
                // Recursing into children reaches controls nested in panels or group boxes, and
                // they keep the form's section.
                SetText(c, section);
            }
        }

        private static void SetItems(ToolStripItemCollection items, string section)
        {
            foreach (ToolStripItem item in items)
            {
                Apply(item.Name, section, t => item.Text = t);
                if (item is ToolStripDropDownItem)
                    SetItems(((ToolStripDropDownItem)item).DropDownItems, section);
            }
        }

        private static void Apply(string key, string section, System.Action<string> set)
        {
            // Unnamed controls and items are skipped.
            if (string.IsNullOrEmpty(key))
                return;
            string text = PublicVariable.iniOthers.ReadValue(section, key);
            // ReadValue returns "" for a missing file, section or key, so the designer text stays.
            // It also means a key deliberately set to empty cannot blank a caption.
            if (text != "")
                set(text);
        }
    }
}
