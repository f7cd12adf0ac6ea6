/*
 * Returns fixed in-memory data through the same public methods as IAccountingService, with no
 * remote call and no caching, though the class does not declare that interface. Every errorMessage
 * is set empty, so callers never see a failure from it. Province lists ignore both country and
 * type and always hold the same three entries. City lists depend only on the province code: three
 * AG cities for null, empty or AG, and three BN cities for anything else.
 */
using System;
using System.Collections.Generic;

namespace ZenteRex
{
    public class StubAccountingService
    {
        public List<string> GetCountry()
        {
            List<string> countries = new List<string>();
            countries.Add("Italia");
            countries.Add("Francia");
            countries.Add("Belgio");
            countries.Add("Portogallo");
            countries.Add("Olanda");
            countries.Add("Spagna");
            countries.Add("Inghilterra");
            return countries;
        }

        public List<Province> GetNewProvinces(string country, out string errorMessage)
        {
            // errorMessage is always empty here, so a caller's error branch is never taken with
            // this class.
            errorMessage = string.Empty;
            return GetProvinces(country, (int)ProvinceType.NewProvince);
        }

        public List<Province> GetOldProvinces(string country, out string errorMessage)
        {
            errorMessage = string.Empty;
            return GetProvinces(country, (int)ProvinceType.OldProvince);
        }

        /// <summary>
        /// country and type are ignored, so old and new lookups for any country return the same
        /// three provinces: AG, BN and NA.
        /// </summary>
        private List<Province> GetProvinces(string country, int type)
        {
            // A new list is built on each call, unlike AccountingService, which keeps its province
            // lists.
            List<Province> provinces = new List<Province>();
            provinces.Add(new Province { Code = "AG", Localization = "it_IT", LocalizedName = "Agrigento" });
            provinces.Add(new Province { Code = "BN", Localization = "it_IT", LocalizedName = "Benevento" });
            provinces.Add(new Province { Code = "NA", Localization = "it_IT", LocalizedName = "Napoli" });
            return provinces;
        }

        public List<City> GetNewCities(string province, out string errorMessage)
        {
            errorMessage = string.Empty;
            return GetCity(province, (int)ProvinceType.NewProvince);
        }

        public List<City> GetOldCities(string province, out string errorMessage)
        {
            errorMessage = string.Empty;
            return GetCity(province, (int)ProvinceType.OldProvince);
        }

        private List<City> GetCity(string province, int type)
        {
            // Only the province code decides the result; type is unused. Example: null, "" or "AG"
            // gives Agrigento, Agrodolce and Arggg under AG, while "NA" or "BN" gives the three BN
            // cities, so NA has no cities of its own. Equals is case-sensitive, so "ag" also gets
            // the BN list.
            if (string.IsNullOrEmpty(province) || province.Equals("AG"))
            {
                List<City> cities = new List<City>();
                // Every city here has the same IstatCode value, so that field cannot tell the
                // entries apart.
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "Agrigento", ProvinceCode = "AG" });
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "Agrodolce", ProvinceCode = "AG" });
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "Arggg", ProvinceCode = "AG" });
                return cities;
            }
            else
            {
                List<City> cities = new List<City>();
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "San Giorgio", ProvinceCode = "BN" });
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "Benevento", ProvinceCode = "BN" });
                cities.Add(new City { IstatCode = "asdc", Localization = "it_IT", LocalizedName = "Paduli", ProvinceCode = "BN" });
                return cities;
            }
        }

        /// <summary>
        /// The fixed lists from here to the end match AccountingService entry for entry and are
        /// rebuilt on every call.
        /// </summary>
        public List<string> GetDocumentDataType()
        {
            List<string> types = new List<string>();
            types.Add("Patente di guida");
            types.Add("Passaporto");
            types.Add("Carta di identità");
            types.Add("Tessera personale Mod. AT");
            types.Add("Tessera personale Mod. BT");
            types.Add("Porto d'armi");
            return types;
        }

        public List<string> GetDocumentEmitter()
        {
            List<string> emitters = new List<string>();
            emitters.Add("Comune");
            emitters.Add("Ministro dei trasporti");
            emitters.Add("Motorizzazione");
            emitters.Add("Prefettura");
            emitters.Add("Questora");
            emitters.Add("Altro");
            return emitters;
        }

        public List<string> GetSecretAsk()
        {
            List<string> securityQ = new List<string>();
            securityQ.Add("Come si chiama tua madre?");
            securityQ.Add("Qual è la tua città preferita?");
            securityQ.Add("Qual è il cognome da nubile di tua madre?");
            securityQ.Add("Il modello della tua auto");
            securityQ.Add("Come si chiama il tuo cane?");
            return securityQ;
        }

        public List<string> GetTimeZone()
        {
            List<string> zones = new List<string>();
            zones.Add("Roma +1");
            zones.Add("Madrid +2");
            zones.Add("Lisbona +3");
            return zones;
        }
    }
}
