// The host's part, the part Android plays: it starts and binds the lobby service with an intent, as
// Android would, prints what the service raises, and calls the sign-up library once.
// Arguments: the lobby server's port and the membership service's base URL.
using System;
using System.Linq;
using System.Threading;
using Android.Content;
using CalneFen;
using ZenteRex;

public static class Program
{
    public static void Main(string[] args)
    {
        ConnectionString.EnetIp = "localhost";
        // A missing args[0] throws IndexOutOfRangeException and a non-numeric one FormatException,
        // before any connection is tried.
        ConnectionString.EnetPort = int.Parse(args[0]);
        ConnectionString.EnetUrl = "net.tcp://localhost/LobbyService.svc";

        // PutExtra returns the same Intent, so the four extras chain onto one object keyed by the
        // ConnectionString names.
        var intent = new Intent()
            .PutExtra(ConnectionString.Username, "mrossi82")
            .PutExtra(ConnectionString.SiteCode, "MGS0021")
            .PutExtra(ConnectionString.ConcessionId, "15001")
            .PutExtra(ConnectionString.VersionName, "1.0");
        var service = new BindingLobbyService();
        // The cast throws InvalidCastException if OnBind returns another binder type; the base
        // IntentService.OnBind returns null, which would fail at .ServiceInstance.
        var lobby = ((LobbyServiceBinder)service.OnBind(intent)).ServiceInstance;
        // Counts two signals, one from the cash list and one from a non-empty tournament list;
        // Wait below returns true once both arrive.
        var listed = new CountdownEvent(2);
        // All handlers are attached before OnStartCommand, so anything raised while the service
        // starts already has a listener.
        lobby.LoginResponseAction += r => Console.WriteLine("Login result: " + r.result);
        lobby.UserDetailsAction += u => Console.WriteLine("User: " + u.displayName + ", balance " + u.balanceMoney + " " + u.moneySign);
        // The cash handler signals on every list, even an empty one.
        lobby.CashTableAction += t => { Console.WriteLine("Cash tables: " + string.Join(", ", t.Select(x => x.Name))); Signal(listed); };
        // An empty tournament list does not signal, so the wait only ends once at least one
        // tournament has been listed.
        lobby.TourTableAction += t => { Console.WriteLine("Tournaments: " + string.Join(", ", t.Select(x => x.Name))); if (t.Count > 0) Signal(listed); };
        lobby.CloseAction += reason => Console.WriteLine("Closed: " + reason);
        // The stub's OnStartCommand runs OnHandleIntent on this thread; flags 0 sets neither
        // Redelivery nor Retry.
        service.OnStartCommand(intent, 0, 1);
        // Wait returns false after 25 seconds without two signals; the run then goes on to
        // disconnect and sign up all the same.
        if (!listed.Wait(TimeSpan.FromSeconds(25)))
            Console.WriteLine("The lobby did not list its tables");
        lobby.Disconnect();

        SignUp(args[1]);
    }

    /// <summary>
    /// One short sign-up run, as the app's form calls the library.
    /// </summary>
    private static void SignUp(string membership)
    {
        // Names are joined by plain concatenation with no separator added, so the base must end in
        // a slash or each name runs into its last segment.
        MembershipUrl.OAuth = membership + "OAuth.svc";
        MembershipUrl.MembershipSecure = membership + "MembershipSecure.svc";
        // These five build on MembershipSecure, so it has to be assigned first; reordering would
        // join onto its previous value.
        MembershipUrl.GetSSNState = MembershipUrl.MembershipSecure + "/GetSSNState";
        MembershipUrl.GetProvinces = MembershipUrl.MembershipSecure + "/GetProvinces";
        MembershipUrl.GetCities = MembershipUrl.MembershipSecure + "/GetCities";
        MembershipUrl.CreateAccount = MembershipUrl.MembershipSecure + "/CreateAccount";
        MembershipUrl.UsernameExists = MembershipUrl.MembershipSecure + "/UsernameExists";
        MembershipUrl.NicknameExists = MembershipUrl.MembershipSecure + "/NicknameExists";
        MembershipUrl.Brand = membership + "membership.svc/GetUrlsForService?serviceCode=Poker&client=mobile";

        string error;
        var accounting = new AccountingService();
        Console.WriteLine("Countries: " + string.Join(", ", accounting.GetCountry()));
        Console.WriteLine("Provinces: " + string.Join(", ", accounting.GetOldProvinces("Italia", out error)) + error);
        Console.WriteLine("Cities of BN: " + string.Join(", ", accounting.GetOldCities("BN", out error)) + error);

        var membershipService = new MembershipService();
        var userData = new UserData { FirstName = "Giulia", LastName = "Bianchi", Ssn = "BNCGLI90A41F205X", Gender = "f", BirthDate = new DateTime(1990, 1, 1), BirthCountry = "ITA", BirthProvince = "BN", BirthCity = "Benevento" };
        var ssn = membershipService.GetSSNState(userData, out error);
        // The value is cast to CheckSsnResult for printing: 1 prints SsnNotExists, while a value
        // outside -1 to 10 prints as its number.
        Console.WriteLine("Tax code check: " + (CheckSsnResult)ssn.checkSsnResult + error);
        Console.WriteLine("Username gbianchi90 taken: " + membershipService.UsernameExists("gbianchi90", out error) + error);
        Console.WriteLine("Nickname Mario taken: " + membershipService.NicknameExists("Mario", out error) + error);

        var player = new ZenteRex.Player();
        player.LoadUserData(userData);
        player.HomeCountry = "ITA";
        player.HomeGroup1 = "Benevento";
        player.HomeGroup2 = "BN";
        player.HomeAddress = "Via Roma 1";
        player.HomeZipCode = "82100";
        player.DocumentCity = "Benevento";
        player.DocumentId = "AB1234567";
        player.UserName = "gbianchi90";
        player.Nickname = "Giulia";
        Console.WriteLine("Form complete: " + player.DataComplete());
        var created = membershipService.CreateAccountWS(new InputParametersAccount { player = player }, out error);
        Console.WriteLine("Account: " + created.Status + " " + created.Message + error);

        Console.WriteLine("Site codes: " + string.Join(", ", new BrandService().GetSiteCodeArrayList()));
    }

    private static void Signal(CountdownEvent listed)
    {
        // CountdownEvent.Signal throws InvalidOperationException once the count is zero, so later
        // list updates are skipped instead of throwing inside the handler.
        if (!listed.IsSet)
            listed.Signal();
    }
}
