/*
 * Builds a settings table for article text size, push alerts, a privacy screen and a save button,
 * all of which read and write the shared Settings values. The default-size switch and the push
 * switch write Settings as soon as they change. The slider only updates the preview label until
 * Valider stores its value and closes the page. Turning the default size on resets the stored size
 * to FONT_SIZE_DEFAULT and locks the slider and preview, while turning it off only unlocks them.
 * Each change of the push switch registers the device token again on a background thread.
 */
using System;
using System.Threading;
using Android.OS;
using Com.Quantcast.Measurement.Service;
using Plugin.CurrentActivity;
using Xamarin.Forms;

namespace ValreLix
{
	public class SettingPage : ContentPage
	{
		public SettingPage() 
		{
			Title = "Paramètres";
			NavigationPage.SetTitleIcon(this, "titleIcon.png");

			SwitchCell DefaultSizeSwitcher = new SwitchCell
			{
				Text = "Utiliser la taille par défaut",

				On = Settings.FontSizeSystemSettings
			};

			// The Slider arguments are minimum, maximum and starting value, so the slider opens at
			// the stored size.
			Slider slider = new Slider(Constants.FONT_SIZE_MIN, Constants.FONT_SIZE_MAX, Settings.FontSizeSettings);
			slider.IsEnabled = !Settings.FontSizeSystemSettings;
			// Two thirds of the screen width; for example, 720 gives 480.
			slider.WidthRequest = (App.ScreenWidth * 2) / 3;

			Label previewText = new Label
			{
				Text = "Aperçu de la taille de texte",
				FontSize = Settings.FontSizeSettings,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				IsEnabled = !Settings.FontSizeSystemSettings
			};

			Button validButton = new Button { Text = "Valider" };


			ViewCell SliderViewCell = new ViewCell ()
			{
				View = new StackLayout()
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.EndAndExpand,
					Children =
					{
						new Label { Text = "Changer la taille " },
						slider			
					},
					Padding = new Thickness (15,10,0,0)
				}
			};

			ViewCell PreviewTextViewCell = new ViewCell ()
			{
				View = new StackLayout()
				{
					Children =
					{
						previewText
					}
				}
			};

			var TableSectionSizeSlider = new TableSection ("Taille de texte dans l'article") { DefaultSizeSwitcher, SliderViewCell, PreviewTextViewCell};
			SwitchCell PushSwitcher = new SwitchCell { Text = "Je souhaite recevoir des alertes", On = Settings.pushSettings };
			var TableSectionPushSetting = new TableSection ("Réception des alertes") { PushSwitcher };

			TextCell confidentialRules = new TextCell{Detail="Voir les règles de confidentialité" };
			confidentialRules.Tapped += (sender, e) => {
				QuantcastClient.ShowAboutQuantcastScreen (CrossCurrentActivity.Current.Activity);
			};
			var TableSectionConfidentialRules = new TableSection ("Règles de confidentialité"){confidentialRules};
			var TableSectionValidSetting = new TableSection ("Enregistrer les paramètres"){new ViewCell{View = validButton}};


			TableView tv = new TableView () 
				{
					Intent = TableIntent.Settings,
					Root = new TableRoot
					{
						TableSectionPushSetting,
						TableSectionSizeSlider,
						TableSectionConfidentialRules,
						TableSectionValidSetting
					},
					VerticalOptions = LayoutOptions.Fill
				};
				
			Content = tv;

			#region EVENTs
			// Turning the switch on saves the default size at once and moves the slider to it, so
			// a later Valider stores that same value.
			DefaultSizeSwitcher.OnChanged += (object sender, ToggledEventArgs e) => {
				if (e.Value)
				{
					Settings.FontSizeSystemSettings = true;
					Settings.FontSizeSettings = Constants.FONT_SIZE_DEFAULT;
					slider.Value = Settings.FontSizeSettings;
					previewText.FontSize = Settings.FontSizeSettings;
					slider.IsEnabled = false;
					previewText.IsEnabled = false;
				}
				else
				{
					Settings.FontSizeSystemSettings = false;
					slider.IsEnabled = true;
					previewText.IsEnabled = true;
				}
			};

			PushSwitcher.OnChanged += (object sender, ToggledEventArgs e) => {
				try
				{	
					//pushSetting
					if (e.Value)
					{
						Settings.pushSettings = true;
					}
					else
					{
						Settings.pushSettings = false;
					}

					// Registration runs on a new thread, so the toggle handler returns without
					// waiting for it.
					Thread thread = new Thread(()=> 
					{
						Utils.RegisterToken (Settings.DeviceTokenSettings);
					});
					thread.Start ();

				}
				catch(Exception ex)
				{
					Console.WriteLine (ex.StackTrace);
				}
			}; 

			slider.ValueChanged += (object sender, ValueChangedEventArgs e) => 
			{
				// The cast truncates, so 14.8 previews as 14, the same value Valider would save.
				previewText.FontSize = (int)e.NewValue;
			};

			validButton.Clicked += async (object sender, EventArgs e) =>
			{
				// Saves the slider position and the switch state together, then PopModalAsync
				// closes the top modal page.
				Settings.FontSizeSettings = (int)slider.Value; 
				Settings.FontSizeSystemSettings = DefaultSizeSwitcher.On;
				await Navigation.PopModalAsync();
			};


			#endregion
		}

	}
}
