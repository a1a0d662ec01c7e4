namespace NickNamePointerPlugin
{
    /// <summary>
    /// Asks for the letter part and the number part of a pointer designation. Both properties read
    /// back what was set, or what the user typed after OK.
    /// </summary>
    public partial class frmInput : DevExpress.XtraEditors.XtraForm
    {
        public frmInput()
        {
            InitializeComponent();
        }

        public string TheLetterPart
        {
            get { return this.textEdit1.Text; }
            set { this.textEdit1.Text = value; }
        }

        public int TheNumberPart
        {
            get { return (int)this.numericUpDown1.Value; }
            set { this.numericUpDown1.Value = value; }
        }
    }
}
