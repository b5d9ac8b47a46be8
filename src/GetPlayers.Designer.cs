namespace FitchnealServer
{
    partial class GetPlayers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.lblWaiting2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Location = new System.Drawing.Point(12, 20);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(253, 15);
            this.lblIPAddress.TabIndex = 0;
            // 
            // lblWaiting
            // 
            this.lblWaiting.Location = new System.Drawing.Point(12, 50);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(286, 16);
            this.lblWaiting.TabIndex = 1;
            // 
            // lblWaiting2
            // 
            this.lblWaiting2.Location = new System.Drawing.Point(12, 78);
            this.lblWaiting2.Name = "lblWaiting2";
            this.lblWaiting2.Size = new System.Drawing.Size(286, 16);
            this.lblWaiting2.TabIndex = 2;
            // 
            // GetPlayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 140);
            this.Controls.Add(this.lblWaiting2);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.lblIPAddress);
            this.Name = "GetPlayers";
            this.Text = "Network Player";
            this.Shown += new System.EventHandler(this.GetPlayers_Shown);
            this.Load += new System.EventHandler(this.GetPlayers_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.Label lblWaiting2;
    }
}
