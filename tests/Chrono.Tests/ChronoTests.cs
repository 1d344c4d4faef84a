/*
 * Checks Chrono's shell through PhoneHost: start-up layout, home cards, flyout menu routes and
 * back-button handling. Each test builds its own PhoneHost, and the card test builds one per card,
 * so every tap starts from home. Expected routes, titles and first addresses come from
 * HistoryPages, whose entries match menu items 2 to 4 and cards 1 to 3.
 */
using Host;

namespace Chrono.Tests;

// One class, so that the tests run one after another: Shell.Current is global.
public class ChronoTests
{
    /// <summary>
    /// Base of the expected addresses; the back test appends 1 and 2 to it for two followed links.
    /// </summary>
    const string Site = "https://t.history-site.example/";

    static readonly (string Route, string Title, string Address)[] HistoryPages =
    [
        ("AssociationOfMuslimScholarsPage", "جمعية العلماء المسلمين الجزائريين", Site + "associationofmuslimscholars/"),
        ("GroupOfTwentyTwoPage", "مجموعة 22 التاريحية", Site + "groupoftwentytwo/"),
        ("PopularResistancePage", "المقاومات الشعبية في الجزائر", Site + "popularresistance/"),
    ];

    [Fact]
    public void StartShowsTheRightToLeftShellWithItsMenuAndTheHomeCards()
    {
        var phone = new PhoneHost();

        Assert.IsType<AppShell>(phone.Window.Page);
        Assert.Equal(FlowDirection.RightToLeft, phone.Shell.FlowDirection);
        Assert.Equal(["الرئيسية", .. HistoryPages.Select(page => page.Title)], phone.Menu);
        Assert.IsType<Pages.MainPage>(phone.Show());
        Assert.Equal("//MainPage", phone.Route);
        Assert.Equal(3, phone.Cards.Count);
    }

    [Fact]
    public void EachHomeCardOpensItsPageOnTopOfHome()
    {
        for (var card = 1; card <= 3; card++)
        {
            var phone = new PhoneHost();
            phone.Tap(card);

            var (route, title, address) = HistoryPages[card - 1];
            Assert.Equal($"//MainPage/{route}", phone.Route);
            Assert.Equal(title, phone.Show().Title);
            Assert.Equal(address, phone.Address);
        }
    }

    [Fact]
    public void EachMenuItemShowsItsPageAtItsRoute()
    {
        var phone = new PhoneHost();
        string[] routes = ["MainPage", .. HistoryPages.Select(page => page.Route)];

        // Item 1 comes last, so the return to the home route is checked after leaving it.
        foreach (var item in new[] { 2, 3, 4, 1 })
        {
            phone.Pick(item);

            Assert.Equal($"//{routes[item - 1]}", phone.Route);
            Assert.Equal(phone.Menu[item - 1], phone.Show().Title);
        }
    }

    [Fact]
    public void BackStepsBackInsideTheWebViewThenReturnsHome()
    {
        var phone = new PhoneHost();
        phone.Tap(3);
        phone.Follow(Site + "1");
        phone.Follow(Site + "2");

        // The web view now holds the page's own address, then 1, then 2; each of the first two
        // backs pops one inside it, and the third, with nothing left, must leave the page for
        // //MainPage.
        Assert.True(phone.Back());
        Assert.Equal(Site + "1", phone.Address);
        Assert.True(phone.Back());
        Assert.Equal(HistoryPages[2].Address, phone.Address);
        Assert.Equal("//MainPage/PopularResistancePage", phone.Route);
        Assert.True(phone.Back());
        Assert.Equal("//MainPage", phone.Route);
    }

    [Fact]
    public void BackAtARootPageIsHandledOnlyOnHome()
    {
        var phone = new PhoneHost();

        // On home, Back counts as handled and stays put; on a root page picked from the menu it
        // does not, which Program treats as the app closing.
        Assert.True(phone.Back());
        Assert.Equal("//MainPage", phone.Route);
        phone.Pick(2);
        Assert.False(phone.Back());
    }
}
