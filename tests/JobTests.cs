using Xamarin.Forms;
using Xunit;
using Lorretra.Validator;
using Lorretra.Validator.Utils;
using Lorretra.Validator.ViewModels;
using Lorretra.Validator.Views;

public class JobTests
{
	NavigationPage phone;
	ScannerPageViewModel model = App.Locator.ScannerPageViewModel;

	public JobTests()
	{
		Settings.SessionCode = null;
		phone = Phone.Start();
	}

	void Tap() => phone.CurrentPage.ToolbarItems[0].Command.Execute(null);

	[Fact]
	public void StartAndSettings()
	{
		Tap();
		App.Locator.SettingsPageViewModel.ClientURL = "url";
		Tap();
		Assert.IsType<LoginPage>(phone.CurrentPage);
		Assert.Equal("url", model.ClientURL);
	}
}
