namespace SYNORO.Forms
{
    /// <summary>
    /// Warns, before a WiFi connection, that the firewall must let the program reach the mount's
    /// WiFi module; the user may ask not to see it again.
    /// </summary>
    public class FirewallWarningForm : NoticeForm
    {
        public FirewallWarningForm()
            : base("Firewall", null,
                "SELMENEX talks to the mount's WiFi module over the network. If your firewall asks, " +
                "allow SELMENEX to communicate on private networks; otherwise the connection will fail.",
                360, "Do not show this message again")
        {
        }
    }
}
