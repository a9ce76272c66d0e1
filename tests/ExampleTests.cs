/*
 * Runs the example program against the sample catalogue root, writing into a temporary folder. It
 * checks the XML for the base's product number and the exit codes for two postal codes.
 */
using System.IO;
using Xunit;

namespace ManholeConfigurator.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleWritesThePrimaMappingOfThePostalCodesPlant()
        {
            using (var temp = new TempFolder())
            {
                string output = Path.Combine(temp.Path, "prima.xml");
                Assert.Equal(0, ManholeExample.Program.Main(new[] { Catalogue.Root, "5200", output }));
                Assert.Contains("fodParameterName=\"Produktnummer\" fodValue=\"100100\"", File.ReadAllText(output));
                Assert.Equal(1, ManholeExample.Program.Main(new[] { Catalogue.Root, "1234", output }));
            }
        }
    }
}
