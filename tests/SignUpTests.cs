/*
 * Runs the sign-up library's accounting, membership and brand services against a local
 * MembershipServer loaded from membership.json. xUnit creates a new instance of this class for
 * each test, so every test gets its own server. The constructor picks a free loopback port, starts
 * the server there and rewrites the static MembershipUrl endpoints to its base URL. Dispose stops
 * the server, and tests that stop it early show how the services behave once it is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using MembershipStandIn;
using ZenteRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job of the sign-up library, through its own classes against the membership
    /// stand-in, which the endpoints of MembershipUrl point at.
    /// </summary>
    public class SignUpTests : IDisposable
    {
        private readonly MembershipServer server;

        public SignUpTests()
        {
            // Binding to port 0 lets the OS choose a free port. The port is read, then released
            // for the server to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = new MembershipServer(Path.Combine(AppContext.BaseDirectory, "membership.json"), port);
            PointAt(server.BaseUrl);
        }

        /// <summary>
        /// Puts a base URL in place of each endpoint's scheme and host.
        /// </summary>
        private static void PointAt(string baseUrl)
        {
            // Only non-literal fields can be reassigned, so constants are skipped. In each
            // remaining value, the http or https scheme and host up to the first slash are swapped
            // for baseUrl, keeping the path.
            foreach (var field in typeof(MembershipUrl).GetFields().Where(f => !f.IsLiteral))
                field.SetValue(null, Regex.Replace((string)field.GetValue(null), "^https?://[^/]+/", baseUrl));
        }

        public void Dispose()
        {
            server.Dispose();
        }

        [Fact]
        public void TheFormsChoicesComeFromTheServiceThenFromTheCache()
        {
            var accounting = new AccountingService();
            string error;
            Assert.Equal(new[] { "AG", "BN", "NA" }, accounting.GetOldProvinces("Italia", out error).Select(p => p.Code));
            Assert.Equal(new[] { "SU", "NA" }, accounting.GetNewProvinces("Italia", out error).Select(p => p.Code));
            Assert.Equal(new[] { "Benevento", "Paduli" }, accounting.GetOldCities("BN", out error).Select(c => c.LocalizedName));
            // An empty province code still returns cities, and the first of them is in AG.
            Assert.Equal("AG", accounting.GetNewCities("", out error).First().ProvinceCode);

            // Once the server is stopped, lookups already made still answer from the cache with an
            // empty error. NA cities, never requested before, give null and a message.
            server.Dispose();
            Assert.Equal(3, accounting.GetOldProvinces("Italia", out error).Count);
            Assert.Equal(2, accounting.GetOldCities("BN", out error).Count);
            Assert.Equal("", error);
            Assert.Null(accounting.GetOldCities("NA", out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void ARefusedProvincesCallGivesNullWithTheError()
        {
            // Pointing the provinces endpoint at an unknown path makes the call fail: the result
            // is null and the error mentions 401.
            MembershipUrl.GetProvinces = MembershipUrl.MembershipSecure + "/Unknown";
            string error;
            Assert.Null(new AccountingService().GetOldProvinces("Italia", out error));
            Assert.Contains("401", error);
        }

        [Fact]
        public void TheTaxCodeCheckKnowsTheCustomersAndFetchesTheTokenOnce()
        {
            var membership = new MembershipService();
            string error;
            var known = SignUpRulesTests.Giulia();
            // Changing only the tax code to one the server knows turns the same person into an
            // existing customer with a nickname.
            known.Ssn = "RSSMRA82L03Z000X";

            var found = membership.GetSSNState(known, out error);
            Assert.Equal((int)CheckSsnResult.SsnExistsForCustomer, found.checkSsnResult);
            Assert.Equal("Mario", found.nickname);
            Assert.Equal((int)CheckSsnResult.SsnNotExists, membership.GetSSNState(SignUpRulesTests.Giulia(), out error).checkSsnResult);
            Assert.Equal("", error);
            // Two checks on one MembershipService must cost a single token, so the token is kept
            // and reused.
            Assert.Equal(1, server.TokensIssued);
        }

        [Fact]
        public void UsernameAndNicknameChecksTellTakenFromFreeAndFailAsTaken()
        {
            var membership = new MembershipService();
            string error;
            Assert.True(membership.UsernameExists("mrossi82", out error));
            Assert.False(membership.UsernameExists("gbianchi90", out error));
            Assert.True(membership.NicknameExists("Mario", out error));
            Assert.False(membership.NicknameExists("Giulia", out error));

            // With the server gone, a username check reports the name as taken and fills error, so
            // a failure never lets a name pass as free.
            server.Dispose();
            Assert.True(new MembershipService().UsernameExists("gbianchi90", out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void AnAccountIsCreatedOnceForAUsername()
        {
            var player = SignUpRulesTests.CompletePlayer();
            // A non-ASCII nickname shows it is stored exactly: Niccolò is found afterwards and
            // Niccolà is not.
            player.Nickname = "Niccolò";
            Assert.True(player.DataComplete());

            var membership = new MembershipService();
            string error;
            Assert.Equal(CreateAccountStatus.Ok, membership.CreateAccountWS(new InputParametersAccount { player = player }, out error).Status);
            Assert.True(membership.NicknameExists("Niccolò", out error));
            Assert.False(membership.NicknameExists("Niccolà", out error));
            // Creating the same player again returns Error with a message, and the player's JSON
            // still carries the username.
            var again = membership.CreateAccountWS(new InputParametersAccount { player = player }, out error);
            Assert.Equal(CreateAccountStatus.Error, again.Status);
            Assert.NotEmpty(again.Message);
            Assert.Contains("\"Username\":\"gbianchi90\"", player.ToJson());
        }

        [Fact]
        public void EachServedBrandGivesItsSiteCode()
        {
            // One site code is expected per brand, in this order.
            Assert.Equal(new[] { "brandone", "brandtwo", "brandthree" }, new BrandService().GetSiteCodeArrayList());
        }
    }
}
