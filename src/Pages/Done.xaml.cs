namespace hiz_zennezo.Pages;

/// <summary>
/// Shown in the main frame once every player has played.
/// </summary>
public partial class Done
{
    public Done()
    {
        InitializeComponent();
    }
}
