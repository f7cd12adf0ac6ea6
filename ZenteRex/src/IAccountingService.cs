/*
 * Contract implemented by AccountingService: fixed option lists, plus province and city lookups
 * that report failure through the errorMessage out parameter.
 */
using System.Collections.Generic;

namespace ZenteRex
{
    public interface IAccountingService
    {
        List<string> GetCountry();

        List<Province> GetOldProvinces(string country, out string errorMessage);

        List<Province> GetNewProvinces(string country, out string errorMessage);

        List<City> GetOldCities(string province, out string errorMessage);

        List<City> GetNewCities(string province, out string errorMessage);

        List<string> GetDocumentDataType();

        List<string> GetDocumentEmitter();

        List<string> GetSecretAsk();

        List<string> GetTimeZone();
    }
}
