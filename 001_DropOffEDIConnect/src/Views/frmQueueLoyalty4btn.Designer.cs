namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueLoyalty4btn
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmQueueLoyalty4btn
            // 
            this.Name = "frmQueueLoyalty4btn";
            this.ResumeLayout(false);
        }
    }
}
