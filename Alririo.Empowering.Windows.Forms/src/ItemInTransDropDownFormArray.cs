/*
 * Keeps the entries of a drop-down list in an ArrayList and raises ItemChanged after each add or
 * remove made through its own methods. The Add overloads wrap text, up to two images and optional
 * colors into an ItemInTransDropDownForm, a plain data holder whose public fields
 * TransDropDownForm reads when it builds one label per entry.
 */
using			System.Drawing;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for ItemInTransDropDownArray.
	/// </summary>
	public class ItemInTransDropDownFormArray:System.Collections.ArrayList
	{
		/// <summary>
		/// Occurs when the Items property has changed.
		/// </summary>
		public event System.EventHandler ItemChanged = null;
		public ItemInTransDropDownFormArray()
		{
		}
		public int Add(string steText)
		{
			ItemInTransDropDownForm tmp = new ItemInTransDropDownForm(steText);
			int nReturn = base.Add(tmp);
			// ArrayList.Add returns the new index, so the event fires once per successful add;
			// with no subscribers nothing is raised.
			if (nReturn != -1 && ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
			return nReturn;
		}

		public int Add(string steText, Image bmPic1)
		{
			ItemInTransDropDownForm tmp = new ItemInTransDropDownForm(steText, bmPic1);
			int nReturn = base.Add(tmp);
			if (nReturn != -1 && ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
			return nReturn;
		}

		public int Add(string steText, Image bmPic1, Image bmPic2)
		{
			ItemInTransDropDownForm tmp = new ItemInTransDropDownForm(steText, bmPic1, bmPic2);
			int nReturn = base.Add(tmp);
			if (nReturn != -1 && ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
			return nReturn;
		}

		public int Add(string steText, Image bmPic1, Image bmPic2, System.Drawing.Color clrBG, System.Drawing.Color clrForeColor)
		{
			ItemInTransDropDownForm tmp = new ItemInTransDropDownForm(steText, bmPic1, bmPic2, clrBG, clrForeColor);
			int nReturn = base.Add(tmp);
			if (nReturn != -1 && ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
			return nReturn;
		}

		public int Add(ItemInTransDropDownForm obj)
		{
			int nReturn = base.Add(obj);
			if (nReturn != -1 && ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
			return nReturn;
		}

		/// <summary>
		/// Declared with new, so removals made through an ArrayList or IList reference raise no
		/// ItemChanged.
		/// </summary>
		public new void RemoveAt(int index)
		{
			base.RemoveAt(index);
			if (ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}

		}

		public new void Remove(object obj)
		{
			// ArrayList.Remove does nothing when obj is absent, yet ItemChanged is still raised.
			base.Remove(obj);
			if (ItemChanged != null)
			{
				// trigger item changed event
				ItemChanged(this, new System.EventArgs());
			}
		}

	}
	public class ItemInTransDropDownForm 
	{
		public string m_strItem;
		public bool m_bChecked = false;
		public bool m_bDisabled = false;
		public System.Drawing.Image m_bmPic1 = null;
		public System.Drawing.Image m_bmPic2 = null;
		public System.Drawing.Color m_clrBG = Color.Empty;
		/// <summary>
		/// Set only by the five-argument constructor, marking m_clrBG as a chosen background; the
		/// other constructors leave Color.Empty and false.
		/// </summary>
		public bool m_bBG = false;
		/// <summary>
		/// Opaque black unless the five-argument constructor supplies a color.
		/// </summary>
		public System.Drawing.Color m_clrForeColor = System.Drawing.Color.FromArgb(255, 0x00, 0x00, 0x00);
		/// <summary>
		/// Left null here; TransDropDownForm.Show stores the label it creates for this entry and
		/// label_Click clears it again.
		/// </summary>
		public LabelInTransDropDown m_obj = null;

		public ItemInTransDropDownForm(string steText)
		{
			m_strItem = steText;
		}

		public ItemInTransDropDownForm(string steText, Image bmPic1)
		{
			m_strItem = steText;
			m_bmPic1 = bmPic1;
		}

		public ItemInTransDropDownForm(string steText, Image bmPic1, Image bmPic2)
		{
			m_strItem = steText;
			m_bmPic1 = bmPic1;
			m_bmPic2 = bmPic2;
		}

		public ItemInTransDropDownForm(string steText, Image bmPic1, Image bmPic2, System.Drawing.Color clrBG, System.Drawing.Color clrForeColor)
		{
			m_strItem = steText;
			m_bmPic1 = bmPic1;
			m_bmPic2 = bmPic2;
			m_clrBG = clrBG;
			m_bBG = true;
			m_clrForeColor = clrForeColor;
		}
	}
}
