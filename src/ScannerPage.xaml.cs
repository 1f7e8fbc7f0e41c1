/*
 * Scanner page that hides its back button and, on appearing with no stored session code, navigates
 * to LoginPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorretra.Validator.Utils;
using Lorretra.Validator.ViewModels;

namespace Lorretra.Validator.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannerPage : ContentPage
    {
		public ScannerPage()
        {
            InitializeComponent();
			(this.BindingContext as ScannerPageViewModel).LayoutVisibility = true;
			NavigationPage.SetHasBackButton(this, false);
        }

        protected override bool OnBackButtonPressed()
		{
			// Returning true marks the press as handled, so back is blocked while a session code
			// exists; with none, the default back navigation runs.
			return !string.IsNullOrEmpty(Settings.SessionCode);
		}

        protected override void OnAppearing()
		{
			if (string.IsNullOrEmpty(Settings.SessionCode))
			{
				(this.BindingContext as ScannerPageViewModel).NavigationService.NavigateTo("LoginPage");
			}
		}
    }
}
