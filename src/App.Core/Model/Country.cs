using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixsavik.Language;

namespace App.Core.Model
{
    public static class Country
    {
        /// <summary>
        /// Country codes (as the server keeps them, e.g. "CH") with their names in the given
        /// language, or in the app's language when none is given, ordered by name.
        /// </summary>
        public static Dictionary<string, string> GetList(string language)
        {
            if (string.IsNullOrWhiteSpace(language))
                language = Locale.Instance.CultureInfo.TwoLetterISOLanguageName;

            var codes = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture => culture.Name.Substring(culture.Name.LastIndexOf('-') + 1))
                .Where(code => code.Length == 2 && char.IsLetter(code[0]))
                .Distinct();
            return codes.Select(code => new RegionInfo(language + "-" + code))
                .OrderBy(region => region.NativeName, StringComparer.Create(new CultureInfo(language), true))
                .ToDictionary(region => region.TwoLetterISORegionName, region => region.NativeName);
        }
    }
}
