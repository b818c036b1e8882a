/*
 * A strongly typed list of AppFeature items built on CollectionBase; every member forwards to the
 * inherited InnerList, so order, duplicates, nulls and index bounds follow ArrayList rules.
 */
using System;
using System.Collections;

namespace Alririo.Empowering.Framework.Interface
{
    public class AppFeatureCollection : CollectionBase
    {
        public AppFeature this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-AppFeature entered through the
                // untyped IList interface that CollectionBase exposes.
                return (AppFeature)InnerList[index];
            }
            set
            {
                InnerList[index] = value;
            }
        }

        public int Add(AppFeature item)
        {
            // Going through InnerList instead of List bypasses CollectionBase's OnInsert and
            // OnValidate hooks.
            return InnerList.Add(item);
        }

        public void AddRange(AppFeature[] items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(AppFeature item)
        {
            return InnerList.Contains(item);
        }

        public void CopyTo(AppFeature[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(AppFeature item)
        {
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, AppFeature item)
        {
            InnerList.Insert(index, item);
        }

        public void Remove(AppFeature item)
        {
            // Only the first equal element is removed; an absent item is ignored without error.
            InnerList.Remove(item);
        }
    }
}
