// Stand-in for the phone (no renderer) and the ticket server: any PIN signs in, each listed ticket is valid once.
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class Phone : DispatchProxy
{
	/// <summary>
	/// All other platform calls get null, zero or false, so a void call such as
	/// BeginInvokeOnMainThread does nothing here, whereas a real Xamarin.Forms platform runs the
	/// action.
	/// </summary>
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

	public static string Serve()
	{
		var url = $"http://127.0.0.1:{Random.Shared.Next(20000, 60000)}";
		var listener = new System.Net.HttpListener();
		listener.Prefixes.Add(url + "/");
		listener.Start();
		List<string> tickets = ["1001", "1002", "1003"];
		Task.Run(async () =>
		{
			while (true)
			{
				var context = await listener.GetContextAsync();
				var query = context.Request.QueryString;
				var (status, text) = query["pin"] == null ? (tickets.Remove(query["ticket"]) ? (200, "Valid ticket") : (404, "Invalid ticket"))
					: query["pin"] == "" ? (401, "Wrong PIN") : (200, Guid.NewGuid() + "\nEmployee " + query["pin"]);
				context.Response.StatusCode = status;
				context.Response.Close(System.Text.Encoding.UTF8.GetBytes(text), false);
			}
		});
		return url;
	}

	static void Main() => Console.WriteLine(Serve() + "\n" + Start().CurrentPage);
}
