/*
 * Holds a page number, whether the page was identified, and its Model; the second constructor sets
 * all three.
 */
using DRADEZA;

namespace ABBYYEngine
{
	public class Page
	{
		public int Num
		{
			get;
			set;
		}
		public bool IsIdentified
		{
			get;
			set;
		}
		public Model Model
		{
			get;
			set;
		}

		public Page()
		{ }

		public Page(int num, bool isIdentified, Model model)
		{
			this.Num = num;
			this.IsIdentified = isIdentified;
			Model = model;
		}
	}
}
