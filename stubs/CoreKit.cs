// Stand-in for the maker's core kit, with only what the editor calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using TELTATRO.CoreKit;

namespace TELTATRO
{
	public static class Branding
	{
		public static string GetExtension(string name)
		{
			return "." + name;
		}

		public static StringList GetExtensionList(string names)
		{
			StringList list = new StringList();
			list.AddRange(names.Split(';').Select(GetExtension));
			return list;
		}
	}
}

namespace TELTATRO.CoreKit
{
	public class StringList : List<string>
	{
	}

	public class StringManager
	{
		public static string Get(Type type, int id, string s)
		{
			return s;
		}

		public static string Get(StringList langs, Type type, int id, string s)
		{
			return s;
		}

		public static string GetSL(Type type, int id, string s)
		{
			return s;
		}
	}

	public enum UrlParseOptions
	{
		Default
	}

	public interface IUrl
	{
		string OpenAs { get; }

		object Tag { get; }

		bool HasExtensionIn(StringList extensions);

		Stream OpenRead();
	}

	public class Url : IUrl
	{
		private string mUrl;

		public Url(string url, UrlParseOptions options, UriKind kind)
		{
			this.mUrl = url;
		}

		public string OpenAs { get; set; }

		public object Tag { get; set; }

		public bool HasExtensionIn(StringList extensions)
		{
			return extensions.Contains(Path.GetExtension(this.mUrl), StringComparer.OrdinalIgnoreCase);
		}

		public Stream OpenRead()
		{
			if (this.mUrl.StartsWith("resources:"))
			{
				return typeof(Url).Assembly.GetManifestResourceStream(this.mUrl.Substring("resources:".Length));
			}

			return File.OpenRead(this.mUrl);
		}
	}
}
