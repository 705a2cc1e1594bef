using System.Windows.Forms;

namespace SimpleMobileTest
{
    partial class Form1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null; 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.LB_out = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // LB_out
            // 
            this.LB_out.Location = new System.Drawing.Point(3,3);
            this.LB_out.Name = "LB_out";
            this.LB_out.Size = new System.Drawing.Size(234, 254);
            this.LB_out.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.LB_out);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "SimpleMobileTest";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }
        private MainMenu mainMenu1;
        private ListBox LB_out;

        #endregion
    }
}
