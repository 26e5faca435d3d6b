namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The Jalratro Club queue screen (frmQueueLoyalty) with Fastlane and Easyship on, Dropoff off: the club-member entry, the 1-5 and 6+ box tickets, Fastlane and Easyship.
    /// </summary>
    public partial class frmQueueLoyalty5btn : frmQueueLoyalty
    {
        public frmQueueLoyalty5btn()
        {
            InitializeComponent();
        }
    }
}
