/*
 * Holds a combo box control's items as ImageItem entries, wrapping any other value in an ImageItem
 * built from its ToString text. Insert, RemoveAt, Remove and Clear also shift or reset the owning
 * control's selectedIndex, and invalidate the control whenever the selection is dropped.
 */
using System;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// 集合型態的類別
	/// 函數具有Add 之類的方法
	/// </summary>
	public sealed class ComboBoxItemCollection : System.Collections.ArrayList
	{
		/// <summary>
		/// Only the constructor that ran sets an owner; with neither set, no selection bookkeeping
		/// happens.
		/// </summary>
		private ComboBox owner = null;
		private ComboBox2 owner2 = null;

		public ComboBoxItemCollection()
		{}
		public ComboBoxItemCollection(ComboBox owner)
		{
			this.owner = owner;
		}
		public ComboBoxItemCollection(ComboBox2 owner)
		{
			this.owner2 = owner;
		}

		public override int Add(object value)
		{
			int itemIndex;
			// Exact type match, so a subclass of ImageItem is wrapped again; a null value throws
			// here.
			if(value.GetType() != typeof(ImageItem))
			{
				ImageItem item = new ImageItem(value.ToString());
				itemIndex = base.Add(item);
			}
			else
				itemIndex = base.Add(value);
			return itemIndex;
		}
		public override void Insert(int index, object value)
		{
			if(value.GetType() != typeof(ImageItem))
			{
				ImageItem item = new ImageItem(value.ToString());
				base.Insert(index, item);
			}
			else
				base.Insert(index, value);

			if(owner != null)
			{
				// Inserting at or before the selection pushes the selected item down one, e.g.
				// selection 2, insert at 1 gives selection 3.
				if(owner.selectedIndex != -1 && index <= owner.selectedIndex)
					owner.selectedIndex ++;
			}
			else if(owner2 != null)
			{
				if(owner2.selectedIndex != -1 && index <= owner2.selectedIndex)
					owner2.selectedIndex ++;
			}
		}
		public override void RemoveAt(int index)
		{
			base.RemoveAt(index);
			if(owner != null)
			{
				if(owner.selectedIndex != -1)
				{
					// Removing the selected item clears the selection; removing an earlier one
					// moves it up, e.g. selection 4, remove 1 gives 3.
					if(owner.selectedIndex == index)
					{
						owner.selectedIndex = -1;
						owner.Invalidate();
					}
					else if(index < owner.selectedIndex)
						owner.selectedIndex --;
				}
				
			}
			else if(owner2 != null)
			{
				if(owner2.selectedIndex != -1)
				{
					if(owner2.selectedIndex == index)
					{
						owner2.selectedIndex = -1;
						owner2.Invalidate();
					}
					else if(index < owner2.selectedIndex)
						owner2.selectedIndex --;
				}
				
			}
		}
		public override void Remove(object obj)
		{
			// Unlike RemoveAt, the selection is reset whichever item was removed.
			base.Remove(obj);
			if(owner != null)
			{
				owner.selectedIndex = -1;
				owner.Invalidate();
			}
			else if(owner2 != null)
			{
				owner2.selectedIndex = -1;
				owner2.Invalidate();
			}
		}
		public override void Clear()
		{
			base.Clear();
			if(owner != null)
			{
				owner.selectedIndex = -1;
				owner.Invalidate();
			}
			else if(owner2 != null)
			{
				owner2.selectedIndex = -1;
				owner2.Invalidate();
			}
		}
		public override void AddRange(System.Collections.ICollection c)
		{
			System.Collections.IEnumerator ie = c.GetEnumerator();
			while(ie.MoveNext())
			{
				// Goes through this Add, so each element is wrapped as in a single addition.
				this.Add(ie.Current);
			}			
		}
		public override void InsertRange(int index, System.Collections.ICollection c)
		{
			throw new NotSupportedException();
		}
		public override void RemoveRange(int index, int count)
		{
			throw new NotSupportedException();
		}

		public int Add(ImageItem item)
		{
			int itemIndex = base.Add(item);
			return itemIndex;
		}
		public void AddRange(ImageItem[] items)
		{
			System.Collections.IEnumerator ie = items.GetEnumerator();
			while(ie.MoveNext())
			{
				// Adds straight to the base list, since the array type already makes every element
				// an ImageItem.
				base.Add(ie.Current);
			}
		}
	}
}
