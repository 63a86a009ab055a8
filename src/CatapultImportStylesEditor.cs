/*
 * Provides the editor for import-style files. The static factory picks it when a URL's open-as
 * value matches one of two branded extensions, or, with no open-as value, when the URL's file
 * extension does. Opening takes the styles document from a frame file already attached to the URL,
 * or loads one. It then pairs that document with a fixed master styles resource inside a computed
 * styles document. When shown modally, the menus and toolbar are cut down to OK/Cancel, undo/redo
 * and clipboard commands. Otherwise the base menus are used.
 */
using System;
using System.Windows.Forms;

using TELTATRO;
using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesKit;
using TELTATRO.XmlStylesEditorKit;
using TELTATRO.CatapultProjectKit;

namespace App.CatapultImportStylesEditorKit
{
	public class CatapultImportStylesEditor : XmlStylesEditor
	{
		public CatapultImportStylesEditor()
		{
			this.HelpSystemCSHID = "Import_Styles_Editor";
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public override void Init()
		{
			this.CanUsePanes = false;
			this.SupportsBackupsFolder = false;

			base.Init();
		}

		protected override void BuildInfoBar()
		{
		}

		protected override void BuildMainMenu(MenuStrip menu)
		{
			// In a modal dialog only the File, Edit and View menus are built, each with the modal
			// item sets below. The early return skips the base menu layout.
			if (this.Modal)
			{
				this.BuildFileMenu(menu);
				this.BuildEditMenu(menu);
				this.BuildViewMenu(menu);
				return;
			}

			base.BuildMainMenu(menu);
		}

		protected override void BuildEditMenuItems(ToolStripMenuItem menu)	
		{
			if (this.Modal)
			{
				new EditUndoCommand().AddTo(this, menu);
				new EditRedoCommand().AddTo(this, menu);
				Command.AddSeparatorTo(menu);
				
				new EditCutCommand().AddTo(this, menu);
				new EditCopyCommand().AddTo(this, menu);
				new EditPasteCommand().AddTo(this, menu);
				new EditDeleteCommand().AddTo(this, menu);
				Command.AddSeparatorTo(menu);

				new EditSelectAllCommand().AddTo(this, menu);
				return;
			}

			base.BuildEditMenuItems(menu);
		}

		protected override void BuildFileMenuItems(ToolStripMenuItem menu)
		{
			if (this.Modal)
			{
				new FileDialogOkCommand().AddTo(this, menu);
				new FileDialogCancelCommand().AddTo(this, menu);
				return;
			}

			base.BuildFileMenuItems(menu);
		}

		protected override void BuildViewMenuItems(ToolStripMenuItem menu)	
		{
			this.BuildToolbarsMenu(menu);
			Command.AddSeparatorTo(menu);

			new ViewToggleShowStatusBarCommand().AddTo(this, menu);
		}

		public static Editor CreateEditor(IUrl url)
		{
			// An explicit open-as value is checked first. A URL with an empty or null open-as
			// value falls back to its extension. Any other URL gets null.
			if (url.OpenAs == Branding.GetExtension("flimpfm") || url.OpenAs == Branding.GetExtension("flimp"))
			{
				return new CatapultImportStylesEditor();
			}

			if (string.IsNullOrEmpty(url.OpenAs) && url.HasExtensionIn(Branding.GetExtensionList("flimpfm;flimp")))
			{
				return new CatapultImportStylesEditor();
			}

			return null;
		}

		protected override void Open1(IUrl url)
		{
			CatapultImportFrameFile file = null;
			// A frame file already carried in the URL's tag is reused as is. Otherwise a new one
			// is created and loaded from the URL.
			if (url.Tag is CatapultImportFrameFile)
			{
				file = url.Tag as CatapultImportFrameFile;
			}
			else
			{
				file = new CatapultImportFrameFile(null);
				file.Load(url);
			}

			XmlStylesDocument document = file.ImportStyles;
			this.mDocument = document;

			// The master styles come from one fixed resource whatever the URL is. The computed
			// document combines them with the file's import styles.
			IUrl masterUrl = this.GetMasterStyles(url);
			XmlStylesDocument masterDocument = new XmlStylesDocument();
			masterDocument.Load(masterUrl);

			this.mComputedDocument = new XmlComputedStylesDocument();
			this.mComputedDocument.MasterDocument = masterDocument;
			this.mComputedDocument.SourceDocument = document;
		}

		protected override IUrl GetMasterStyles(IUrl url)
		{
			return new Url("resources:FrameImport/MasterFrameStyles.xmlstylesdef", UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}

		/// <summary>
		/// Unlike CreateEditor, a null open-as value is accepted here without checking any
		/// extension, while an empty string is not.
		/// </summary>
		public override bool Opens(string openAs)
		{
			return openAs == null || openAs == Branding.GetExtension("flimpfm") || openAs == Branding.GetExtension("flimp");
		}

		public override string RegistryRoot
		{
			get { return "CatapultImportStylesEditor"; }
		}

		public override string TypeLabel
		{
			get { return StringResources.Get(1, "Import Styles Editor"); }
		}

		protected override void BuildStandardToolStripItems(ToolStrip strip)
		{
			// Modal mode puts OK and Cancel after the optional type label. Both modes then get a
			// separator and the clipboard buttons.
			if (this.Modal)
			{
				if (!this.CanUseMenuStrip && this.TypeLabel != null)
				{
					Command.AddLabelTo(strip, this.TypeLabel);
				}

				new FileDialogOkCommand().AddTo(this, strip);
				new FileDialogCancelCommand().AddTo(this, strip);
			}
			else if (!this.CanUseMenuStrip && this.TypeLabel != null)
			{
				Command.AddLabelTo(strip, this.TypeLabel);
			}

			Command.AddSeparatorTo(strip);

			new EditCutCommand().AddTo(this, strip);
			new EditCopyCommand().AddTo(this, strip);
			new EditPasteCommand().AddTo(this, strip);
			new EditDeleteCommand().AddTo(this, strip);
		}
	}
}
