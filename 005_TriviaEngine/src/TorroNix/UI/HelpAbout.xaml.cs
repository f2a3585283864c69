using System.ComponentModel;
using System.Windows;

namespace TorroNix.UI
{
  /// <summary>
  /// The about and registration window: the application's title, version, build date, status
  /// and trials, with the about part and the registration part in one panel. Closing it hides it
  /// while the game runs; before that it is the main window, and closing it ends the application.
  /// </summary>
  public partial class HelpAbout : Window
  {
    private static HelpAbout _instance;

    public static HelpAbout Instance
    {
      get { return _instance ?? (_instance = new HelpAbout()); }
    }

    public HelpAbout ()
    {
      InitializeComponent();
      _instance = _instance ?? this;
      DataContext = FentetorApp.Current;
      CommandBindings.AddRange(FentetorApp.Current.HelpAboutCommandBindings);
      FentetorApp.Current.HelpAboutInterface = HelpAboutPart;
      FentetorApp.Current.RegistrationInterface = RegistrationPart;
    }

    protected override void OnClosing (CancelEventArgs e)
    {
      if (FentetorApp.Current.IsRunning)
      {
        e.Cancel = true;
        Hide();
      }
      base.OnClosing(e);
    }
  }
}
