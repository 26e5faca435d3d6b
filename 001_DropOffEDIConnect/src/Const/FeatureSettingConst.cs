
namespace DropOff_EDI_Connect.Const
{
    /// <summary>
    /// AppName is compiled into callers as a const.
    /// </summary>
    public class FeatureSettingConst
    {
        //app name in table feature_setting owner: POSWeb
        public const string AppName = "DOF"; // ห้ามแก้ไข
    }

}
