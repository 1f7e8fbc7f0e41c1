/*
 * Code-behind for the login page, which only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace Lorretra.Validator.Views
{
	public partial class LoginPage : ContentPage
	{
		public LoginPage()
		{
			InitializeComponent();
		}
	}
}
