/*
 * Page whose layout comes wholly from its XAML, loaded by InitializeComponent.
 */
namespace Chrono.Pages;

public partial class GroupOfTwentyTwoPage : ContentPage
{
	public GroupOfTwentyTwoPage()
	{
		InitializeComponent();
	}
}
