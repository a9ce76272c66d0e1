/*
 * Holds an intermediate platform's position as a plain value that raises no notification itself.
 */
using System.ComponentModel;

namespace Common.Model.Elements.Construction
{
    public class IntermediatePlatformModel : INotifyPropertyChanged
    {

        public double Position { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
