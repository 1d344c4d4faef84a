// Stand-in for the phone platform (Android, iOS, Windows), which does not run here: it starts Chrono as the
// platform does, shows the current page, and hands the app taps, flyout picks, followed links and the back key.
using System.Reflection;
using Chrono;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace Host;

public class PhoneHost
{
    static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!;

    readonly IMauiContext context;

    public PhoneHost()
    {
        // Runs every dispatched action at once on the calling thread, where a platform dispatcher
        // queues it for the UI thread.
        DispatcherProvider.SetCurrent(new ImmediateDispatcher());
        DependencyService.Register<IFontNamedSizeService, FontSizes>();
        var app = MauiProgram.CreateMauiApp();
        context = new MauiContext(app.Services);
        var application = app.Services.GetRequiredService<IApplication>();
        application.Handler = new ContextHandler(context);
        Window = (Window)application.CreateWindow(new ActivationState(context));
        ((IElement)Window).Handler = new ContextHandler(context);
        Show();
    }

    public Window Window { get; }

    public Shell Shell => (Shell)Window.Page!;

    public string Route => Shell.CurrentState.Location.ToString();

    public List<string> Menu => MenuItems().Select(item => item.Title).ToList();

    public List<string> Cards => CardViews().Select(card => card.GetVisualTreeDescendants().OfType<Label>().First().Text).ToList();

    public string? Address => (WebViewOnPage()?.Handler as WebViewStandIn)?.Address;

    // The page on screen, made as the platform's shell renderer makes it, its web views given a handler.
    public Page Show()
    {
        ((IShellContentController)Shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        var page = Shell.CurrentPage;
        foreach (var webView in page.GetVisualTreeDescendants().OfType<WebView>().Where(view => view.Handler is null))
        {
            var handler = new WebViewStandIn();
            handler.SetMauiContext(context);
            webView.Handler = handler;
        }
        return page;
    }

    public void Tap(int card)
    {
        var view = CardViews()[card - 1];
        SendTapped.Invoke(view.GestureRecognizers.OfType<TapGestureRecognizer>().First(), [view, null]);
    }

    public void Pick(int item) => ((IShellController)Shell).OnFlyoutItemSelectedAsync(MenuItems()[item - 1]).Wait();

    public void Follow(string url) => ((WebViewStandIn)WebViewOnPage()!.Handler!).LoadUrl(url);

    public bool Back() => ((IWindow)Window).BackButtonClicked();

    List<BaseShellItem> MenuItems() => ((IShellController)Shell).GenerateFlyoutGrouping().SelectMany(group => group).Cast<BaseShellItem>().ToList();

    List<View> CardViews() => Show().GetVisualTreeDescendants().OfType<View>().Where(view => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()).ToList();

    WebView? WebViewOnPage() => Show().GetVisualTreeDescendants().OfType<WebView>().FirstOrDefault();

    class ImmediateDispatcher : IDispatcher, IDispatcherProvider
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        /// <summary>
        /// The delay is ignored and the action runs immediately.
        /// </summary>
        public bool DispatchDelayed(TimeSpan delay, Action action) => Dispatch(action);

        /// <summary>
        /// No timers here: anything that asks the dispatcher for one throws.
        /// </summary>
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();

        public IDispatcher GetForCurrentThread() => this;
    }

    class FontSizes : IFontNamedSizeService
    {
        /// <summary>
        /// Fixed sizes whatever the element type or useOldSizes, not the platform's own.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Large or NamedSize.Subtitle => 20,
            NamedSize.Header or NamedSize.Title => 24,
            _ => 14,
        };
    }

    // Carries the MauiContext that the app finds up the tree; the platform element is a plain object.
    class ContextHandler : ElementHandler<IElement, object>
    {
        public ContextHandler(IMauiContext context) : base(ElementMapper) => SetMauiContext(context);

        protected override object CreatePlatformElement() => new();
    }

    // Keeps the addresses visited in place of a browser.
    class WebViewStandIn : ViewHandler<IWebView, object>, IWebViewDelegate
    {
        static readonly PropertyMapper<IWebView, WebViewStandIn> Mapper = new(ViewMapper)
        {
            [nameof(IWebView.Source)] = (handler, webView) => webView.Source?.Load(handler),
        };

        static readonly CommandMapper<IWebView, WebViewStandIn> Commands = new(ViewCommandMapper)
        {
            [nameof(IWebView.GoBack)] = (handler, webView, _) => handler.GoBack(),
        };

        readonly List<string> visited = [];

        public WebViewStandIn() : base(Mapper, Commands)
        {
        }

        public string? Address => visited.LastOrDefault();

        /// <summary>
        /// Nothing loads: the address is recorded, and CanGoBack turns on once two are kept.
        /// </summary>
        public void LoadUrl(string? url)
        {
            visited.Add(url!);
            VirtualView.CanGoBack = visited.Count > 1;
        }

        /// <summary>
        /// HTML sources throw here, where a real web view would render them.
        /// </summary>
        public void LoadHtml(string? html, string? baseUrl) => throw new NotSupportedException();

        protected override object CreatePlatformView() => new();

        void GoBack()
        {
            visited.RemoveAt(visited.Count - 1);
            VirtualView.CanGoBack = visited.Count > 1;
        }
    }
}
