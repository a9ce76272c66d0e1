/*
 * Contract for first loading plant data from a file, then finding a plant by postal code and type.
 */
using System.Threading.Tasks;
using Common.ManholeUtil;

namespace ManufacturingPlantApi.Api
{
    public interface IManufacturingPlantApi
    {
        Task ReadData(string file);

        ManufacturingPlant GetManufacturingPlant(int plz, ManholeType manholetype);
    }
}
