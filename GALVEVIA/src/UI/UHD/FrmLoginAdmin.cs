namespace GALVEVIA.UI.UHD
{
    /// <summary>
    /// The administrator check on the large display: the FHD dialog at twice its size.
    /// </summary>
    public class FrmLoginAdmin : FHD.FrmLoginAdmin
    {
        public FrmLoginAdmin()
        {
            UhdLayout.Enlarge(this);
        }
    }
}
