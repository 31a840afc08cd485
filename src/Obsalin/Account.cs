namespace Obsalin
{
    /// <summary>
    /// The account that the host loads the plug-in for.
    /// </summary>
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }
}
