/*
 * A bare user control whose constructor only builds its XAML-defined content.
 */
namespace hiz_zennezo.Pages;

public partial class LoginUserControl
{
    public LoginUserControl()
    {
        InitializeComponent();
    }
}
