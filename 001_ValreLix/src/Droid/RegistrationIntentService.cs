using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.Gms.Gcm.Iid;

namespace ValreLix.Droid
{
	/// <summary>
	/// Gets this device's GCM token, keeps it in the settings and registers it with the push
	/// server.
	/// </summary>
	public class RegistrationIntentService : IntentService
	{
		protected override void OnHandleIntent(Intent intent)
		{
			InstanceID instanceID = InstanceID.GetInstance(this);
			string token = instanceID.GetToken(Constants.API_SERVER_ID, GoogleCloudMessaging.InstanceIdScope, null);
			Settings.DeviceTokenSettings = token;
			Utils.RegisterToken(token);
		}
	}
}
