using GALVEVIA.Processor.UI;

namespace GALVEVIA.UI.UHD
{
    /// <summary>
    /// One user account on the large display: the FHD dialog at twice its size. It takes no
    /// callback, so it closes after a successful Create.
    /// </summary>
    public class FrmUserManagement : FHD.FrmUserManagement
    {
        public FrmUserManagement(UserManagement.eTxnType pType, string pUserID) : base(pType, pUserID, null)
        {
            UhdLayout.Enlarge(this);
            btnGrpShowList.Image = Properties.Resources.Arrow_Dn_48_Dn;
        }
    }
}
