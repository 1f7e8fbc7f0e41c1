/*
 * Copies the settings form into the shared Settings on save, then pops back to the previous page.
 */
using GalaSoft.MvvmLight.Command;
using Lorretra.Validator.Utils;

namespace Lorretra.Validator.ViewModels
{
	public class SettingsPageViewModel
	{
		public string ClientURL { get; set; }
		public bool Flashlight { get; set; }

		public RelayCommand SaveSettingsCommand => new(() =>
		{
			// Both values are written even if unchanged, so an untouched form stores null and
			// false.
			Settings.ClientURL = ClientURL;
			Settings.Flashlight = Flashlight;
			new NavigationService().GoBack();
		});
	}
}
