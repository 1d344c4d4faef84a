using CommunityToolkit.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Chrono.Pages;

public partial class PopularResistancePage : ContentPage
{
	public PopularResistancePage()
	{
		// Loads the XAML, which supplies the Shell title view and WebView page.
		InitializeComponent();
	}
}
