/*
 * Page whose constructor only loads the layout declared in its XAML markup.
 */
namespace Chrono.Pages;

public partial class PopularResistancePage : ContentPage
{
	public PopularResistancePage()
	{
		InitializeComponent();
	}
}
