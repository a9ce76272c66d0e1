/*
 * Tracks one revision's Drawn and Checked entries and raises PropertyChanged itself through
 * SetField, only when a value really changes. Each new instance puts today's date plus a trailing
 * slash into Drawn, while Checked keeps its "/" default.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;

namespace Common.Model.Data
{
	public class RevisionModel : INotifyPropertyChanged
	{
		public string Drawn
		{
			get => _drawn;
			set => SetField(ref _drawn, value);
		}

		public string Checked
		{
			get => _checked;
			set => SetField(ref _checked, value);
		}

		private string _drawn = "/";
		private string _checked = "/";

		public RevisionModel()
		{
			// Dots in the format are literal, so the result has the shape dd.MM.yyyy/.
			Drawn = DateTime.Now.ToString("dd.MM.yyyy") + "/";
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			// Equal values return false and raise no event, so bound views are not notified
			// needlessly.
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		public bool IsEmpty()
		{
			// True only when both are null or empty, so a fresh instance with its defaults is not
			// empty.
			return string.IsNullOrEmpty(Drawn) && string.IsNullOrEmpty(Checked);
		}
	}
}
