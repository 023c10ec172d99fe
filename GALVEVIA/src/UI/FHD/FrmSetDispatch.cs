namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// The system settings on the FHD main windows: the large-display form at half its size. Being
    /// in an FHD namespace, its logic asks for the administrator through FHD.FrmLoginAdmin.
    /// </summary>
    public class FrmSetDispatch : UHD.FrmSetDispatch
    {
        public FrmSetDispatch()
        {
            UHD.UhdLayout.Shrink(this);
        }
    }
}
