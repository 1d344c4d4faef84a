using Host;

namespace Chrono.Tests;

// One class, so that the tests run one after another: Shell.Current is global.
public class ChronoTests
{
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
}
