// Stand-in for the maker's application kit, with only what the editor calls.
using System;
using System.Windows.Forms;

using TELTATRO.CoreKit;

namespace TELTATRO.AppKit
{
	public abstract class Editor : Form
	{
		internal ToolStrip mToolStrip = new ToolStrip();

		internal StatusStrip mStatusBar = new StatusStrip();

		public string HelpSystemCSHID { get; set; }

		public bool CanUsePanes { get; set; }

		public bool SupportsBackupsFolder { get; set; }

		public bool CanUseMenuStrip { get; set; } = true;

		public abstract string RegistryRoot { get; }

		public abstract string TypeLabel { get; }

		public abstract bool Opens(string openAs);

		protected abstract void Open1(IUrl url);

		protected abstract void BuildInfoBar();

		protected abstract void BuildViewMenuItems(ToolStripMenuItem menu);

		protected abstract void BuildStandardToolStripItems(ToolStrip strip);

		public void Open(IUrl url)
		{
			this.Open1(url);
		}

		public virtual void Init()
		{
			this.BuildInfoBar();
			this.BuildStandardToolStripItems(this.mToolStrip);
			this.Controls.Add(this.mToolStrip);
			if (this.CanUseMenuStrip)
			{
				this.MainMenuStrip = new MenuStrip();
				this.BuildMainMenu(this.MainMenuStrip);
				this.Controls.Add(this.MainMenuStrip);
			}

			this.Controls.Add(this.mStatusBar);
		}

		protected override void OnLoad(EventArgs e)
		{
			this.Init();
			base.OnLoad(e);
		}

		protected virtual void BuildMainMenu(MenuStrip menu)
		{
			this.BuildFileMenu(menu);
			this.BuildEditMenu(menu);
			this.BuildViewMenu(menu);
		}

		protected void BuildFileMenu(MenuStrip menu)
		{
			this.BuildFileMenuItems((ToolStripMenuItem)menu.Items.Add("&File"));
		}

		protected void BuildEditMenu(MenuStrip menu)
		{
			this.BuildEditMenuItems((ToolStripMenuItem)menu.Items.Add("&Edit"));
		}

		protected void BuildViewMenu(MenuStrip menu)
		{
			this.BuildViewMenuItems((ToolStripMenuItem)menu.Items.Add("&View"));
		}

		protected virtual void BuildFileMenuItems(ToolStripMenuItem menu)
		{
		}

		protected virtual void BuildEditMenuItems(ToolStripMenuItem menu)
		{
		}

		protected void BuildToolbarsMenu(ToolStripMenuItem menu)
		{
			new Command("&Toolbar", e => e.mToolStrip.Visible = !e.mToolStrip.Visible).AddTo(this, menu);
		}
	}

	public class Command
	{
		private string mText;

		private Action<Editor> mAction;

		public Command(string text, Action<Editor> action)
		{
			this.mText = text;
			this.mAction = action;
		}

		public void AddTo(Editor editor, ToolStrip strip)
		{
			strip.Items.Add(this.mText, null, (sender, e) => this.mAction(editor));
		}

		public void AddTo(Editor editor, ToolStripMenuItem menu)
		{
			this.AddTo(editor, menu.DropDown);
		}

		public static void AddSeparatorTo(ToolStrip strip)
		{
			strip.Items.Add(new ToolStripSeparator());
		}

		public static void AddSeparatorTo(ToolStripMenuItem menu)
		{
			AddSeparatorTo(menu.DropDown);
		}

		public static void AddLabelTo(ToolStrip strip, string text)
		{
			strip.Items.Add(new ToolStripLabel(text));
		}

		protected static RichTextBox Box(Editor editor)
		{
			return (RichTextBox)editor.ActiveControl;
		}
	}

	public class FileDialogOkCommand : Command
	{
		public FileDialogOkCommand() : base("OK", e => e.DialogResult = DialogResult.OK)
		{
		}
	}

	public class FileDialogCancelCommand : Command
	{
		public FileDialogCancelCommand() : base("Cancel", e => e.DialogResult = DialogResult.Cancel)
		{
		}
	}

	public class EditUndoCommand : Command
	{
		public EditUndoCommand() : base("&Undo", e => Box(e).Undo())
		{
		}
	}

	public class EditRedoCommand : Command
	{
		public EditRedoCommand() : base("&Redo", e => Box(e).Redo())
		{
		}
	}

	public class EditCutCommand : Command
	{
		public EditCutCommand() : base("Cu&t", e => Box(e).Cut())
		{
		}
	}

	public class EditCopyCommand : Command
	{
		public EditCopyCommand() : base("&Copy", e => Box(e).Copy())
		{
		}
	}

	public class EditPasteCommand : Command
	{
		public EditPasteCommand() : base("&Paste", e => Box(e).Paste())
		{
		}
	}

	public class EditDeleteCommand : Command
	{
		public EditDeleteCommand() : base("&Delete", e => Box(e).SelectedText = "")
		{
		}
	}

	public class EditSelectAllCommand : Command
	{
		public EditSelectAllCommand() : base("Select &All", e => Box(e).SelectAll())
		{
		}
	}

	public class ViewToggleShowStatusBarCommand : Command
	{
		public ViewToggleShowStatusBarCommand() : base("&Status Bar", e => e.mStatusBar.Visible = !e.mStatusBar.Visible)
		{
		}
	}
}
