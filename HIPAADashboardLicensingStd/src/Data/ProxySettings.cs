/*
 * Plain holder for proxy host, port and credentials plus an on/off switch, with no validation.
 */
namespace HIPAADashboardLicensingStd.Data
{
    public class ProxySettings
    {
		public string ProxyUser { get; set; }
		public string ProxyDomain { get; set; }
		public string ProxyPass { get; set; }
		public bool UseProxyServer { get; set; }
		public string ProxyHost { get; set; }
		public int ProxyPort { get; set; }
	}
}
