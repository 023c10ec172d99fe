namespace GALVEVIA.Processor
{
    /// <summary>
    /// The codes shared by the screens and the host.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// Config.xml's SystemType: it picks the main window.
        /// </summary>
        public enum eSystemType
        {
            Vision = 1,
            Preview = 2,
            SPC = 3
        }

        public enum eJudgeResult
        {
            Good = 1,
            NG = 2,
            Timeout = 9
        }
    }

    public enum OperationMode
    {
        RUN,
        STOP
    }

    /// <summary>
    /// The row indexes of the main window's grdInfo.
    /// </summary>
    public enum InfoPosition
    {
        EqpID,
        LotID,
        CellID
    }
}
