using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Designer for the custom TabControl: offers Add Tab and Remove Tab verbs and lets clicks on
	/// tab headers and prev/next buttons reach the control at design time.
	/// </summary>
	internal class TabControlDesigner : ControlDesigner
	{
		private IDesignerHost m_DesignerHost;
		private ISelectionService m_SelectionService;
		private System.ComponentModel.Design.DesignerVerb[] verbs;
		
		public TabControlDesigner()
		{
			verbs = new System.ComponentModel.Design.DesignerVerb[2];
			verbs[0] = new System.ComponentModel.Design.DesignerVerb("Add Tab", new System.EventHandler(OnAddPage));
			verbs[1] = new System.ComponentModel.Design.DesignerVerb("Remove Tab", new System.EventHandler(OnRemovePage));
		}
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs {
			get {
				// Refreshed on every read so Remove Tab is disabled whenever the control has no
				// pages.
				setVerbs();
				return new System.ComponentModel.Design.DesignerVerbCollection(verbs);
			}
		}
		/// <summary>
		/// Gets the designer host associated with the IDesignerView.
		/// </summary>
		/// <value>
		/// The designer host associated with the IDesignerView.
		/// </value>
		public IDesignerHost DesignerHost {
			get {
				if (m_DesignerHost == null) {
					// Looked up once on first use and cached; stays null if the site offers no
					// host.
					m_DesignerHost = ((IDesignerHost)(this.GetService(typeof(IDesignerHost))));
				}
				
				return m_DesignerHost;
			}
		}
		
		public ISelectionService SelectionService {
			get {
				if (m_SelectionService == null) {
					m_SelectionService = ((ISelectionService)(this.GetService(typeof(ISelectionService))));
				}
				
				return m_SelectionService;
			}
		}
		
		// Property Filtering
		protected override void PostFilterProperties(IDictionary properties) {
			// Hidden from the property grid, so designers cannot set these three on this control.
			properties.Remove("BackgroundImage");
			properties.Remove("BackColor");
			properties.Remove("RightToLeft");
		}
		
		#region ------------ private member ------------
		/// <summary>
		/// set TabControl Designer's Verbs enabled. 
		/// </summary>
		private void setVerbs() {
			if (((TabControl)(base.Control)).TabPages.Count == 0) {
				verbs[1].Enabled = false;
			} else {
				verbs[1].Enabled = true;
			}
		}
		#endregion
		
		
		#region ------------ event ------------
		private void OnAddPage(object sender, EventArgs e) {
			TabControl control = (TabControl)(base.Control);
			TabPageCollection oldValue = control.TabPages;
			
			// Changing must be raised before the page is added so undo and serialization record
			// the prior state.
			RaiseComponentChanging( TypeDescriptor.GetProperties(control)["TabPages"]);
			
			// Created through the host so the page is sited and serialized into the form's code; a
			// plain new TabPage would not be.
			TabPage ctl = (TabPage) DesignerHost.CreateComponent(typeof(TabPage));         
			control.Controls.Add(ctl);
						
			 RaiseComponentChanged(TypeDescriptor.GetProperties(control)["TabPages"], oldValue, control.TabPages);
		     setVerbs();
		} 

		private void OnRemovePage(object sender, EventArgs e) {
			TabControl control = (TabControl)(base.Control);
			// This holds the same collection object as after the change, so oldValue and newValue
			// refer to the same live collection.
			System.Windows.Forms.Control.ControlCollection oldValue = control.Controls;
			
			// Nothing selected means there is no page to remove; the verb then does nothing.
			if (control.SelectedIndex < 0) {
				return;
			} else {
				TabPage ctl = control.TabPages[control.SelectedIndex];
				
				RaiseComponentChanging( TypeDescriptor.GetProperties(control)["TabPages"]);
				control.Controls.Remove(ctl);
				
				// Destroying through the host removes the page from the container and from
				// generated code.
				DesignerHost.DestroyComponent(ctl);
				
				// Call Raise*Changed method here, AFTER the change has occurred.
				RaiseComponentChanged(TypeDescriptor.GetProperties(control)["TabPages"], oldValue, control.TabPages);
				// let the TabControl be selected after its TabPage is removed
				SelectionService.SetSelectedComponents( new IComponent[] {control}, SelectionTypes.Auto ); 
				setVerbs();
			}
		}
        protected override bool GetHitTest(System.Drawing.Point point) {
        	// when we click the TabPages (not only the header), we can see the event bubble.
        	// solve by the code below. And in this step, we sure that the primary selection is the controls hit,
        	// so it must be the controls in the tab pages.
        	if (SelectionService.PrimarySelection == Control ) {
        		TabControl control = (TabControl)(base.Control);
        		// The point arrives in screen coordinates and tab hit tests need client
        		// coordinates.
        		System.Drawing.Point pt = control.PointToClient(point);
        		if (control.TestTab(pt) != -1) {
        			return true;
        		}
        		
        		if (control.TestPrevNext(pt) != TabControl.ActOnPrevNext.None) {
        			return true;
        		}
        		
        	}
         	// Anywhere else the designer keeps the click, so page bodies can be dragged and
         	// selected.
         	return false;
        }
		#endregion
	}
}
