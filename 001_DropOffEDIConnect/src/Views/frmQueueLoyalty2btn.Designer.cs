namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueLoyalty2btn
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmQueueLoyalty2btn
            // 
            this.Name = "frmQueueLoyalty2btn";
            this.ResumeLayout(false);
        }
    }
}
