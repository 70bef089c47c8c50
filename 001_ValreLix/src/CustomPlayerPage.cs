/*
 * A content page exposing one bindable string property, IdVideoDigiteka, whose value lives in the
 * bindable property store and defaults to an empty string.
 */
using Xamarin.Forms;

namespace ValreLix
{
    public class CustomPlayerPage : ContentPage
    {
        public CustomPlayerPage()
        {
            
        }

        public static readonly BindableProperty IdVideoDigitekaProperty =
       BindableProperty.Create<CustomPlayerPage, string>(p => p.IdVideoDigiteka, "");

        public string IdVideoDigiteka
        {
            get { return (string)GetValue(IdVideoDigitekaProperty); }
            set { SetValue(IdVideoDigitekaProperty, value); }
        }


    }
}
