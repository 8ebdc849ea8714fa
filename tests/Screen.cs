using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Erp.UI.Proc.PositivePay;
using Ice.Core;

namespace Tests
{
	/// <summary>
	/// Starts the screen through Ice.Lib.App.Launch as the client does, runs a test body on it once
	/// it has loaded, answers its dialogs from a timer, then closes it.
	/// </summary>
	public sealed class Screen
	{
		static readonly ResourceManager strings = new ResourceManager("Erp.UI.Proc.PositivePay.Strings", typeof(Transaction).Assembly);

		public PositivePayForm Form;
		public Transaction Trans;
		public string Folder;
		/// <summary>The texts of the message boxes answered, in order.</summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>Answers any other dialog (a search, say); it closes the form it is handed.</summary>
		public Action<Form> Dialog;

		public static string NewFolder() { return Path.Combine(Path.GetTempPath(), "pospay-" + Guid.NewGuid().ToString("N")); }
		public static string Text(string key) { return strings.GetString(key); }

		public static Screen Run(Action<Screen> body, object launchOptions = null, string folder = null)
		{
			Screen screen = new Screen { Folder = folder ?? NewFolder() };
			Exception failure = null;
			Timer start = new Timer { Interval = 100 };
			Timer answer = new Timer { Interval = 50 };
			start.Tick += (s, e) =>
			{
				// The body starts once the form has loaded, with no dialog of its load still open.
				PositivePayForm form = Application.OpenForms.OfType<PositivePayForm>().SingleOrDefault();
				if (form == null || Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
				start.Stop();
				try
				{
					screen.Form = form;
					screen.Trans = (Transaction)typeof(PositivePayForm).GetField("trans", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen.Form);
					body(screen);
				}
				catch (Exception ex)
				{
					failure = ex;
				}
				answer.Stop();
				if (screen.Form != null && !screen.Form.IsDisposed) screen.Form.Close();
			};
			answer.Tick += (s, e) => screen.AnswerDialogs();
			start.Start();
			answer.Start();
			new Ice.Lib.App.Launch().Run(new Session("tester", "MAIN", screen.Folder), launchOptions);
			start.Dispose();
			answer.Dispose();
			if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
			return screen;
		}

		void AnswerDialogs()
		{
			foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal).ToArray())
			{
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					Messages.Add((string)text.GetValue(dialog));
					dialog.Close();
				}
				else
					(Dialog ?? (f => f.Close()))(dialog);
			}
		}

		public DataRow Row { get { return Trans.ReportParmsView.dataView.Table.Rows[0]; } }
		public bool HasRow { get { return Trans.ReportParmsView.HasRow; } }

		public T Get<T>(string name) where T : Control { return (T)Form.Controls.Find(name, true).Single(); }

		/// <summary>Types into a field and leaves it.</summary>
		public void Type(Control field, string text)
		{
			field.Text = text;
			Call(field, "OnValidated");
		}

		public void Type(string name, string text) { Type(Get<Control>(name), text); }

		/// <summary>Picks the item of a value in a drop-down list.</summary>
		public void Pick(ComboBox combo, object value)
		{
			combo.SelectedValue = value;
			Call(combo, "OnSelectionChangeCommitted");
		}

		public void Pick(string name, object value) { Pick(Get<ComboBox>(name), value); }

		/// <summary>Clicks a tool in the menus or toolbars.</summary>
		public void Tool(string key)
		{
			AllStrips(Form).SelectMany(s => Items(s.Items)).First(i => i.Name == key).PerformClick();
		}

		/// <summary>Writes a column as a bound control would; returns whether the row took it.</summary>
		public bool Write(string column, object value)
		{
			try
			{
				Trans.ReportParmsView.dataView[0][column] = value;
				return true;
			}
			catch (Ice.Lib.Framework.UIException)
			{
				return false;
			}
		}

		static IEnumerable<ToolStrip> AllStrips(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				if (child is ToolStrip) yield return (ToolStrip)child;
				foreach (ToolStrip strip in AllStrips(child)) yield return strip;
			}
		}

		static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				yield return item;
				ToolStripMenuItem menu = item as ToolStripMenuItem;
				if (menu != null)
					foreach (ToolStripItem child in Items(menu.DropDownItems)) yield return child;
			}
		}

		/// <summary>Raises a control's event as the user's action would (OnClick, say).</summary>
		public static void Call(Control control, string method)
		{
			MethodInfo info = null;
			for (Type type = control.GetType(); info == null; type = type.BaseType)
				info = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			info.Invoke(control, new object[] { EventArgs.Empty });
		}
	}
}
