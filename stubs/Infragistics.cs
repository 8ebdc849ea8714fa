// Stand-in for the outside UI control library (the Infragistics.Win.* namespaces): only the types and
// members that the screen's designer code sets, built on plain WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted }
	public enum AutoCompleteMode { Default, None, Suggest, Append, SuggestAppend }

	public class Appearance
	{
		public object Image { get; set; }
		public Color ForeColorDisabled { get; set; }
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle { Default, Flat }
}

namespace Infragistics.Win.UltraWinGrid
{
	public enum UltraComboStyle { DropDown, DropDownList }

	public class UltraGridOverride
	{
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
	}

	public class UltraGridBand
	{
		/// <summary>
		/// Both arguments are dropped and the band has no Key here, whereas the library's band is
		/// created with its key and keeps it.
		/// </summary>
		public UltraGridBand(string key, int parentIndex) { }
		public bool ColHeadersVisible { get; set; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
	}

	public class UltraGridLayout
	{
		public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
		public UIElementBorderStyle BorderStyle { get; set; }
	}
}

namespace Infragistics.Win.UltraWinDock
{
	public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
	public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup }
	public enum Location { Top, Bottom, Left, Right }
	public enum DockAreaLayoutStyle { Default, FillContainer }

	public class DockablePaneBase
	{
		public string Key { get; set; }
		public string Text { get; set; }
		public Size Size { get; set; }
	}

	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
		public Control Control { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
	}

	public class DockAreaPane : DockablePaneBase
	{
		public DockAreaPane(DockedLocation location, Guid id) { }
		public ChildPaneStyle ChildPaneStyle { get; set; }
		public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
		public Size UnfilledSize { get; set; }
	}

	public class DockGroupSettings
	{
		public Location TabLocation { get; set; }
		public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
	}

	public class DockPaneSettings
	{
		public DefaultableBoolean ShowCaption { get; set; }
	}

	/// <summary>Keeps the dock layout the designer describes; the designer parents the panels itself.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		public UltraDockManager() { }
		public UltraDockManager(IContainer container) { container.Add(this); }
		public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();
		public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();
		public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
		public bool UseDefaultContextMenus { get; set; }
		public Control HostControl { get; set; }
		public DockAreaLayoutStyle LayoutStyle { get; set; }
		public bool ShowCloseButton { get; set; }
		public void BeginInit() { }
		/// <summary>
		/// Ending initialization does nothing here, so the panes listed in DockAreas are never laid
		/// out or shown, whereas the library's manager lays out and shows the docked panes of this
		/// layout itself.
		/// </summary>
		public void EndInit() { }
	}

	public class WindowDockingArea : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	public class DockableWindow : Panel
	{
		public DockableWindow() { Dock = DockStyle.Fill; }
		public UltraDockManager Owner { get; set; }
	}

	public class UnpinnedTabArea : Control
	{
		public UltraDockManager Owner { get; set; }
	}

	public class AutoHideControl : Control
	{
		public UltraDockManager Owner { get; set; }
	}
}

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum PanelSizingMode { Fixed, Automatic, Spring }
	public enum PanelStyle { Text, Date, Time }

	public class UltraStatusPanel : ToolStripStatusLabel
	{
		PanelStyle style;
		public string Key { get; set; }

		public PanelSizingMode SizingMode
		{
			get { return Spring ? PanelSizingMode.Spring : PanelSizingMode.Automatic; }
			set { Spring = value == PanelSizingMode.Spring; TextAlign = ContentAlignment.MiddleLeft; }
		}

		public PanelStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				if (value == PanelStyle.Date) Text = DateTime.Now.ToShortDateString();
				if (value == PanelStyle.Time)
				{
					Text = DateTime.Now.ToShortTimeString();
					Timer clock = new Timer { Interval = 1000, Enabled = true };
					clock.Tick += (s, e) => Text = DateTime.Now.ToShortTimeString();
					Disposed += (s, e) => clock.Dispose();
				}
			}
		}
	}

	public class UltraStatusPanelsCollection
	{
		readonly ToolStrip bar;
		internal UltraStatusPanelsCollection(ToolStrip bar) { this.bar = bar; }
		public void AddRange(UltraStatusPanel[] panels) { bar.Items.AddRange(panels); }
		public UltraStatusPanel this[string key] { get { return bar.Items.OfType<UltraStatusPanel>().First(p => p.Key == key); } }
	}

	/// <summary>A status strip docked at the bottom that shows its panels.</summary>
	public class UltraStatusBar : StatusStrip, ISupportInitialize
	{
		public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }
		public UltraStatusPanelsCollection Panels { get; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Left, Right, Top, Bottom }
	public enum DropDownArrowStyle { Standard, Segmented, None }
	public enum StateButtonMenuDisplayStyle { ShowCheckmark, DisplayToolImage }
	public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways }

	public class ToolAppearances
	{
		public Appearance Appearance { get; set; }
	}

	public class SharedProps
	{
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
		public Shortcut Shortcut { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
		public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();
	}

	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		protected ToolBase(string key) { Key = key; }
		public string Key { get; }
		public SharedProps SharedProps { get; } = new SharedProps();
		public SharedProps SharedPropsInternal { get { return SharedProps; } }
		public InstanceProps InstanceProps { get; } = new InstanceProps();
		public string ForceApplyResources { get; set; }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class StateButtonTool : ButtonTool
	{
		public StateButtonTool(string key, string optionSetKey) : base(key) { }
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
	}

	public class ControlContainerTool : ToolBase
	{
		public ControlContainerTool(string key) : base(key) { }
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { }
		public List<ToolBase> Tools { get; } = new List<ToolBase>();
		public DropDownArrowStyle DropDownArrowStyle { get; set; }
	}

	public class ToolsCollection : List<ToolBase>
	{
		public ToolBase this[string key] { get { return Find(t => t.Key == key) ?? throw new KeyNotFoundException(key); } }
		public bool Exists(string key) { return Exists(t => t.Key == key); }
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
	}

	public class UltraToolbar
	{
		public UltraToolbar(string key) { Key = key; }
		public string Key { get; }
		public string Text { get; set; }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public Size FloatingSize { get; set; }
		public List<ToolBase> NonInheritedTools { get; } = new List<ToolBase>();
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
	}

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; }
	}

	/// <summary>
	/// Holds the tools by key and the toolbars. Once its form has loaded it shows the MainMenu
	/// toolbar as the menu bar and the others as tool strips in the top dock area; a tool on a
	/// toolbar or in a menu stands for the manager's tool of the same key.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

		public UltraToolbarsManager(IContainer container) { container.Add(this); }
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
		public int DesignerFlags { get; set; }
		public Control DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
		public ToolsCollection Tools { get; } = new ToolsCollection();
		public event EventHandler<ToolClickEventArgs> ToolClick;

		public void BeginInit() { }

		public void EndInit()
		{
			// Hooked last, so the form's own Load handlers have adjusted the tools before they show.
			Form form = DockWithinContainer as Form;
			if (form != null) form.Load += (s, e) => BuildToolbars();
		}

		void BuildToolbars()
		{
			// Every toolbar goes into the top dock area, and with no top area no toolbar is shown,
			// whereas the library docks toolbars on any side of the form.
			UltraToolbarsDockArea area = DockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
			if (area == null) return;
			// The last strip added docks first, so the rows are added from the bottom up.
			foreach (UltraToolbar toolbar in Toolbars.OrderByDescending(t => t.DockedRow).ThenByDescending(t => t.DockedColumn))
			{
				ToolStrip strip = toolbar.Key == "MainMenu" ? new MenuStrip() : new ToolStrip();
				strip.Name = toolbar.Key;
				strip.Text = toolbar.Text;
				AddItems(strip.Items, toolbar.NonInheritedTools, strip is MenuStrip);
				if (strip.Items.Count == 0) continue;
				strip.Dock = DockStyle.Top;
				area.Controls.Add(strip);
			}
			area.Height = area.Controls.Cast<Control>().Sum(c => c.Height);
		}

		void AddItems(ToolStripItemCollection items, IEnumerable<ToolBase> instances, bool menu)
		{
			foreach (ToolBase instance in instances)
			{
				ToolBase tool = Tools.Find(t => t.Key == instance.Key) ?? instance;
				if (!tool.SharedProps.Visible) continue;
				if (instance.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				string caption = tool.SharedProps.Caption ?? tool.Key;
				ToolStripItem item;
				PopupMenuTool popup = tool as PopupMenuTool;
				if (popup != null)
				{
					ToolStripMenuItem menuItem = new ToolStripMenuItem(caption);
					AddItems(menuItem.DropDownItems, popup.Tools, true);
					item = menuItem;
				}
				else
				{
					// Shortcuts show only on menu items, and DisplayStyle and the appearance
					// images are ignored, so a button always shows its caption, whereas the
					// library draws tool images as DisplayStyle asks.
					if (menu)
						item = new ToolStripMenuItem(caption) { ShortcutKeys = (Keys)tool.SharedProps.Shortcut };
					else
						item = new ToolStripButton(caption) { DisplayStyle = ToolStripItemDisplayStyle.Text };
					item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
				}
				item.Name = tool.Key;
				items.Add(item);
			}
		}
	}

	public class UltraToolbarsDockArea : Control
	{
		DockedPosition position;
		UltraToolbarsManager manager;

		public DockedPosition DockedPosition
		{
			get { return position; }
			set { position = value; Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString()); }
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set { manager = value; manager.DockAreas.Add(this); }
		}
	}
}
