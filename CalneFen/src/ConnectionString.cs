/*
 * Holds lobby endpoint settings, plus string fragments that are joined to build request messages.
 */
namespace CalneFen
{
  public static class ConnectionString
  {
    /// <summary>
    /// The lobby server's address; the hosting app may set these before it starts the service.
    /// </summary>
    public static string EnetUrl = "net.tcp://pkrmblsecure.example/LobbyService.svc";
    public static string EnetIp = "pkrmblsecure.example";
    public static int EnetPort = 8085;
    public const string WwwUrl = "www";
        /// <summary>
        /// A message is built as Header + recipient + Action + action name + Body + request +
        /// EndBody; the fragments supply the quotes, and inserted values are not escaped.
        /// </summary>
        public const string Header = "{ Header : { \"To\": \"";
    public const string Action = "\", \"Action\": \"";
    /// <summary>
    /// Every message built from these fragments carries the same literal MessageId.
    /// </summary>
    public const string Body = "\", \"MessageId\" : \"12345\"}, Body : { request: ";
    public const string EndBody = " } }";
    /// <summary>
    /// These are key names, not the values themselves.
    /// </summary>
    public const string Username = "username";
    public const string SiteCode = "siteCode";
    public const string ConcessionId = "concessionId";
    public const string VersionName = "versionName";
    public const string MyFastLogin = "MyFastLogin";
    public const string LastLogin = "LastLogin";
  }
}
