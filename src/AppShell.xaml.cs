/*
 * Sets up the app shell by registering navigation routes, exposing a command that navigates to a
 * route string, and intercepting the hardware back button. Back presses go first to a WebView on
 * the current page if it has history, then to the navigation stack, and only then to the default
 * shell handling.
 */
using Chrono.Pages;

namespace Chrono;

public partial class AppShell : Shell
{
    public System.Windows.Input.ICommand NavigateCommand { get; }

    public AppShell()
    {
        InitializeComponent();

        NavigateCommand = new Command<string>(async (route) =>
        {
            await Shell.Current.GoToAsync(route);
        });

        BindingContext = this;

        // Register routes
        Routing.RegisterRoute("MainPage", typeof(Pages.MainPage));
        Routing.RegisterRoute("GroupOfTwentyTwoPage", typeof(Pages.GroupOfTwentyTwoPage));
        Routing.RegisterRoute("AssociationOfMuslimScholarsPage", typeof(Pages.AssociationOfMuslimScholarsPage));
        Routing.RegisterRoute("PopularResistancePage", typeof(Pages.PopularResistancePage));

        BindingContext = new MainPage();
    }

    protected override bool OnBackButtonPressed()
    {
        // Check if current page has a WebView that can go back
        var currentPage = Shell.Current.CurrentPage;
        WebView? webView = FindWebViewInPage(currentPage);

        // Returning true marks the press as consumed so the shell does not also navigate away.
        if (webView != null && webView.CanGoBack)
        {
            webView.GoBack();
            return true; // Handled
        }

        // Fallback to navigation stack
        if (Shell.Current.Navigation.NavigationStack.Count > 1)
        {
            Shell.Current.Navigation.PopAsync();
            return true;
        }

        return base.OnBackButtonPressed();
    }

    /// <summary>
    /// Looks only at the page's direct content and up to two layout levels below it, returning the
    /// first WebView in child order; a WebView nested deeper, or any page that is not a
    /// ContentPage, yields null.
    /// </summary>
    private WebView? FindWebViewInPage(Page page)
    {
        if (page is ContentPage contentPage && contentPage.Content is WebView webView)
            return webView;

        if (page is ContentPage cp && cp.Content is Layout layout)
        {
            foreach (var child in layout.Children)
            {
                if (child is WebView wv)
                    return wv;
                if (child is Layout nestedLayout)
                {
                    foreach (var nestedChild in nestedLayout.Children)
                    {
                        if (nestedChild is WebView nestedWebView)
                            return nestedWebView;
                    }
                }
            }
        }

        return null;
    }
}
