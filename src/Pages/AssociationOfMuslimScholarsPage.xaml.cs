/*
 * Page built entirely from its XAML; the code adds nothing.
 */
namespace Chrono.Pages;

public partial class AssociationOfMuslimScholarsPage : ContentPage
{
	public AssociationOfMuslimScholarsPage()
	{
		InitializeComponent();
	}
}
