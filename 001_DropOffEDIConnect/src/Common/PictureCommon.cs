/*
 * Holds shared promotional images as static fields plus an array of them.
 */
using System.Drawing;

namespace DropOff_EDI_Connect.Common
{
    public static class PictureCommon
    {
        public static Image picture_promote_ke01;
        public static Image picture_promote_ke02;
        public static Image picture_promote_ke03;
        public static Image picture_promote_ke04;
        public static Image picture_promote_ke05;

        /// <summary>
        /// The array copies the five field values at type initialization, while they are still
        /// null. Assigning the fields later leaves its elements unchanged.
        /// </summary>
        public static Image[] images = new Image[] { picture_promote_ke01, picture_promote_ke02, picture_promote_ke03, picture_promote_ke04, picture_promote_ke05 };
    }
}
