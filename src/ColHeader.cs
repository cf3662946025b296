/*
 * Column header that also holds a public sort-direction flag, ascending, next to the text, width
 * and alignment given to the constructor.
 */
namespace F1
{
	/// <summary>
	/// Summary description for ColHeader.
	/// </summary>
	public class ColHeader : System.Windows.Forms.ColumnHeader
	{
		public bool ascending;

		public ColHeader(string text, int width, System.Windows.Forms.HorizontalAlignment align, bool asc)
		{
			this.Text = text;
			this.Width = width;
			this.TextAlign = align;
			ascending = asc;
		}
	}
}
