/*
 * Switches the current thread's UI culture and, when a form is given, reapplies that form's
 * localized resources to the form, its child controls and its menu items. SetLang first applies
 * the form-level entries. The Control overload of AppLang then scans the control's nonpublic
 * instance fields for menu items and recurses through the Controls collection. The
 * ToolStripMenuItem overload walks each menu's drop-down items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelriNix
{
    class LanguageHelper
    {
        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lang">en/zh</param>
        /// <param name="type">form的类型</param>
        public static void SetLang(string lang, Form form, Type formType)
        {
            // The UI culture must be set before the lookups below so they pick the resources for
            // lang, for example "zh" or "en"; an unrecognized name makes the CultureInfo
            // constructor throw before anything is applied.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            if (form != null)
            {
                // Resources are looked up for formType, so it must be the form's own type for its
                // entries to be found.
                ComponentResourceManager resources = new ComponentResourceManager(formType);
                // "$this" is the key under which the form's own properties, such as its caption,
                // are stored.
                resources.ApplyResources(form, "$this");
                AppLang(form, resources);
            }
        }

        /// <summary>
        /// 一个private的递归方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="resources"></param>
        private static void AppLang(Control control, ComponentResourceManager resources)
        {
            #region 多语言设置控件
            // Only fields whose declared type is named exactly ToolStripMenuItem match below; a
            // subclass field has another type name and is skipped.
            var bindingFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;            
            System.Reflection.FieldInfo[] fi = control.GetType().GetFields(bindingFlags);
            for (int i = 0; i < fi.Length; i++)
            {
                //如果字段类型为ToolStripMenuItem
                if (fi[i].FieldType.Name == "ToolStripMenuItem")
                {
                    var toolstripMenu = (ToolStripMenuItem)fi[i].GetValue(control);
                    resources.ApplyResources(toolstripMenu, control.Name);
                    // This resolves to the ToolStripMenuItem overload, which reapplies resources
                    // under the item's own name and then visits its drop-down items.
                    AppLang(toolstripMenu, resources);
                }
            }
            // Each child is localized under its Name and then recursed into, so nested containers
            // are covered at any depth.
            foreach (Control item in control.Controls)
            {
                resources.ApplyResources(item, item.Name);
                AppLang(item, resources);
            }
            #endregion
        }

        /// <summary>
        /// 多语言设置菜单
        /// </summary>
        /// <param name="item"></param>
        /// <param name="resources"></param>
        private static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            // Null arrives for drop-down entries that are not menu items, and such entries are
            // skipped.
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    // A separator or any other item that is not a ToolStripMenuItem is passed on as
                    // null and skipped.
                    foreach (ToolStripItem toolstrip in item.DropDownItems)
                    {
                        AppLang(toolstrip as ToolStripMenuItem, resources);
                    }
                }
            }
        }
    }
}
