/*
 * Contract for remote membership calls: SSN state, username and nickname checks, account creation,
 * and province or city lists, each reporting failures through errorMessage.
 */
using System.Collections.Generic;
using ZenteRex.Enum;

namespace ZenteRex
{
    public interface IMembershipService
    {
        SsnResultData GetSSNState(UserData userData, out string errorMessage);

        bool UsernameExists(string username, out string errorMessage);

        bool NicknameExists(string nickname, out string errorMessage);

        CreateAccountResponse CreateAccountWS(InputParametersAccount inputData, out string errorMessage);

        List<Province> GetProvinces(string countryName, int type, out string errorMessage);

        List<City> GetCities(string provinceName, int type, out string errorMessage);
    }
}
