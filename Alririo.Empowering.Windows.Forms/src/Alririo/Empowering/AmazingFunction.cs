/*
 * Builds an AmazingForm from a center point, two bitmaps, a tooltip and click and close handlers,
 * gives it the owner, then shows and activates it. ShowAnimation first sets the form's animation
 * type and animation flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering
{
	internal class AmazingFunction
	{
		public static void Show(Point posCenter, Bitmap bmCenter, Bitmap bmAppName, string strTooltip, EventHandler eventClicked, EventHandler eventClosed, Form owner)
		{
			AmazingForm p_fm = new AmazingForm(posCenter, bmCenter, bmAppName, strTooltip, eventClicked, eventClosed);
			// Owner is assigned before Show, so the form is already owned when it first appears.
			p_fm.Owner = owner;
			p_fm.Show();
			p_fm.Activate();
		}

		public static void ShowAnimation(Point posCenter, Bitmap bmCenter, Bitmap bmAppName, string strTooltip, EventHandler eventClicked, EventHandler eventClosed, Form owner, AmazingButton.AnimationStyle enumType)
		{
			AmazingForm p_fm = new AmazingForm(posCenter, bmCenter, bmAppName, strTooltip, eventClicked, eventClosed);
			p_fm.m_enumAnimationType = enumType;
			p_fm.Owner = owner;
			
			p_fm.m_bAnimation = true;
			
			p_fm.Show();
			p_fm.Activate();
		}
	}
}
