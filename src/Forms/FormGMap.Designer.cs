namespace pelveRel.Forms
{
    partial class FormGMap
    {
        private System.ComponentModel.IContainer components = null;
        private GMap.NET.WindowsForms.GMapControl gmcMap;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gmcMap = new GMap.NET.WindowsForms.GMapControl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblPosition = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gmcMap
            // 
            this.gmcMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gmcMap.Location = new System.Drawing.Point(0, 0);
            this.gmcMap.MaxZoom = 18;
            this.gmcMap.MinZoom = 2;
            this.gmcMap.Name = "gmcMap";
            this.gmcMap.Size = new System.Drawing.Size(784, 513);
            this.gmcMap.TabIndex = 0;
            this.gmcMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gmcMap_MouseClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.lblPosition);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 513);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(784, 48);
            this.pnlButtons.TabIndex = 1;
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(12, 10);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(400, 28);
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(578, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(678, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormGMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gmcMap);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.Name = "FormGMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormGMap_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
