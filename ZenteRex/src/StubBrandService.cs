/*
 * Another IBrandService that returns a fixed, in-memory brand catalogue keyed by site code instead
 * of downloading one. Each call makes sure a Brands folder exists under the user's pictures folder
 * and points every entry's FileName at a .jpg named after its code inside that folder. The image
 * files themselves are not created here. A new dictionary is built on every call, with no caching.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenteRex
{
    public class StubBrandService : IBrandService
    {
        public Dictionary<string,SampleBrand> GetSiteCodeList()
        {
            Dictionary<string, SampleBrand> sampleBrands = new Dictionary<string, SampleBrand>();
            // CreateDirectory returns the existing folder when it is already there, so repeated
            // calls keep working.
            DirectoryInfo directoryInfo = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Brands"));

            // Dictionary.Add throws on a repeated key, so each site code listed here must stay
            // distinct.
            sampleBrands.Add("MGS0021",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "MGS0021.jpg"),
                    Url = @"http:\\www.brandone.it.example\"
                });

            // This URL contains both "www" and "online"; CleanUrl tests "www" first, so it would
            // reduce this URL to "online.brandtwo".
            sampleBrands.Add("MGS0050",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "MGS0050.jpg"),
                    Url = @"http:\\www.online.brandtwo.it.example\"
                });
            

            sampleBrands.Add("MGS0123",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "MGS0123.jpg"),
                    Url = @"http:\\www.brandthree.it.example\"
                });
            

            sampleBrands.Add("MGS0155",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "MGS0155.jpg"),
                    Url = @"http:\\www.brandfour.it.example\"
                });
            

            sampleBrands.Add("VALRATIA",
                new SampleBrand
                {
                    FileName = Path.Combine( directoryInfo.FullName , "VALRATIA.jpg"),
                    Url = @"http:\\www.brandfive.it.example\"
                });
            

            sampleBrands.Add("EVRITRA",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "EVRITRA.jpg"),
                    Url = @"http:\\www.brandsix.it.example\"
                });
            

            sampleBrands.Add("MGS0128",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "MGS0128.jpg"),
                    Url = @"http:\\www.brandseven.it.example\"
                });
            

            sampleBrands.Add("TALBEVEX",
                new SampleBrand
                {
                    FileName = Path.Combine(directoryInfo.FullName , "TALBEVEX.jpg"),
                    Url = @"http:\\www.brandeight.it.example\"
                });

            return sampleBrands;
        }
    }
}
