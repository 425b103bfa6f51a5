/*
 * Classes for XmlSerializer that describe named context menus as trees of items; scalar properties
 * map to XML attributes, and MenuItems and SubMenuItems, having no attribute, serialize as child
 * elements.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using TeltaTro.MiPro.Preferences;
using MenuItem = System.Windows.Controls.MenuItem;
using Separator = System.Windows.Controls.Separator;
using Control = System.Windows.Controls.Control;
using System.Xml.Serialization;

namespace TeltaTro.Controls
{
  public class GartaTixContextMenu
  {
    [XmlAttribute("Name")]
    public string Name { get; set; }
    public List<ContextMenuItem> MenuItems { get; set; }
  }

  public class ContextMenuItem
  {
    [XmlAttribute("CommandId")]
    public int CommandId { get; set; }
    [XmlAttribute("Name")]
    public string Name { get; set; }
    [XmlAttribute("Checked")]
    public bool Checked { get; set; }
    [XmlAttribute("Checkable")]
    public bool Checkable { get; set; }
    [XmlAttribute("Separator")]
    public bool IsSeparator { get; set; }

    /// <summary>
    /// Each item can hold its own nested items, so submenus can go to any depth.
    /// </summary>
    public List<ContextMenuItem> SubMenuItems { get; set; }
  }
}
