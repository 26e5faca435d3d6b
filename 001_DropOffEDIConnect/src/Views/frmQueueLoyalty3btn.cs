namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The Jalratro Club queue screen (frmQueueLoyalty) with one of Fastlane, Easyship and Dropoff on: the club-member entry, the 1-5 and 6+ box tickets and that service.
    /// </summary>
    public partial class frmQueueLoyalty3btn : frmQueueLoyalty
    {
        public frmQueueLoyalty3btn()
        {
            InitializeComponent();
        }
    }
}
