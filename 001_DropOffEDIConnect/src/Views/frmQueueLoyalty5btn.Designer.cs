namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueLoyalty5btn
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmQueueLoyalty5btn
            // 
            this.Name = "frmQueueLoyalty5btn";
            this.ResumeLayout(false);
        }
    }
}
