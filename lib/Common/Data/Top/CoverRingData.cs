/*
 * CoverRingData is a CSV row that pairs a Konus column with a group of bool flags, keyed by cover
 * ring type name. CoverRing uses a regex to split a type name such as "DN625-H100" into Diameter
 * 625 and Height 100.
 */
using BrideBex.Common.Data;
using System.Text.RegularExpressions;

namespace Common.Data.Top
{

    public sealed class CoverRingData
    {
        [CsvHeader("Konus", false)]
        public string Type { get; set; }

        [CsvHeaderGroup]
        public System.Collections.Generic.Dictionary<string, bool> AllowedCoverRingsTypes { get; set; } = new System.Collections.Generic.Dictionary<string, bool>();
    }


    public sealed class CoverRing
    {
        private readonly Regex REGEX = new Regex("DN([0-9]+)-H([0-9]+)*");

        public CoverRing(string type)
        {
            var match = REGEX.Match(type);

            Type = type;

            // Without a match Diameter and Height both stay 0; "DN625" does not match because "-H"
            // is required, while "DN625-H" matches with an empty second group, so Height stays 0.
            if (match.Success)
            {
                if (int.TryParse(match.Groups[1].Value, out int diameter))
                {
                    Diameter = diameter;
                }

                if (int.TryParse(match.Groups[2].Value, out int height))
                {
                    Height = height;
                }
            }
        }

        public string Type { get; set; }

        public int Height { get; set; }

        public int Diameter { get; set; }
    }
}
