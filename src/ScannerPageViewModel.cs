/*
 * Handles login, ticket validation and logout by sending GET requests to the server address in
 * Settings and showing each reply. Login stores the session code in Settings, and each later
 * validation sends it, so login has to come first. The notifying properties raise change events
 * through MvvmLight's Set. EmployeeName and ClientURL read Settings on every access and raise no
 * notification.
 */
using System.Net.Http;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Xamarin.Forms;
using Lorretra.Validator.Utils;

namespace Lorretra.Validator.ViewModels
{
	public class ScannerPageViewModel : ViewModelBase
	{
		public NavigationService NavigationService { get; } = new();
		public string PIN { get; set; }
		public string EmployeeName => Settings.EmployeeName;
		public string ClientURL => Settings.ClientURL;
		public bool LayoutVisibility { get; set => Set(ref field, value); }
		public string Message { get; set => Set(ref field, value); }
		public Color MessageColor { get; set => Set(ref field, value); }
		public int ScanAttempts { get; set => Set(ref field, value); }

		/// <summary>
		/// Every access to a command property builds a new RelayCommand.
		/// </summary>
		public RelayCommand SettingsCommand => new(() => NavigationService.NavigateTo("SettingsPage"));

		public RelayCommand LoginCommand => new(async () =>
		{
			var (ok, text) = await Ask("login?pin=" + PIN);
			if (ok)
			{
				// A successful reply must hold two lines: the session code, then the employee
				// name.
				Settings.SessionCode = text.Split('\n')[0];
				Settings.EmployeeName = text.Split('\n')[1];
				NavigationService.NavigateTo("ScannerPage");
			}
			// On success the message is cleared to an empty string, not to null.
			Message = ok ? "" : text;
		});

		public RelayCommand ShowValidatePopupCommand => new(async () =>
		{
			var ticket = await Application.Current.MainPage.DisplayPromptAsync("Validate", "Ticket number");
			if (!string.IsNullOrEmpty(ticket))
			{
				// The count goes up before the request, so failed requests are counted too.
				ScanAttempts++;
				var (valid, text) = await Ask("validate?session=" + Settings.SessionCode + "&ticket=" + ticket);
				MessageColor = valid ? Color.Green : Color.Red;
				Message = text;
			}
		});

		public RelayCommand LogoutCommand => new(() =>
		{
			Settings.SessionCode = null;
			LayoutVisibility = false;
			NavigationService.GoBack();
		});

		async Task<(bool, string)> Ask(string query)
		{
			var response = await new HttpClient().GetAsync(Settings.ClientURL + "/" + query);
			return (response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
		}
	}
}
