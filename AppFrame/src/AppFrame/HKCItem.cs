/*
 * Keeps the media items of an application session and tracks which one is current. HKCMediaItem
 * holds a native media pointer together with its properties, transform, label, display order and
 * drawing control. HKCAppItem owns a list of these items, plus native app data, parameters and app
 * properties. Item, Select and Delete keep the app properties' Media pointing at the current
 * item's Prop. Every add, delete or move ends in Sort, which renumbers Order to list positions,
 * except for items pinned at the front with -999 or at the back with 999. Delete and Clear dispose
 * the items they remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using cv;
using TelriTix;
using DalviRia;

namespace AppFrame
{
	public partial class HKCMediaItem : IDisposable
	{
		/// <summary>
		/// Native media pointer, read through Media and handed in only through Update.
		/// </summary>
		protected unsafe HKCMedia* mp_Media;

		protected HKCMediaProp mp_Prop;

		protected unsafe HKCXForm* mp_XForm;

		protected string m_Label;

		protected int m_Order;

		protected DalviRiaControl glPanel;

		public unsafe HKCMedia* Media
		{
			get
			{
				return this.mp_Media;
			}
			// Assigning Media goes through Update rather than writing the field, so a new pointer
			// takes the same path as one given at construction.
			set
			{
				this.Update(value);
			}
		}

		public HKCMediaProp Prop
		{
			get
			{
				return this.mp_Prop;
			}
		}

		public unsafe HKCXForm* XForm
		{
			get
			{
				return this.mp_XForm;
			}
		}

		public string Label
		{
			get
			{
				return this.m_Label;
			}
			set
			{
				this.m_Label = value;
			}
		}

		public int Order
		{
			get
			{
				return this.m_Order;
			}
			set
			{
				this.m_Order = value;
			}
		}

		public DalviRiaControl glContext
		{
			get
			{
				return this.glPanel;
			}
			set
			{
				this.glPanel = value;
			}
		}

		public unsafe HKCMediaItem(HKCMedia* pMedia, string label, int order, DalviRiaControl pCntxt)
		{
			this.m_Label = label;
			this.glPanel = pCntxt;
			// mp_Media is null at the moment Update receives pMedia, so Update starts from an item
			// that holds no media.
			this.mp_Media = null;
			this.m_Order = order;
			this.Update(pMedia);
		}

		/// <summary>
		/// Same as the four-argument constructor, but with Order -1; HKCAppItem.New overwrites
		/// Order with the list count anyway.
		/// </summary>
		public unsafe HKCMediaItem(HKCMedia* pMedia, string label, DalviRiaControl pCntxt)
		{
			this.m_Label = label;
			this.glPanel = pCntxt;
			this.mp_Media = null;
			this.m_Order = -1;
			this.Update(pMedia);
		}

		/// <summary>
		/// Builds an empty item with null pointers, an empty label and Order -1, ready for Init.
		/// </summary>
		public unsafe HKCMediaItem()
		{
			this.mp_Media = null;
			this.mp_Prop = null;
			this.mp_XForm = null;
			this.m_Label = "";
			this.m_Order = -1;
			this.glPanel = null;
		}

		/// <summary>
		/// Reinitialises an existing item exactly as the four-argument constructor does, including
		/// clearing mp_Media before Update.
		/// </summary>
		public unsafe void Init(HKCMedia* pMedia, string label, int order, DalviRiaControl pCntxt)
		{
			this.m_Label = label;
			this.glPanel = pCntxt;
			this.mp_Media = null;
			this.m_Order = order;
			this.Update(pMedia);
		}

		/// <summary>
		/// Forwards to the Update overload that takes the integer 1.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Update()
		{
			return this.Update(1);
		}

		public override string ToString()
		{
			return "Media Item";
		}

		/// <summary>
		/// ReleaseResources runs only on the disposing path, which is the one the public Dispose
		/// takes.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class HKCAppItem : IDisposable
	{
		/// <summary>
		/// Kept in Order sequence by Sort; after each Sort, Order equals list index for every item
		/// that is not pinned.
		/// </summary>
		private List<HKCMediaItem> mp_Items;

		/// <summary>
		/// Current item, or null.
		/// </summary>
		private HKCMediaItem mp_Item;

		private HKCAppProp mp_Prop;

		private HKCAppParam mp_Param;

		private unsafe HKCAppData* mp_Data;

		public List<HKCMediaItem> Items
		{
			get
			{
				return this.mp_Items;
			}
		}

		public HKCMediaItem Item
		{
			get
			{
				return this.mp_Item;
			}
			set
			{
				// Besides storing the item, this copies its Prop into mp_Prop.Media, or null when
				// the item is cleared, so the app properties follow the selection.
				this.mp_Item = value;
				HKCMediaProp media;
				if (value == null)
				{
					media = null;
				}
				else
				{
					media = value.Prop;
				}
				this.mp_Prop.Media = media;
			}
		}

		public HKCAppProp Prop
		{
			get
			{
				return this.mp_Prop;
			}
		}

		public HKCAppParam Param
		{
			get
			{
				return this.mp_Param;
			}
		}

		public unsafe HKCAppData* Data
		{
			get
			{
				return this.mp_Data;
			}
		}

		public unsafe HKCAppItem()
		{
			this.mp_Items = new List<HKCMediaItem>();
			this.mp_Prop = new HKCAppProp();
			this.mp_Param = new HKCAppParam();
			// Native app data is allocated as 964 raw bytes and constructed in place. If
			// ConstructAppData throws, constructed stays false and the finally block frees the
			// block. A null allocation skips construction and leaves Data null.
			HKCAppData* ptr = (HKCAppData*)Module1.@new(964U);
			bool constructed = false;
			HKCAppData* data;
			try
			{
				if (ptr != null)
				{
					data = Module1.ConstructAppData(ptr);
				}
				else
				{
					data = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
			this.mp_Data = data;
		}

		/// <summary>
		/// Disposes every non-null item before emptying the list and dropping the current item, so
		/// references held elsewhere point at disposed items.
		/// </summary>
		public void Clear()
		{
			using (List<HKCMediaItem>.Enumerator enumerator = this.mp_Items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					HKCMediaItem current = enumerator.Current;
					if (current != null)
					{
						current.Dispose();
					}
				}
			}
			this.mp_Items.Clear();
			this.mp_Item = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Add(HKCMediaItem pItem)
		{
			if (pItem == null)
			{
				return false;
			}
			// Order is overwritten with the count (3 when three items exist) before Sort renumbers
			// the list; a null item is rejected with false.
			pItem.Order = this.mp_Items.Count;
			this.mp_Items.Add(pItem);
			this.Sort();
			return true;
		}

		public HKCMediaItem Find(string label)
		{
			using (List<HKCMediaItem>.Enumerator enumerator = this.mp_Items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					HKCMediaItem current = enumerator.Current;
					// The first match wins. string.Compare is case-sensitive and culture-aware,
					// and a null label matches only an item whose Label is null.
					if (string.Compare(label, current.Label) == 0)
					{
						return current;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Wraps pMedia in a new item whose Order is the current count, appends it and sorts; the
		/// returned item is the one now in the list.
		/// </summary>
		public unsafe HKCMediaItem New(HKCMedia* pMedia, string label, DalviRiaControl pCntxt)
		{
			HKCMediaItem item = new HKCMediaItem(pMedia, label, pCntxt);
			if (item != null)
			{
				item.Order = this.mp_Items.Count;
				this.mp_Items.Add(item);
				this.Sort();
			}
			return item;
		}

		public unsafe HKCMediaItem New(Mat* pMat, string label, DalviRiaControl pCntxt)
		{
			// Allocates 104 bytes for a native image and builds it from pMat; the finally block
			// frees the memory only if construction threw. The image pointer, null if allocation
			// failed, is then wrapped by the pointer overload of New.
			HKCImage* ptr = (HKCImage*)Module1.@new(104U);
			bool constructed = false;
			HKCImage* pImg;
			try
			{
				if (ptr != null)
				{
					pImg = Module1.ConstructPicture(ptr, pMat);
				}
				else
				{
					pImg = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
			return this.New((HKCMedia*)pImg, label, pCntxt);
		}

		/// <summary>
		/// For each label, deletes the first item carrying it. Labels with no match are skipped,
		/// and a label given twice removes two same-labelled items if both exist.
		/// </summary>
		public void Delete(string[] labels)
		{
			int i = 0;
			if (0 >= labels.Length)
			{
				return;
			}

			string label;
			HKCMediaItem item;
			int index;
			do
			{
				label = labels[i];
				item = this.Find(label);
				if (item != null)
				{
					index = this.mp_Items.IndexOf(item);
					this.Delete(index);
				}
				i++;
			}
			while (i < labels.Length);
		}

		/// <summary>
		/// Returns false when no item has the label; otherwise returns the result of deleting at
		/// that item's index.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Delete(string label)
		{
			HKCMediaItem item = this.Find(label);
			if (item == null)
			{
				return false;
			}
			int index = this.mp_Items.IndexOf(item);
			return this.Delete(index);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Delete(int pos)
		{
			// Positions outside 0..Count-1 return false and leave the list unchanged.
			if (pos < 0 || pos >= this.mp_Items.Count)
			{
				return false;
			}
			// When the current item is being removed, selection first moves to a neighbour: the
			// previous item, or the next one when pos is 0. For example, deleting position 0 of
			// three selects position 1, and deleting position 2 selects position 1. A lone item
			// leaves the selection and mp_Prop.Media null.
			if (this.mp_Item == this.mp_Items[pos])
			{
				int next;
				if (this.mp_Items.Count == 1)
				{
					this.mp_Item = null;
					HKCMediaProp media;
					HKCMediaItem item = this.mp_Item;
					if (item == null)
					{
						media = null;
					}
					else
					{
						media = item.Prop;
					}
					this.mp_Prop.Media = media;
				}
				else
				{
					int previous = pos - 1;
					if (previous >= 0)
					{
						next = previous;
					}
					else
					{
						next = pos + 1;
					}
					this.Item = this.mp_Items[next];
				}
			}
			// The removed item is released, as Clear releases every item.
			this.mp_Items[pos].Dispose();
			this.mp_Items.RemoveAt(pos);
			// Renumbers the remaining items so their Order again matches list position.
			this.Sort();
			return true;
		}

		/// <summary>
		/// Keeps only items whose labels appear in labels and deletes the rest. Their labels are
		/// collected first, because deleting while enumerating mp_Items would make the List
		/// enumerator throw.
		/// </summary>
		public void DeleteEx(string[] labels)
		{
			List<string> list = new List<string>();
			using (List<HKCMediaItem>.Enumerator enumerator = this.mp_Items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					HKCMediaItem current = enumerator.Current;
					if (Array.IndexOf(labels, current.Label) == -1)
					{
						list.Add(current.Label);
					}
				}
			}
			// Each collected label is looked up again, because indices shift after every Delete.
			using (List<string>.Enumerator enumerator2 = list.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					string current2 = enumerator2.Current;
					HKCMediaItem item = this.Find(current2);
					if (item != null)
					{
						int index = this.mp_Items.IndexOf(item);
						this.Delete(index);
					}
				}
			}
		}

		/// <summary>
		/// An unknown label leaves the selection unchanged.
		/// </summary>
		public void Select(string label)
		{
			HKCMediaItem item = this.Find(label);
			if (item != null)
			{
				this.mp_Item = item;
				this.mp_Prop.Media = item.Prop;
			}
		}

		/// <summary>
		/// Out-of-range positions are ignored; a null entry at pos selects null and clears
		/// mp_Prop.Media.
		/// </summary>
		public void Select(int pos)
		{
			if (pos < 0 || pos >= this.mp_Items.Count)
			{
				return;
			}
			HKCMediaItem item = this.mp_Items[pos];
			this.mp_Item = item;
			HKCMediaProp media;
			if (item == null)
			{
				media = null;
			}
			else
			{
				media = item.Prop;
			}
			this.mp_Prop.Media = media;
		}

		/// <summary>
		/// Resolves the label to its list index and passes it to Show(int); an unknown label does
		/// nothing.
		/// </summary>
		public void Show(string label)
		{
			HKCMediaItem item = this.Find(label);
			if (item == null)
			{
				return;
			}
			int pos = this.mp_Items.IndexOf(item);
			this.Show(pos);
		}

		/// <summary>
		/// Sorts with Module1.CompareOrder and then sets each Order to its index. A first item
		/// holding -999 and a last item holding 999 keep those values. For example, Orders -999, 4,
		/// 7, 999 become -999, 1, 2, 999, while a -999 item that is not at index 0 is renumbered
		/// like any other.
		/// </summary>
		public void Sort()
		{
			this.mp_Items.Sort(new Comparison<HKCMediaItem>(Module1.CompareOrder));
			for (int i = 0; i < this.mp_Items.Count; i++)
			{
				if ((i != 0 || this.mp_Items[0].Order != -999) && (i != this.mp_Items.Count - 1 || this.mp_Items[i].Order != 999))
				{
					this.mp_Items[i].Order = i;
				}
			}
		}

		/// <summary>
		/// Changes the item's Order and lets Sort reposition it; an unknown label does nothing.
		/// -999 and 999 pin the item, 0 and -1 become -998 and 998, and other values outside
		/// 1..Count-1 change nothing before Sort.
		/// </summary>
		public void MoveTo(string label, int order)
		{
			HKCMediaItem item = this.Find(label);
			if (item == null)
			{
				return;
			}
			if (order == -999)
			{
				// A different item already pinned at index 0 moves from -999 to -998, so only this
				// item holds the front pin.
				if (this.mp_Items[0] != item && this.mp_Items[0].Order == -999)
				{
					HKCMediaItem first = this.mp_Items[0];
					first.Order = first.Order + 1;
				}
				item.Order = -999;
			}
			else if (order == 999)
			{
				int last = this.mp_Items.Count - 1;
				// A different item already pinned last drops from 999 to 998, leaving the back pin
				// to this item.
				if (this.mp_Items[last] != item && this.mp_Items[last].Order == 999)
				{
					HKCMediaItem lastItem = this.mp_Items[last];
					lastItem.Order = lastItem.Order - 1;
				}
				item.Order = 999;
			}
			else if (order == 0)
			{
				item.Order = -998;
			}
			else if (order == -1)
			{
				item.Order = 998;
			}
			else if (order >= 1 && order < this.mp_Items.Count)
			{
				// From the target position onward, every other unpinned item's Order rises by one.
				// For example, with Orders 0,1,2,3, moving the item at 3 to order 1 gives it 1,
				// and the items at 1 and 2 become 2 and 3.
				for (int i = order; i < this.mp_Items.Count; i++)
				{
					// The item takes the Order of the one at the target position.
					if (i == order)
					{
						item.Order = this.mp_Items[i].Order;
					}
					if (this.mp_Items[i] != item && this.mp_Items[i].Order != 999)
					{
						HKCMediaItem other = this.mp_Items[i];
						other.Order = other.Order + 1;
					}
				}
			}
			this.Sort();
		}

		public override string ToString()
		{
			return "Application Item";
		}

		/// <summary>
		/// The list and native data are released only on the disposing path, through
		/// ReleaseResources.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
