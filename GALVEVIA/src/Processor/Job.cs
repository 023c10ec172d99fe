namespace GALVEVIA.Processor
{
    /// <summary>
    /// One unit of review work: the host's message, which names the product's images with
    /// IMG_FILE.
    /// </summary>
    public class Job
    {
        public string Message { get; set; }

        public Job(string message)
        {
            Message = message;
        }
    }
}
