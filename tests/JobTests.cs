/*
 * Runs the app on the stub phone against a local stub server, driving commands and checking pages
 * and view-model state. Each test gets a new server and navigation stack, but the view model is
 * the one shared Locator instance, so its properties carry over between tests.
 */
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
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
		// Clears any session left by an earlier test's login.
		Settings.SessionCode = null;
		Settings.ClientURL = Phone.Serve();
		phone = Phone.Start();
	}

	/// <summary>
	/// Runs the first toolbar item of whichever page is on top, so the same tap acts differently on
	/// each page.
	/// </summary>
	void Tap() => phone.CurrentPage.ToolbarItems[0].Command.Execute(null);

	void Run(ICommand command, string pin = "42")
	{
		model.PIN = pin;
		// Commands run asynchronously. Setting Message to null and spinning until it changes waits
		// for the reply, up to five seconds. This works for success too, because a successful
		// login sets Message to an empty string.
		model.Message = null;
		command.Execute(null);
		SpinWait.SpinUntil(() => model.Message != null, 5000);
	}

	[Fact]
	public void StartAndSettings()
	{
		Tap();
		App.Locator.SettingsPageViewModel.ClientURL = "url";
		Tap();
		Assert.IsType<LoginPage>(phone.CurrentPage);
		Assert.Equal("url", model.ClientURL);
	}

	[Fact]
	public void SignInAndValidate()
	{
		Run(model.LoginCommand, "");
		Assert.Equal("Wrong PIN", model.Message);
		Run(model.LoginCommand);
		Assert.Equal("Employee 42", phone.CurrentPage.Title);
		var answer = "1001";
		// Answers every prompt with the current value of answer, which later lines change.
		MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, prompt) => prompt.SetResult(answer));
		Run(model.ShowValidatePopupCommand);
		Assert.Equal(Color.Green, model.MessageColor);
		// The stub server removes a ticket once it is accepted, so a second "1001" gets 404 and
		// red.
		Run(model.ShowValidatePopupCommand);
		Assert.Equal(Color.Red, model.MessageColor);
		answer = null;
		// A null answer skips the request, so Message stays null and the wait runs the full five
		// seconds.
		Run(model.ShowValidatePopupCommand);
		Assert.Null(model.Message);
	}

	[Fact]
	public void BackAndLogout()
	{
		Run(model.LoginCommand);
		phone.SendBackButtonPressed();
		Assert.IsType<ScannerPage>(phone.CurrentPage);
		Tap();
		Assert.False(model.LayoutVisibility);
		Assert.IsType<LoginPage>(phone.CurrentPage);
	}
}
