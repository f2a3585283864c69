using System.Windows.Controls;

namespace TorroNix.UI
{
  /// <summary>
  /// The registration part of HelpAbout: the user's details and the request.
  /// </summary>
  public partial class RegistrationInterface : UserControl
  {
    public RegistrationInterface ()
    {
      InitializeComponent();
    }
  }
}
