/*
 * Holds one manhole record: identifiers, four addresses, a revision list and the manufacturing
 * plant. The attribute makes the PropertyChanged library add change notification to its
 * properties, and GetManufacturingPlantID turns the chosen plant's attribute text into a number.
 */
using PropertyChanged;
using BrideBex.Common.Extensions.Enums;
using Common.ManholeUtil;

namespace Common.Model.Data
{
	[AddINotifyPropertyChangedInterface]
	public class ManholeDataModel
	{
		public string ManholeClientID { get; set; } = "";
		public int ObjectID { get; set; } = 0;
		public string ConstructionSiteCBP { get; set; } = "";
		public string Replaced { get; set; } = "/";
		/// <summary>
		/// Starts with one default RevisionModel, so a new record already has a revision whose
		/// Drawn holds the creation date.
		/// </summary>
		public CustomObservableCollection<RevisionModel> Revisions { get; set; } = new() { new RevisionModel() };
		public AddressModel BuildingSite { get; set; } = new AddressModel();
		public AddressModel Consignee { get; set; } = new AddressModel();
		public AddressModel Client { get; set; } = new AddressModel();
		public AddressModel Contact { get; set; } = new AddressModel();
		public ManufacturingPlant ManufacturingPlant { get; set; } = ManufacturingPlant.CBP;

		public int GetManufacturingPlantID()
		{
			// Reads the Plant text from the attribute on the selected enum value and parses it as
			// an integer; any text that is not an integer gives 0.
			if (int.TryParse(ManufacturingPlant.GetAttributeOfType<ManufacturingPlantAttribute>().Plant, out int id))
			{
				return id;
			}

			return 0;
		}
		
		public string PostalCode { get; set; } = string.Empty;
	}
}
