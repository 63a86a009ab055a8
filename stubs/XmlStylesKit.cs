// Stand-in for the maker's XML styles kits and project kit, with only what the editor calls.
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.XmlStylesKit;

namespace TELTATRO.XmlStylesKit
{
	public class XmlStylesDocument : XmlDocument
	{
		public void Load(IUrl url)
		{
			using (Stream stream = url.OpenRead())
			{
				this.Load(stream);
			}
		}
	}

	public class XmlComputedStylesDocument
	{
		public XmlStylesDocument MasterDocument { get; set; }

		public XmlStylesDocument SourceDocument { get; set; }

		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			foreach (XmlElement master in this.MasterDocument.DocumentElement.SelectNodes("Style"))
			{
				XmlElement style = (XmlElement)master.Clone();
				foreach (XmlElement source in this.SourceDocument.DocumentElement.SelectNodes("Style"))
				{
					if (source.GetAttribute("Name") == style.GetAttribute("Name"))
					{
						foreach (XmlAttribute attribute in source.Attributes)
						{
							style.SetAttribute(attribute.Name, attribute.Value);
						}
					}
				}

				text.AppendLine(style.OuterXml);
			}

			return text.ToString();
		}
	}
}

namespace TELTATRO.XmlStylesEditorKit
{
	public abstract class XmlStylesEditor : Editor
	{
		protected XmlStylesDocument mDocument;

		protected XmlComputedStylesDocument mComputedDocument;

		protected abstract IUrl GetMasterStyles(IUrl url);

		public override void Init()
		{
			RichTextBox box = new RichTextBox();
			box.Dock = DockStyle.Fill;
			box.Text = this.mComputedDocument.ToString();
			this.Controls.Add(box);
			this.ActiveControl = box;
			base.Init();
		}
	}
}

namespace TELTATRO.CatapultProjectKit
{
	public class CatapultImportFrameFile
	{
		public CatapultImportFrameFile(XmlStylesDocument styles)
		{
			this.ImportStyles = styles;
		}

		public XmlStylesDocument ImportStyles { get; private set; }

		public void Load(IUrl url)
		{
			this.ImportStyles = new XmlStylesDocument();
			this.ImportStyles.Load(url);
		}
	}
}
