/*
 * A strongly typed list of Image objects built on CollectionBase. Each member passes its call
 * straight to InnerList, so ordering, duplicates and index checks follow ArrayList. The indexer
 * casts on read, so only members of this class constrain what goes in.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections;

namespace Alririo.Empowering.Windows.Forms
{
	public class AlphaImageList: CollectionBase
	{
		public void CopyTo(Image[] array, int index)
		{
			this.InnerList.CopyTo( array, index );
		}

		public bool Contains(Image item)
		{
			return this.InnerList.Contains(item);
		}

		public int IndexOf(Image item)
		{
			return this.InnerList.IndexOf(item);
		}

		public int Add(Image item)
		{
			return this.InnerList.Add(item);
		}

		public void AddRange(Image[] items)
		{
			this.InnerList.AddRange(items);
		}

		public void Insert(int index, Image item)
		{
			this.InnerList.Insert(index, item);
		}

		public void Remove(Image item)
		{
			this.InnerList.Remove(item);
		}


		public Image this [int index]
		{
			get
			{
				Image retVal = (Image)this.InnerList[index];
				return retVal;
			}
			set
			{
				this.InnerList[index] = value;
			}
		}
	}
}
