namespace Mole
{
    /// <summary>
    /// A URL to scan; its Host becomes a session target.
    /// </summary>
    public class UrlCheck
    {
        public string Host { get; set; }
    }
}
