// Stand-in for the phone (no renderer).
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class Phone : DispatchProxy
{
	protected override object Invoke(MethodInfo method, object[] args) =>
		method.Name == "GetAssemblies" ? AppDomain.CurrentDomain.GetAssemblies()
		: method.Name == "GetSystemResources" ? new ResourceDictionary()
		: method.ReturnType.IsPrimitive || method.ReturnType.IsEnum ? Activator.CreateInstance(method.ReturnType) : null;

	public static NavigationPage Start()
	{
		Device.PlatformServices = Create<IPlatformServices, Phone>();
		DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Phone>());
		var page = (NavigationPage)new Lorretra.Validator.App().MainPage;
		page.IsPlatformEnabled = true;
		page.SendAppearing();
		return page;
	}

	static void Main() => Console.WriteLine(Start().CurrentPage);
}
