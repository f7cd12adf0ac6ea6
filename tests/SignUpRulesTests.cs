/*
 * Checks the sign-up Player's completeness rules and its JSON output without calling any service.
 * Giulia supplies the tax-code data and CompletePlayer fills in the remaining groups the way the
 * form does; SignUpTests reuses both helpers.
 */
using System;
using ZenteRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sign-up form's data rules that need no service.
    /// </summary>
    public class SignUpRulesTests
    {
        internal static UserData Giulia()
        {
            // Gender is given in lowercase; the completeness test expects it upper-cased once
            // loaded.
            return new UserData { FirstName = "Giulia", LastName = "Bianchi", Ssn = "BNCGLI90A41F205X", Gender = "f", BirthDate = new DateTime(1990, 1, 1), BirthCountry = "ITA", BirthProvince = "BN", BirthCity = "Benevento" };
        }

        /// <summary>
        /// A player loaded from the tax-code data and completed as the form does.
        /// </summary>
        internal static Player CompletePlayer()
        {
            var player = new Player();
            player.LoadUserData(Giulia());
            // Residence, document and access fields are set after loading, because each group has
            // its own check and all three must pass for DataComplete.
            player.HomeCountry = "ITA";
            player.HomeGroup1 = "Benevento";
            player.HomeGroup2 = "BN";
            player.HomeAddress = "Via Roma 1";
            player.HomeZipCode = "82100";
            player.DocumentCity = "Benevento";
            player.DocumentId = "AB1234567";
            player.UserName = "gbianchi90";
            player.Nickname = "Giulia";
            return player;
        }

        [Fact]
        public void APlayerIsCompleteOnlyWithResidenceDocumentAndAccess()
        {
            var player = CompletePlayer();
            Assert.Equal("F", player.Gender);
            Assert.True(player.DataComplete());

            // Each block blanks one field of one group, with an empty string or null. That group's
            // check fails, and DataComplete fails with it.
            player.HomeZipCode = "";
            Assert.False(player.ResidencialDataIsComplete());
            Assert.False(player.DataComplete());

            player = CompletePlayer();
            player.DocumentId = null;
            Assert.False(player.DocumentDataIsComplete());
            Assert.False(player.DataComplete());

            player = CompletePlayer();
            player.Nickname = "";
            Assert.False(player.AccessDataComplete());
            Assert.False(player.DataComplete());
        }

        [Fact]
        public void ToJsonWritesTheWireNames()
        {
            var json = CompletePlayer().ToJson();
            Assert.Contains("\"Username\":\"gbianchi90\"", json);
            Assert.Contains("\"BirthGroup2\":\"BN\"", json);
            // The date uses the /Date(milliseconds)/ form: 631152000000 is 7305 days of 86,400,000
            // ms from 1970 to 1 January 1990 at midnight UTC.
            Assert.Contains("\"BirthDate\":\"/Date(631152000000)/\"", json);
        }
    }
}
