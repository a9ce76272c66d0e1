/*
 * Declares no members; the attribute gives it PropertyChanged-library change notification.
 */
using PropertyChanged;

namespace Common.Model.Data
{
	[AddINotifyPropertyChangedInterface]
	public class ProjectDataModel
	{
	}
}
