/*
 * Xamarin.Forms view whose only state is a bindable string ad unit id, empty by default, read and
 * written through AdUnitId.
 */
using Xamarin.Forms;

namespace ValreLix
{
	public class AdMobDFPControl : View
	{
		public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create<AdMobDFPControl, string>
			(p => p.AdUnitId, "");
		public string AdUnitId {
			get{
				return (string)GetValue (AdUnitIdProperty);
			}
			set{
				SetValue (AdUnitIdProperty, value);
			}
		}
	}
}
