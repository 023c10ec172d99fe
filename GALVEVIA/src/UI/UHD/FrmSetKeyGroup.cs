namespace GALVEVIA.UI.UHD
{
    /// <summary>
    /// The five-key shortcut groups on the large display: the FHD dialog at twice its size.
    /// </summary>
    public class FrmSetKeyGroup : FHD.FrmSetKeyGroup
    {
        public FrmSetKeyGroup()
        {
            UhdLayout.Enlarge(this);
        }
    }
}
