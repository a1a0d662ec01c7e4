namespace AldaVio.JFNumbers
{
    partial class ucJFNumberSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(560, 20);
            this.labelControl1.Text = "Cable number format: {0} signal type, {1} its cable prefix, {2} system, {3} pin";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(12, 36);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(300, 22);
            this.textEdit1.TabIndex = 0;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(12, 68);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(560, 22);
            this.checkEdit1.TabIndex = 1;
            this.checkEdit1.Text = "Source wins when both ends are jackfields";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(12, 96);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Size = new System.Drawing.Size(560, 22);
            this.checkEdit2.TabIndex = 2;
            this.checkEdit2.Text = "Destination wins when both ends are jackfields";
            // 
            // ucJFNumberSettings
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.checkEdit2);
            this.Name = "ucJFNumberSettings";
            this.Size = new System.Drawing.Size(600, 140);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
    }
}
