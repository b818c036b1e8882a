/*
 * Abstracts a modal dialog whose items are added by string ID but read and written as booleans by
 * index.
 */
using System;
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface ISetupView
	{
		bool Visible
		{
			get;
		}

		DialogResult ShowDialog();

		void Close();

		void AddItem(String ItemID);

		bool GetItemValue(int index);

        void SetItemValue(int index, bool value);
	}
}
