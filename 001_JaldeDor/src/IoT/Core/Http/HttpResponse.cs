namespace JaldeDor.IoT.Core.Http
{
    /// <summary>
    /// The raw reply: HTTP status code and body text.
    /// </summary>
    public class HttpResponse
    {
        public int Status { get; set; }
        public string Content { get; set; }
    }
}
