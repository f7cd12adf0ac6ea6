/*
 * Turns enums and dictionaries into text. CashGameType and TableLimit values yield the
 * DescriptionAttribute on their enum field, or the member name if none is present.
 * TournamentStatus values are looked up in a resource class chosen by the thread culture's
 * language. Dictionaries serialize to JSON with the outer braces removed, and AddVar stores an
 * object's first reflected property as a name/value pair.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
namespace CalneFen
{
    public class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        private ResourceManager _resourceManager;
        private string _resourceKey;

        /// <summary>
        /// The ResourceManager is built from the resource type on each attribute instance.
        /// </summary>
        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
        {
            // _resourceKey is still unset here, so this log line always prints an empty key.
            Console.WriteLine("resourceType " + _resourceKey + " " + resourceType.AssemblyQualifiedName);
            this._resourceManager = new ResourceManager(resourceType);
            this._resourceKey = resourceKey;
        }
        public override string Description
        {
            get
            {
                CultureInfo ci = new CultureInfo("it");
                Console.WriteLine("Description " + _resourceKey + " " + _resourceManager.BaseName + " " + ci);
                string description = _resourceManager.GetString(_resourceKey);
                Console.WriteLine("Description2 " + _resourceKey + " " + description);
                // A key with no resource text, or only whitespace, shows up as a marker instead:
                // key "Fold" gives "[[Fold]]".
                return string.IsNullOrWhiteSpace(description) ? string.Format("[[{0}]]", _resourceKey) : description;
            }
        }
    }
    public static class ExtensionUtilities
    {
        public static string RmvExternalGraph(this string json)
        {
            // If there is no "{", IndexOf gives -1, so Substring(0) keeps the whole string. The
            // next line throws ArgumentOutOfRangeException if there is no "}". For example,
            // {"a":"1"} becomes "a":"1".
            json = json.Substring(json.IndexOf("{") + 1);
            json = json.Substring(0, json.LastIndexOf("}"));
            return json;
        }
        public static string Serialize(this Dictionary<string, string> dic)
        {
            return JsonConvert.SerializeObject(dic).RmvExternalGraph();
        }
        public static void AddVar<T>(this Dictionary<string, string> dic, T item) where T : class
        {
            // This takes the first public property that reflection returns. For new { Count = 3 },
            // it adds "Count" mapped to "3". A null value is stored as null, a repeated name makes
            // Add throw, and a type with no public properties throws IndexOutOfRangeException.
            var prop = typeof(T).GetProperties()[0];
            dic.Add(prop.Name, prop.GetValue(item)?.ToString());
        }
        public static String ToDescription(this CashGameType val)
        {
            // Subclasses such as LocalizedDescriptionAttribute also match here, so their resource
            // lookup runs when Description is read.
            var attributes = val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            if (attributes.Length == 0)
            {
                return val.ToString();
            }
            else
            {
                return attributes[0].Description;
            }
        }
        public static string ToDescription(this TournamentStatus val)
        {
            string returnString;

            // Only the two-letter language is compared, so "en-US" and "en-GB" both use
            // MyResources_en. GetString returns null when the key is missing.
            if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "en")
            {
                ResourceManager resource = new ResourceManager(typeof(MyResources_en));
                returnString = resource.GetString(val.ToString(), CultureInfo.CurrentCulture);
            }
            else
            {
                ResourceManager resource = new ResourceManager(typeof(MyResources));
                returnString = resource.GetString(val.ToString(), CultureInfo.CurrentCulture);
            }
            return returnString;
        }
        public static String ToDescription(this TableLimit val)
        {
            var attributes = val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            if (attributes.Length == 0)
            {
                return val.ToString();
            }
            else
            {
                return attributes[0].Description;
            }
        }
    }
}
