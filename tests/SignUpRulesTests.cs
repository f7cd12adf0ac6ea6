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
        private static UserData Giulia()
        {
            return new UserData { FirstName = "Giulia", LastName = "Bianchi", Ssn = "BNCGLI90A41F205X", Gender = "f", BirthDate = new DateTime(1990, 1, 1), BirthCountry = "ITA", BirthProvince = "BN", BirthCity = "Benevento" };
        }

        [Fact]
        public void ALoadedPlayerIsCompleteOnlyWithResidenceDocumentAndAccess()
        {
            var player = new Player();
            player.LoadUserData(Giulia());
            Assert.Equal("F", player.Gender);
            Assert.Equal("01/01/1990", Giulia().BirthDateToString);
            Assert.False(player.DataComplete());

            player.HomeCountry = "ITA";
            player.HomeGroup1 = "Benevento";
            player.HomeGroup2 = "BN";
            player.HomeAddress = "Via Roma 1";
            player.HomeZipCode = "82100";
            Assert.True(player.ResidencialDataIsComplete());
            Assert.False(player.DocumentDataIsComplete());

            player.DocumentCity = "Benevento";
            player.DocumentId = "AB1234567";
            Assert.True(player.DocumentDataIsComplete());
            Assert.False(player.AccessDataComplete());

            player.UserName = "gbianchi90";
            player.Nickname = "Giulia";
            Assert.True(player.DataComplete());
        }

        [Fact]
        public void ToJsonWritesTheWireNames()
        {
            var player = new Player();
            player.LoadUserData(Giulia());
            player.UserName = "gbianchi90";

            var json = player.ToJson();
            Assert.Contains("\"Username\":\"gbianchi90\"", json);
            Assert.Contains("\"BirthGroup2\":\"BN\"", json);
            Assert.Contains("\"BirthDate\":\"/Date(631152000000)/\"", json);
        }
    }
}
