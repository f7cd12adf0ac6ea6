/*
 * Supplies option lists: countries, document types, document issuers, security questions and time
 * zones, each built fresh on every call, plus province and city lists fetched through a
 * MembershipService. Province lists are fetched once per instance and then kept in oldProvincies
 * or newProvincies. City lists are kept only for the last province asked for, with one slot for
 * the old kind and one for the new. A failed fetch returns null and a non-empty errorMessage.
 */
using System;
using System.Collections.Generic;
using ZenteRex.Enum;

namespace ZenteRex
{
    public class AccountingService : IAccountingService
    {
        /// <summary>
        /// Used for every remote province and city lookup; created once in the constructor and kept
        /// for the life of the instance.
        /// </summary>
        private MembershipService service;
        private List<City> oldCities;
        private List<Province> oldProvincies;
        private List<City> newCities;
        private List<Province> newProvincies;
        /// <summary>
        /// Province code whose old-kind cities are in oldCities; empty until the first GetOldCities
        /// call.
        /// </summary>
        private string lastOldProvince = string.Empty;
        private string lastNewProvince = string.Empty;
        /// <summary>
        /// Country string sent on every province lookup, whatever country the caller passes in.
        /// </summary>
        private string ita = "Ita";

        public AccountingService()
        {
            service = new MembershipService();
            oldCities = new List<City>();
            oldProvincies = new List<Province>();
            newCities = new List<City>();
            newProvincies = new List<Province>();
        }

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

        public List<Province> GetOldProvinces(string country, out string errorMessage)
        {
            errorMessage = string.Empty;
            // An empty list counts as not yet loaded, so an empty result from the service is
            // requested again on the next call. The country argument is not used; ita is sent
            // instead.
            if (oldProvincies.Count == 0)
            {
                oldProvincies = GetProvinces(ita, (int)ProvinceType.OldProvince, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return null;
                }
            }
            return oldProvincies;
        }

        public List<Province> GetNewProvinces(string country, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (newProvincies.Count == 0)
            {
                newProvincies = GetProvinces(ita, (int)ProvinceType.NewProvince, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return null;
                }
            }
            return newProvincies;
        }

        /// <summary>
        /// Passes straight through to the membership service; type is the int form of ProvinceType,
        /// 0 for old and 1 for new.
        /// </summary>
        public List<Province> GetProvinces(string country, int type, out string errorMessage)
        {
            errorMessage = string.Empty;
            return service.GetProvinces(country, type, out errorMessage);
        }

        public List<City> GetOldCities(string province, out string errorMessage)
        {
            errorMessage = string.Empty;
            // The cache is hit only when the remembered and the requested province are both
            // non-empty and equal. Example: GetOldCities("BN") fetches and remembers BN, a second
            // "BN" call returns the kept list without a request, and "NA" fetches again.
            if (!string.IsNullOrEmpty(lastOldProvince) && !string.IsNullOrEmpty(province) && lastOldProvince.Equals(province) && oldCities != null)
            {
                return oldCities;
            }
            else
            {
                if (string.IsNullOrEmpty(province))
                {
                    // Null or empty falls back to AG, which is then remembered, so a later
                    // explicit "AG" call is served from the cache while another empty call still
                    // fetches.
                    province = "AG";
                }
                lastOldProvince = province;
                oldCities = service.GetCities(province, (int)ProvinceType.OldProvince, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return null;
                }
            }
            return oldCities;
        }

        public List<City> GetNewCities(string province, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Same cache rule as GetOldCities, kept apart in newCities and lastNewProvince so the
            // two kinds never share an entry.
            if (!string.IsNullOrEmpty(lastNewProvince) && !string.IsNullOrEmpty(province) && lastNewProvince.Equals(province) && newCities != null)
            {
                return newCities;
            }
            else
            {
                if (string.IsNullOrEmpty(province))
                {
                    province = "AG";
                }
                lastNewProvince = province;
                newCities = service.GetCities(province, (int)ProvinceType.NewProvince, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return null;
                }
            }
            return newCities;
        }

        /// <summary>
        /// Each fixed-list method returns a new list per call, so a caller may change it without
        /// affecting later results.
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
