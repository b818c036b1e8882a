/*
 * Keeps PluginExt items in a typed list over CollectionBase's InnerList, with Sort moving one item
 * toward the front by its Order value.
 */
using System;
using System.Collections;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Framework;

namespace Alririo.Empowering.Framework.Host
{
	public class PluginExtCollection : CollectionBase
	{
		public PluginExt this[int index]
		{
			get{ return ((PluginExt)InnerList[index]); }
			set{ InnerList[index] = value; }
		}
		public int Add(PluginExt item)
		{
			return InnerList.Add(item);
		}
		public void AddRange(PluginExt[] items)
		{
			InnerList.AddRange(items);
		}
		public bool Contains(PluginExt item){ return InnerList.Contains(item); }
		public void CopyTo(PluginExt[] array, int index){ InnerList.CopyTo(array, index); }
		public int IndexOf(PluginExt item){ return InnerList.IndexOf(item); }
		public void Insert(int index, PluginExt item){ InnerList.Insert(index, item); }
		public void Remove(PluginExt item){ InnerList.Remove(item); }
		/// <summary>
		/// One pass from currentIndex down to 1 swaps neighbours whose Order is out of step, and
		/// equal Orders stay put. For example, Orders 1,3,5,2 with currentIndex 3 become 1,2,3,5.
		/// </summary>
		public void Sort(int currentIndex)
		{
			PluginExt temp = null;
			for (int i = currentIndex; i > 0; i--)
			{
				if (this[i].Order < this[i-1].Order)
				{
					temp = this[i-1];
					this[i-1] = this[i];
					this[i] = temp;
				}
			}
			return;
		}
	}
}
