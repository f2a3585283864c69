using System.Windows.Controls;

namespace TorroNix.UI
{
  /// <summary>
  /// The about part of HelpAbout: title, version, build date, status, trials and commands.
  /// </summary>
  public partial class HelpAboutInterface : UserControl
  {
    public HelpAboutInterface ()
    {
      InitializeComponent();
    }
  }
}
