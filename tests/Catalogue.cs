using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrideBex.Common.Data;
using Common.Data;
using Common.ManholeUtil;

namespace ManholeConfigurator.Tests
{
    /// <summary>The sample catalogue of data/, copied beside the tests.</summary>
    public static class Catalogue
    {
        public const string Plant = "71 CBP Brugg";

        public static string Root { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>Loads a manhole type's catalogue.</summary>
        public static string Load(ManholeType type = ManholeType.CENTUB, string root = null) => ExcelData.Load(type, root ?? Root, Plant);

        /// <summary>Copies the whole catalogue into <paramref name="folder"/>.</summary>
        public static string CopyTo(string folder)
        {
            foreach (string file in Directory.GetFiles(Root, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(folder, file.Substring(Root.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return folder;
        }

        /// <summary>Encrypts every CSV table below <paramref name="folder"/> with the password.</summary>
        public static async Task EncryptTables(string folder, string password)
        {
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => f.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)))
                await new CsvEncrypter(file).Encrypt(password);
        }
    }
}
