/*
 * Defines a 520 by 155 form whose background image and single picture box image are loaded from
 * the form's own resources when the constructor runs InitializeComponent.
 */
namespace Alririo.Empowering.Windows.Forms {
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class Form1 : Form {
		private System.Windows.Forms.PictureBox pictureBox1;
		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing ) {
			// The container is disposed only when it exists and disposal was requested explicitly.
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form1 ) );
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pictureBox1.BackgroundImage" ) ) );
			this.pictureBox1.Location = new System.Drawing.Point( 23, 0 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 71, 67 );
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.ClientSize = new System.Drawing.Size( 520, 155 );
			this.Controls.Add( pictureBox1 );
			this.Location = new System.Drawing.Point( 0, 0 );
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout( false );
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		public Form1() {
			InitializeComponent();
		}
	}
}
