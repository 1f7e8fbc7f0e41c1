/*
 * Starts the app on a navigation stack whose root is the scanner page. A static locator holds one
 * view model per page, and every binding and test that reads the locator shares it.
 */
using Xamarin.Forms;
using Lorretra.Validator.ViewModels;
using Lorretra.Validator.Views;

namespace Lorretra.Validator
{
	public class App : Application
	{
		public static ViewModelLocator Locator { get; } = new();

		public App() => MainPage = new NavigationPage(new ScannerPage());
	}

	public class ViewModelLocator
	{
		public ScannerPageViewModel ScannerPageViewModel { get; } = new();
		public SettingsPageViewModel SettingsPageViewModel { get; } = new();
	}
}
