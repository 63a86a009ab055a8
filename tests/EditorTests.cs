/*
 * Checks that a file opened with an OpenAs of .css gets no editor. It also checks that the same
 * file opened plainly gets one whose text shows its h1 style together with attributes the file
 * lacks. Finally, it expects a click on the first item of the first menu to end the dialog with
 * OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using Xunit;

namespace App.CatapultImportStylesEditorKit
{
	public class EditorTests
	{
		[Fact]
		public void OpensFileStylesOverMasterStylesAsDialog()
		{
			string path = Path.Combine(Path.GetTempPath(), "styles.flimpfm");
			File.WriteAllText(path, "<Import><Style Name=\"h1\" color=\"navy\" /></Import>");
			Url css = new Url(path, UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
			css.OpenAs = ".css";
			Assert.Null(CatapultImportStylesEditor.CreateEditor(css));

			Url url = new Url(path, UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
			Editor editor = CatapultImportStylesEditor.CreateEditor(url);
			editor.Open(url);
			// The handler is attached before ShowDialog, which blocks. The click inside the
			// handler is what ends the modal loop so that ShowDialog can return its result.
			editor.Shown += (sender, e) =>
			{
				Assert.Contains("<Style Name=\"h1\" font-size=\"24pt\" font-weight=\"bold\" color=\"navy\" />", editor.ActiveControl.Text);
				((ToolStripMenuItem)editor.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
			};
			Assert.Equal(DialogResult.OK, editor.ShowDialog());
		}
	}
}
