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

		public RelayCommand SettingsCommand => new(() => NavigationService.NavigateTo("SettingsPage"));
	}
}
