using Xamarin.Forms;

namespace ValreLix
{
	/// <summary>
	/// A page that shows it is busy while IsWaiting is set, e.g. while "Voir plus" loads.
	/// </summary>
	public class WaitingPage : ContentPage
	{
		public bool IsWaiting
		{
			get { return IsBusy; }
			set { IsBusy = value; }
		}
	}
}
