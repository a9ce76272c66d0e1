/*
 * Rewrites a CSV file in place with every line encrypted or decrypted by a password, in the
 * per-line form that CsvData reads and writes. Both methods read the whole file into memory before
 * touching it.
 */
using BrideBex.Common.Encryption;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrideBex.Common.Data
{
    public class CsvEncrypter
    {
        private readonly string Path;

        public CsvEncrypter(string path)
        {
            Path = path;
        }

        public async Task Encrypt(string password)
        {
            List<string> lines = new List<string>();
            using(var sr = new System.IO.StreamReader(Path))
            using(var encryption = new PasswordEncryption(password))
            {
                while (!sr.EndOfStream)
                {
                    // Lines are handled one at a time, so the original line endings become those
                    // WriteAllLines writes.
                    var line = await sr.ReadLineAsync();
                    var encrypted = encryption.Encrypt(line);
                    lines.Add(encrypted);
                }
            }
            // The reader has been disposed by now, so the file is no longer held open when it is
            // deleted and rewritten.
            System.IO.File.Delete(Path);
            System.IO.File.WriteAllLines(Path, lines);
        }

        public async Task Decrypt(string password)
        {
            List<string> lines = new List<string>();
            using (var sr = new System.IO.StreamReader(Path))
            using (var encryption = new PasswordEncryption(password))
            {
                while (!sr.EndOfStream)
                {
                    var line = await sr.ReadLineAsync();
                    var decrypted = encryption.Decrypt(line);
                    lines.Add(decrypted);
                }
            }
            System.IO.File.Delete(Path);
            System.IO.File.WriteAllLines(Path, lines);
        }
    }
}
