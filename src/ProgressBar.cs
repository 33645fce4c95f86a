using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASPNET.StarterKit.Communities {
	/// <summary>
	///		A bar across its cell in BackColor, its first PercentageOfProgress percent in ForeColor.
	/// </summary>
	public class ProgressBar : WebControl {
		public int PercentageOfProgress;

		public ProgressBar() : base(HtmlTextWriterTag.Div)
		{
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<div style=\"width:" + PercentageOfProgress + "%;height:10px;background-color:" + ColorTranslator.ToHtml(ForeColor) + "\"></div>");
		}
	}
}
