/*
 * Pushes and pops pages on the main navigation stack, finding a page class by its short name.
 */
using System;
using Xamarin.Forms;

namespace Lorretra.Validator
{
	public class NavigationService
	{
		/// <summary>
		/// The key must name a class in the Views namespace with a parameterless constructor:
		/// "SettingsPage" builds Lorretra.Validator.Views.SettingsPage. The push is not awaited.
		/// </summary>
		public void NavigateTo(string pageKey) => Application.Current.MainPage.Navigation.PushAsync((Page)Activator.CreateInstance(Type.GetType("Lorretra.Validator.Views." + pageKey)));

		public void GoBack() => Application.Current.MainPage.Navigation.PopAsync();
	}
}
