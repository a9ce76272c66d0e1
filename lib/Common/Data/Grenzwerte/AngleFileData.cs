/*
 * Loads each file listed by the base class as a semicolon-separated CSV of AngleLimitData and
 * stores it in Limits under a key built from the two numbers in its file name.
 */
using BrideBex.Common.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Common.Data.Grenzwerte
{
    public sealed class AngleFileData : DirectoryFilesData
    {
        public override string SearchPattern => "Zwischenwinkel *.CSV";

        public Dictionary<string, CsvData<AngleLimitData>> Limits { get; set; } = new Dictionary<string, CsvData<AngleLimitData>>();

        public override void Loaded()
        {
            // Cleared first so that loading again does not add keys that are already present.
            Limits.Clear();

            foreach (var x in Files)
            {
                var matchResult = Regex.Matches(x.Name, "(\\d+)").OfType<Match>().Select(m => m.Value).ToArray();

                // Names holding fewer or more than two digit runs are skipped.
                if (matchResult.Length != 2)
                {
                    continue;
                }

                var start = matchResult[0];
                var end = matchResult[1];

                // E.g. "Zwischenwinkel 300 400.CSV" gives the key "300-400".
                var key = $"{start}-{end}";

                CsvData<AngleLimitData> data = new CsvData<AngleLimitData>(';', 0);
                data.LoadData(x.FullName);

                // Add throws if two files yield the same key, e.g. both named with 300 and 400.
                Limits.Add(key, data);
            }
        }

        public AngleFileData() : base("*", SearchOption.TopDirectoryOnly)
        {

        }
    }
}
