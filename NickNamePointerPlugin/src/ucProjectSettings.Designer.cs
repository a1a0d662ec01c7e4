namespace NickNamePointerPlugin
{
    partial class ucProjectSettings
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
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(12, 12);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(560, 22);
            this.checkEdit1.TabIndex = 0;
            this.checkEdit1.Text = "Always ask for the drawing nicknames";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(12, 40);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Size = new System.Drawing.Size(560, 22);
            this.checkEdit2.TabIndex = 1;
            this.checkEdit2.Text = "Ask for the pointer designation";
            // 
            // ucProjectSettings
            // 
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.checkEdit2);
            this.Name = "ucProjectSettings";
            this.Size = new System.Drawing.Size(600, 80);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
    }
}
