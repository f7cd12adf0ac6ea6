/*
 * Downloads the brand catalogue over HTTP, parses it as a JSON object keyed by site code, and
 * caches the result in a field. GetSiteCodeArrayList walks that cached dictionary and reduces each
 * brand URL to a bare site name through CleanUrl. The first call to either public method triggers
 * the download. Network, status and parse failures reach the caller as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace ZenteRex
{
    public partial class BrandService : IBrandService
    {

        /// <summary>
        /// Null until the first GetSiteCodeList call; after that the same dictionary is returned
        /// for the life of the instance.
        /// </summary>
        private Dictionary<string,SampleBrand> dictionary;

        public string[] GetSiteCodeArrayList()
        {
            // The keys are dropped and only the cleaned URL names are returned, in the
            // dictionary's enumeration order.
            return GetSiteCodeList().Select(z => CleanUrl(z.Value.Url)).ToArray();
        }

        /// <summary>
        /// Reads the brand list from MembershipUrl.Brand once and keeps it.
        /// </summary>
        public Dictionary<string, SampleBrand> GetSiteCodeList()
        {
            if (dictionary == null)
                dictionary = JsonConvert.DeserializeObject<Dictionary<string, SampleBrand>>(GetBrandListFromUrl(MembershipUrl.Brand));
            return dictionary;
        }

        private string CleanUrl(string url)
        {
            if (url.Contains("www"))
            {
                // +4 skips "www" and the one character after it; +10 and +7 below do the same for
                // "resources" and "online".
                url = url.Substring(url.IndexOf("www") + 4);
                url = url.Substring(0, url.IndexOf(".it"));
            }
            else if (url.Contains("resources"))
            {
                url = url.Substring(url.IndexOf("resources") + 10);
                url = url.Substring(0, url.IndexOf(".it"));
            }
            else
            {
                url = url.Substring(url.IndexOf("online") + 7);
                url = url.Substring(0, url.IndexOf(".it"));
            }

            return url;
        }

        private string GetBrandListFromUrl(string url)
        {
            string responseString = null;

            var request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";

            request.ContentType = "application/x-www-form-urlencoded";

            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            {
                // GetResponse already throws WebException for error statuses, so this check
                // catches the other non-200 codes that come back without an exception.
                if (response.StatusCode != HttpStatusCode.OK)
                    throw new Exception(String.Format("The request did not complete successfully and returned status code {0}", response.StatusCode));

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    responseString = reader.ReadToEnd();
                }
            }
            return responseString;
        }
    }
}
