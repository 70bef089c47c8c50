using System.Collections.Generic;
using System.ComponentModel;

namespace ValreLix
{
	/// <summary>
	/// The headline carousel's pages and the one shown, the first at the start.
	/// </summary>
	public class SwitcherPageViewModel : INotifyPropertyChanged
	{
		GarreviaItem currentPage;

		public event PropertyChangedEventHandler PropertyChanged;

		public SwitcherPageViewModel(List<GarreviaItem> pages)
		{
			Pages = pages;
			CurrentPage = pages.Count > 0 ? pages[0] : null;
		}

		public List<GarreviaItem> Pages { get; }

		public GarreviaItem CurrentPage
		{
			get { return currentPage; }
			set
			{
				if (currentPage == value) { return; }
				currentPage = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentPage)));
			}
		}
	}
}
