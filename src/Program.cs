/*
 * Opens the first command-line argument in an import-styles editor shown as a modal dialog, or
 * reports a file the editor refuses.
 */
using System;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace App.CatapultImportStylesEditorKit
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Url url = new Url(args[0], UrlParseOptions.Default, UriKind.RelativeOrAbsolute);
			Editor editor = CatapultImportStylesEditor.CreateEditor(url);
			if (editor == null)
			{
				Console.Error.WriteLine("Not an import-setting file: " + args[0]);
				return;
			}

			// The file is loaded before showing, because ShowDialog blocks until the window
			// closes.
			editor.Open(url);
			editor.ShowDialog();
		}
	}
}
