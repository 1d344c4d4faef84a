/*
 * Main menu page whose tappable cards open Shell routes by name, while the back-button override
 * keeps navigation inside the Shell stack.
 */
namespace Chrono.Pages;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
    }

    protected override bool OnBackButtonPressed()
    {
        // A count above one means a page sits above the root, so there is something to pop.
        if (Shell.Current.Navigation.NavigationStack.Count > 1)
        {
            Shell.Current.Navigation.PopAsync();
            return true;
        }
        else
        {
            // Returning true marks the press handled, so back at the root page does nothing.
            return true;
        }
    }

    private void AssociationOfMuslimScholarsCard_Tapped(object sender, TappedEventArgs e)
    {
        Shell.Current.GoToAsync("AssociationOfMuslimScholarsPage");
    }

    private void GroupOfTwentyTwoCard_Tapped(object sender, TappedEventArgs e)
    {
        Shell.Current.GoToAsync("GroupOfTwentyTwoPage");
    }

    private void PopularResistanceCard_Tapped(object sender, TappedEventArgs e)
    {
        Shell.Current.GoToAsync("PopularResistancePage");
    }
}
