/*
 * Contract for a lookup giving SampleBrand entries keyed by string code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZenteRex
{ 
    public interface IBrandService
    {
        Dictionary<string, SampleBrand> GetSiteCodeList();
    }
}
