/*
 * Url and FileName pair; as a Java.Lang.Object it is an Android Java peer.
 */
using System;
using Newtonsoft.Json;

namespace ZenteRex
{
    public class SampleBrand : Java.Lang.Object
    {
        public string Url;
        public string FileName;
    }
}
