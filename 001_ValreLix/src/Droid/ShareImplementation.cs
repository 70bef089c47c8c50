using Android.Content;

namespace ValreLix.Droid
{
	/// <summary>
	/// Opens Android's share sheet for an article; Init keeps the context that starts it.
	/// </summary>
	public class ShareImplementation
	{
		static Context context;

		public static void Init()
		{
			context = global::Xamarin.Forms.Forms.Context;
		}

		public void ShareLink(string title, string message, string url)
		{
			Intent intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");
			intent.PutExtra(Intent.ExtraSubject, title);
			intent.PutExtra(Intent.ExtraText, message + " " + url + " " + Constants.MSG_SIGNATURE);
			context.StartActivity(Intent.CreateChooser(intent, Constants.MSG_SHARE));
		}
	}
}
