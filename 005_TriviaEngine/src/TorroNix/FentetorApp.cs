/*
 * Runs a WPF application shell that decides at startup, from a trial and registration state,
 * whether the main window or a Help About registration screen opens, and it also manages the
 * trivia round folders the hosted game uses. The state is kept twice: in two local XML status
 * files and in rows of a remote SQL database reached through _sqlTool. The static constructor
 * creates the data and log directories and loads or seeds the status files. Run then blocks a
 * second instance, queries the server when online, reconciles trial counts and lets _handleStatus
 * pick the start window. The Status and OfflineStatus getters derive the state, and writing the
 * deregistration marker is part of reading them; OnExit writes both status files back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

using TriviaEngine;
using TriviaEngine.Abstract;
using TriviaEngine.Attachables;
using TriviaEngine.Coms;
using TriviaEngine.Models;

using TorroNix.UI;

namespace TorroNix
{



  public partial class FentetorApp : Application, INotifyPropertyChanged
  {

    /// <summary>
    /// Settings and skin objects assigned elsewhere; OnExit saves whichever are non-null.
    /// </summary>
    protected static SettingsBase _appSettings;
    protected static SkinBase _appSkin;
    /// <summary>
    /// Default trial allowance used when the local status file or the server has no trial count of
    /// its own.
    /// </summary>
    protected static ulong _trialCount;

    protected static readonly AppStatusModel _localAppStatusSource;
    protected static readonly SystemStatusModel _localSystemStatus;
    protected static readonly Sql _sqlTool;

    private static readonly DirectoryInfo _diAppDataDirectory;
    private static readonly DirectoryInfo _diSettingsDirectory;
    private static readonly DirectoryInfo _diTPSD;
    private static readonly DirectoryInfo _diFentetorGamesDirectory;
    private static readonly DirectoryInfo _diMyDocumentsDirectory;
    private static readonly DirectoryInfo _diExceptionsDirectory;
    private static readonly DirectoryInfo _diCrashDirectory;
    private static readonly FileInfo _appStatusSourceFile;
    private static readonly FileInfo _sysStatusSourceFile;

    /// <summary>
    /// Build switches read by the constructor, Run, _demo and the deregistration handler to choose
    /// which flows are offered.
    /// </summary>
    private static bool _isRegistrable = true;
    private static bool _isBundle = false;
    private static bool _isFree = false;
    private static bool _supportsDeregistration = true;
    private static bool _usesRoundModel = true;
    private static bool _usesRuleModel = true;
    /// <summary>
    /// File name only; DeregistrationFile always places it in the shared _diTPSD directory.
    /// </summary>
    public static string _deregistrationFile = string.Empty;

    public static string _purchaseUrl = string.Empty;
    public static string _updateUrl = @"http://www.vendor.example/software_upgrades.php";
    public static string _readMeUrl = string.Empty;

    private static Uri _appWindowUri;

    private readonly static InvokableCommand _icShowHelpAboutCommand;


    /// <summary>
    /// Directory creation order matters: AppDataDirectory and MyDocumentsDirectory are read back
    /// through properties backed by fields set just above, so moving those lines earlier would hand
    /// CreateSubdirectory a null directory.
    /// </summary>
    static FentetorApp ()
    {
      DirectoryInfo localAppData = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
      DirectoryInfo myDocuments = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

      // Keyed by the entry assembly's GUID, so each application built on the engine gets its own
      // data folder.
      _diAppDataDirectory = localAppData.CreateSubdirectory(AppGuid.ToString());
      _diSettingsDirectory = AppDataDirectory.CreateSubdirectory("Settings");
      // Keyed by the executing assembly's GUID instead, so every application using this assembly
      // shares this folder, which holds the system status and the deregistration marker.
      _diTPSD = localAppData.CreateSubdirectory(Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value);
      _diFentetorGamesDirectory = myDocuments.CreateSubdirectory("FentetorGames");
      _diMyDocumentsDirectory = _diFentetorGamesDirectory.CreateSubdirectory(AppTitle);
      _diCrashDirectory = MyDocumentsDirectory.CreateSubdirectory("Logs").CreateSubdirectory("Crashes");
      _diExceptionsDirectory = MyDocumentsDirectory.CreateSubdirectory("Logs").CreateSubdirectory("Exceptions");

      _localAppStatusSource = new AppStatusModel();
      _localSystemStatus = new SystemStatusModel();

      // An existing status file is loaded; on the first run the model's defaults are written out
      // so later reads find a file.
      if ((_appStatusSourceFile = new FileInfo(Path.Combine(_diAppDataDirectory.FullName, "Status"))).Exists)
        _localAppStatusSource.ReadXml(_appStatusSourceFile);
      else
        _localAppStatusSource.WriteXml(_appStatusSourceFile);

      if ((_sysStatusSourceFile = new FileInfo(Path.Combine(_diTPSD.FullName, "Status"))).Exists)
        _localSystemStatus.ReadXml(_sysStatusSourceFile);
      else
        _localSystemStatus.WriteXml(_sysStatusSourceFile);

      _sqlTool = new Sql();

      // Together with the two handlers below, a click into an unfocused TextBox focuses it and
      // swallows the click, so the select-all done on focus is not undone by caret placement.
      EventManager.RegisterClassHandler(typeof(TextBox), UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(_selectivelyIgnoreMouseButton));
      EventManager.RegisterClassHandler(typeof(TextBox), UIElement.GotKeyboardFocusEvent, new RoutedEventHandler((S, E) => (E.OriginalSource as TextBox)?.SelectAll()));
      EventManager.RegisterClassHandler(typeof(TextBox), Control.MouseDoubleClickEvent, new RoutedEventHandler((S, E) => (E.OriginalSource as TextBox)?.SelectAll()));

      // Shows Help About modally from anywhere through the static ShowHelpAboutCommand.
      _icShowHelpAboutCommand = new InvokableCommand(() => HelpAbout.Instance.ShowDialog());
    }

    /// <summary>
    /// For registrable builds, startup shows the registration screen first, and the process ends
    /// when that main window closes unless _handleStatus or _demo replaces it.
    /// </summary>
    public FentetorApp ()
    {
      if (IsRegistrable)
      {
        StartupUri = new Uri("pack://application:,,,/TriviaEngine;component/TorroNix/FentetorApp/UI/HelpAbout/HelpAbout.xaml", UriKind.Absolute);
        ShutdownMode = ShutdownMode.OnMainWindowClose;
      }

      _icSelectInterface = new InvokableCommand(new Action<object>(_selectInterface));
      _icBeginRegistration = new InvokableCommand(new Action<object>(_beginRegistration));
      _icRequestRegistration = new InvokableCommand(new Action<object>(_requestRegistration));
      _icRequestDeregistration = new InvokableCommand(new Action(_requestDregistration));
      _icRequestWebsite = new InvokableCommand(new Action<object>(_requestWebsite));
      _icDemo = new InvokableCommand(new Action(_demo));
      _icCancel = new InvokableCommand(new Action(_cancel));
    }


    #region RoundModel Section

    private ObservableCollection<DirectoryInfo> _roundSourceDirectories;
    private DirectoryInfo _selectedRoundSource;
    private RoundModel _selectedRound;

    private InvokableCommand _icCreateRoundCommand;
    private InvokableCommand _icDestroyRoundCommand;
    private InvokableCommand _icEditRoundCommand;

    /// <summary>
    /// Prompts for a name, makes a folder for it under the trivia directory, saves a new round
    /// there and opens it in the external editor.
    /// </summary>
    private void _createRound ()
    {
      string roundName = TriviaEngine.UI.InputDialog.GetInput("Create New Round", "Enter Round Name");
      // The folder uses a file-safe form of the name, while the round keeps the typed name.
      string newRoundName = roundName?.ToFileSafeString();
      // A cancelled dialog (null) or an empty entry both end here without creating anything.
      if (string.IsNullOrEmpty(roundName))
      {
        Dialogues.Message("Operation Canceled.", "New Round Canceled");
        return;
      }

      // The file-safe name is passed as a search pattern; any match means the folder exists, and
      // the user is prompted again through recursion until a unique name or a cancel.
      if (RoundModel.ApplicationTriviaDirectory.GetDirectories(newRoundName).Length != 0)
      {
        Dialogues.Error(@"Round By That Name Already Exists.
Please Provide A Unique Round Name", "Round Already Exists.");

        _createRound();

        return;
      }

      DirectoryInfo newRoundDirectory = RoundModel.ApplicationTriviaDirectory.CreateSubdirectory(newRoundName);
      RoundSourceDirectories.Add(newRoundDirectory);

      RoundModel.SaveRound(RoundModel.New(roundName, 1, 10, 4));

      _editRound(newRoundDirectory);

      // Setting the source last loads the round after the editor has written to it.
      SelectedRoundSource = newRoundDirectory;
    }

    private void _destroyRound (DirectoryInfo di)
    {
      // Refuses to remove the only remaining round, so the list never goes empty through this
      // path.
      if (RoundSourceDirectories.Count > 1)
      {
        RoundSourceDirectories.Remove(di);
        // Clearing the selection also clears SelectedRound before the folder and its media are
        // deleted.
        SelectedRoundSource = null;
        di?.Delete(true);

        Dialogues.Message($"{di?.Name} Deleted...", "Trivia Round Deleted");
      }
      else
        Dialogues.Error(@"You can't delete your last round of trivia!", "Can't Do That!");
    }

    /// <summary>
    /// Does nothing unless the folder exists and the editor executable is found relative to the
    /// current working directory.
    /// </summary>
    private void _editRound (DirectoryInfo toEdit)
    {
      if (toEdit?.Exists == true)
        if (File.Exists("TriviaEditor.exe"))
        {
          // Blocks until the editor exits, because the editor may add, rename or delete round
          // folders that the list must reflect.
          using (var editor = Process.Start(new ProcessStartInfo("TriviaEditor.exe", $"-Application \"{AppTitle}\" -TriviaSet \"{toEdit.FullName}\"")))
            editor.WaitForExit();

          // ToList snapshots the matches first, since removing from the collection while
          // enumerating it would throw.
          foreach (DirectoryInfo missingRound in RoundSourceDirectories.Where(DI => !DI.Exists).ToList())
            RoundSourceDirectories.Remove(missingRound);

          // New folders are found by comparing full paths, because DirectoryInfo instances for the
          // same folder are not equal by reference.
          foreach (DirectoryInfo addedRound in RoundModel.ApplicationTriviaDirectory.GetDirectories().Where(DI2 => !RoundSourceDirectories.Select(DI3 => DI3.FullName).Contains(DI2.FullName)).ToList())
            RoundSourceDirectories.Add(addedRound);

          if (!toEdit.Exists)
          {
            Dialogues.Warning($@"Selected trivia set {toEdit.Name} was deleted.
Defaulting to first existing trivia set.", "Trivia Set Deleted");
            SelectedRoundSource = RoundSourceDirectories.FirstOrDefault(DI=>DI.Exists);
          }
          else
            SelectedRoundSource = toEdit;
        }
    }

    /// <summary>
    /// Bound list of round folders, filled by Run when UsesRoundModel is set and kept in step with
    /// disk by the round commands.
    /// </summary>
    public ObservableCollection<DirectoryInfo> RoundSourceDirectories
    {
      get { return _roundSourceDirectories ; }
      protected set { _roundSourceDirectories = value ; OnPropertyChanged("RoundSourceDirectories"); }
    }

    public DirectoryInfo SelectedRoundSource
    {
      get { return _selectedRoundSource ; }
      // Each assignment reloads the round from disk, and assigning null clears SelectedRound.
      set { _selectedRoundSource = value ; SelectedRound = value == null ? null : RoundModel.LoadRound(value) ; OnPropertyChanged("SelectedRoundSource"); }
    }

    public RoundModel SelectedRound
    {
      get { return _selectedRound ; }
      protected set { _selectedRound = value ; OnPropertyChanged("SelectedRound"); }
    }

    public InvokableCommand CreateRoundCommand { get { return _icCreateRoundCommand ?? (_icCreateRoundCommand = new InvokableCommand(_createRound)); } }
    /// <summary>
    /// The command parameter is the folder to delete; deletion runs only after the user confirms.
    /// </summary>
    public InvokableCommand DestroyRoundCommand { get { return _icDestroyRoundCommand ?? (_icDestroyRoundCommand = new InvokableCommand(DI => Dialogues.ConfirmAction(@"This will delete the selected round of trivia from your computer.
Any media you have added to this round will also be deleted.
This action cannot be undone.
Are you absolutely certain you want to do this?
( Yes : Remove the trivia round from your computer )
( No : Keep the trivia round on your computer )", "Are you certain? Action cannot be undone!", () => _destroyRound(DI as DirectoryInfo)))); } }
    public InvokableCommand EditRoundCommand { get { return _icEditRoundCommand ?? (_icEditRoundCommand = new InvokableCommand(DI => _editRound(DI as DirectoryInfo))); } }

    /// <summary>
    /// Builds a fresh array of command bindings on each read.
    /// </summary>
    public System.Windows.Input.CommandBinding[] RoundMenuItemCommands { get { return new InvokableCommand[] { CreateRoundCommand, DestroyRoundCommand, EditRoundCommand }.GetCommandBindings().ToArray(); } }

    #endregion



    #region HelpAbout Section

    private UIElement _helpAboutInterface;
    private UIElement _registrationInterface;

    /// <summary>
    /// Stored as a plain UIElement, so the getter returns null when the stored element is of
    /// another type.
    /// </summary>
    public UI.HelpAboutInterface HelpAboutInterface
    {
      get { return _helpAboutInterface as UI.HelpAboutInterface; }
      set { _helpAboutInterface = value ; OnPropertyChanged("HelpAboutInterface"); }
    }

    public UI.RegistrationInterface RegistrationInterface
    {
      get { return _registrationInterface as UI.RegistrationInterface; }
      set { _registrationInterface = value ; OnPropertyChanged("RegistrationInterface"); }
    }

    private readonly InvokableCommand _icSelectInterface;
    private readonly InvokableCommand _icBeginRegistration;
    private readonly InvokableCommand _icRequestRegistration;
    private readonly InvokableCommand _icRequestDeregistration;
    private readonly InvokableCommand _icRequestWebsite;
    private readonly InvokableCommand _icDemo;
    private readonly InvokableCommand _icCancel;

    public InvokableCommand SelectInterfaceCommand { get { return _icSelectInterface; } }
    public InvokableCommand BeginRegistrationCommand { get { return _icBeginRegistration; } }
    public InvokableCommand RequestRegistrationCommand { get { return _icRequestRegistration; } }
    public InvokableCommand RequestDeregistrationCommand { get { return _icRequestDeregistration; } }
    public InvokableCommand RequestWebsiteCommand { get { return _icRequestWebsite; } }
    public InvokableCommand CancelCommand { get { return _icCancel; } }
    public InvokableCommand DemoCommand { get { return _icDemo; } }

    /// <summary>
    /// Bindings for every registration screen command, rebuilt on each read.
    /// </summary>
    public System.Windows.Input.CommandBinding[] HelpAboutCommandBindings { get { return new InvokableCommand[] { SelectInterfaceCommand, BeginRegistrationCommand, RequestRegistrationCommand, RequestDeregistrationCommand, RequestWebsiteCommand, CancelCommand, DemoCommand }.GetCommandBindings().ToArray(); } }

    #endregion



    /// <summary>
    /// Backing fields for the run-state flags set by _demo and _handleStatus; IsRunning decides
    /// whether Cancel hides the screen or shuts down.
    /// </summary>
    private bool _isDemo;
    private bool _isRunning;
    private bool _isGameOn;

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsDemo
    {
      get { return _isDemo ; }
      set { _isDemo = value ; OnPropertyChanged("IsDemo"); }
    }

    public bool IsRunning
    {
      get { return _isRunning ; }
      set { _isRunning = value ; OnPropertyChanged("IsRunning"); }
    }

    public bool IsGameOn
    {
      get { return _isGameOn ; }
      set { _isGameOn = value ; OnPropertyChanged("IsGameOn"); }
    }



    /// <summary>
    /// Remote rows exist only after _doOnlineStuff reads the tables, so offline these return null
    /// and callers fall back to local status.
    /// </summary>
    protected DataRow RemoteAppStatusSource
    {
      get { return _remoteRow("Software", dr => dr.Field<string>("System_ID") == _localSystemStatus.System_ID.ToString() && dr.Field<string>("Software_ID") == AppGuid.ToString()); }
    }

    protected DataRow RemoteSystemStatusSource
    {
      get { return _remoteRow("Systems", dr => dr.Field<string>("System_ID") == _localSystemStatus.System_ID.ToString()); }
    }

    /// <summary>
    /// Users rows are keyed by the system ID, matching the row _ensureSystemsUser creates; the
    /// setter is empty.
    /// </summary>
    protected DataRow RemoteUserInformationSource
    {
      get { return _remoteRow("Users", dr => dr.Field<string>("User_ID") == _localSystemStatus.System_ID.ToString()); }
      set { }
    }

    /// <summary>
    /// This machine's row of a table read from the registration server; null before the table
    /// is read.
    /// </summary>
    private static DataRow _remoteRow (string table, Func<DataRow, bool> isThisSystems)
    {
      return _sqlTool.Tables.Contains(table) ? _sqlTool[table].AsEnumerable().FirstOrDefault(isThisSystems) : null;
    }

    public string UserName
    {
      // Reads and writes of the user fields go to the remote Users row only; without that row the
      // getter yields null and the setter changes nothing but still raises the change event.
      get { return RemoteUserInformationSource?.Field<string>("User_Name"); }
      set { RemoteUserInformationSource?.SetField("User_Name", value); OnPropertyChanged("UserName"); }
    }

    public string UserEmail
    {
      get { return RemoteUserInformationSource?.Field<string>("User_Email"); }
      set { RemoteUserInformationSource?.SetField("User_Email", value); OnPropertyChanged("UserEmail"); }
    }

    public string UserPhone
    {
      get { return RemoteUserInformationSource?.Field<string>("User_Phone"); }
      set { RemoteUserInformationSource?.SetField("User_Phone", value); OnPropertyChanged("UserPhone"); }
    }

    public string UserCompany
    {
      get { return RemoteUserInformationSource?.Field<string>("User_Company"); }
      set { RemoteUserInformationSource?.SetField("User_Company", value); OnPropertyChanged("UserCompany"); }
    }
  
    public ulong TrialCount
    {
      // The server's trial allowance wins when a row is present, otherwise the local value is
      // used.
      get { return RemoteAppStatusSource?.Field<ulong>("Software_Trials") ?? _localAppStatusSource.TrialCount; }
      // Writes the local value only; Run writes the remote column through the server row.
      set { _localAppStatusSource.TrialCount = value; OnPropertiesChanged("TrialCount", "TrialsRemaining"); }
    }

    public ulong TrialsRun
    {
      get { return RemoteAppStatusSource?.Field<ulong>("Software_Trials_Run") ?? _localAppStatusSource.TrialsRun; }
      // Updates both the remote row, when there is one, and the local file, so the count survives
      // offline runs.
      set { RemoteAppStatusSource?.SetField("Software_Trials_Run", value); _localAppStatusSource.TrialsRun = value ; OnPropertiesChanged("TrialsRun", "TrialsRemaining"); }
    }

    public ulong TrialsRemaining
    {
      // For example, a count of 5 with 2 run gives 3 remaining.
      get { return TrialCount - TrialsRun; }
    }

    /// <summary>
    /// Indexer over the hashed hardware IDs; an unknown key throws from SystemData.GetHardwareId.
    /// </summary>
    public string this[string hardwareKey]
    {
      get { return SystemData.GetHardwareId(hardwareKey); }
    }

    /// <summary>
    /// Each read runs the online check and may change state: when offline it defers entirely to
    /// OfflineStatus.
    /// </summary>
    public Status Status
    {
      get
      {
        if (!IsOnline) return OfflineStatus;

        // A local deregistration is pushed to the server row and re-marked on disk, so it wins
        // over whatever the server says.
        if (OfflineStatus == Status.DEREGISTERED)
        {
          RemoteAppStatusSource?.SetField("Software_State", _localAppStatusSource.Status.ToString());
          DeregistrationFile.Create().Close();
          return Status.DEREGISTERED;
        }

        // Parses the server's state string into the enum; the switch below then maps it back to
        // one of the returned states.
        Status serverStatus = (Status)Enum.Parse(typeof(Status), RemoteAppStatusSource?.Field<string>("Software_State"));
        switch (serverStatus)
        {
          case Status.DEREGISTERED:
            _localAppStatusSource.Status = Status.DEREGISTERED;
            DeregistrationFile.Create().Close();
            return Status.DEREGISTERED;
          case Status.DEMO:
          case Status.EXPIRED:
            // Both sides are nullable; if either value is missing the comparison is false and the
            // result is DEMO. With 5 trials and 5 run the result is EXPIRED.
            if (RemoteAppStatusSource?.Field<ulong>("Software_Trials_Run") >= RemoteAppStatusSource?.Field<ulong>("Software_Trials"))
              return Status.EXPIRED;
            return Status.DEMO;
          case Status.REGISTERED: return Status.REGISTERED;

          default: return Status.INDETERMINATE;
        }
      }
    }

    /// <summary>
    /// Derives the state from disk and the local status file alone, and writes while reading: the
    /// marker file and the local state are both forced to DEREGISTERED once either says so.
    /// </summary>
    public Status OfflineStatus
    {
      get
      {
        if (DeregistrationFile.Exists || _localAppStatusSource.Status == Status.DEREGISTERED)
        {
          _localAppStatusSource.Status = Status.DEREGISTERED;
          DeregistrationFile.Create().Close();
          return Status.DEREGISTERED;
        }
        if (_localAppStatusSource.Status == Status.DEMO)
        {
          // A DEMO state with trials used up reads as EXPIRED, for example 10 run of 10; the
          // stored state stays DEMO.
          if (_localAppStatusSource.TrialsRun >= _localAppStatusSource.TrialCount)
            return Status.EXPIRED;
          return Status.DEMO;
        }
        return _localAppStatusSource.Status;
      }
    }



    /// <summary>
    /// Reads Status once and acts on it; DEMO and EXPIRED fall to the default branch and leave the
    /// registration screen as the start window.
    /// </summary>
    private async Task _handleStatus ()
    {
      switch (Status)
      {
        default:
          break;
        case Status.INDETERMINATE:
          Dialogues.Error(@"We are unable to determine the status of " + AppTitle + @".
This happens if you have not run this program with
an active internet connection, or if your system
has recently been restored.
To resolve this problem, please run " + AppTitle + @" with an
active internet connection.
The program will now run in DEMO mode.", "Indeterminate Software State");
          await _sendIndeterminateApplicationStatusEmail();
          break;
        case Status.DEREGISTERED:
          _localAppStatusSource.Status = Status.DEREGISTERED;
          RemoteAppStatusSource?.SetField("Software_State", Status.DEREGISTERED.ToString());
          Dialogues.Warning(AppTitle + @" has undergone deregistration on this system.
It will now terminate.
Have a nice day.", "You were warned.");
          await _sendDeregistrationEmail();
          Shutdown();
          break;
        case Status.REGISTERED:
          // A registered copy starts straight into the main window instead of the registration
          // screen.
          StartupUri = AppWindowUri;
          IsRunning = true;
          // The thank-you message appears only on the first run after the server reports the
          // registration, since the local state is then set to match.
          if (_localAppStatusSource.Status != Status.REGISTERED)
          {
            _localAppStatusSource.Status = Status.REGISTERED;
            Dialogues.Message("Thank You For Registering " + AppTitle + ". The Program is Now Unlocked on This System. Enjoy!", "Thanks For Registering!");
          }
          break;
      }
    }

    /// <summary>
    /// Reports a run in an unknown state to the registration mailbox, naming the machine; skipped
    /// when offline.
    /// </summary>
    private async Task _sendIndeterminateApplicationStatusEmail ()
    {
      if (!IsOnline)
        return;

      var MM = new MailMessage
      {
        From = new MailAddress("registration@vendor.example", AppTitle),
        Subject = $"Attempted use of Application {AppTitle} on system {this["System_Name"]} in an indeterminate state.",
        To = { new MailAddress("registration@vendor.example", "FentetorGames Software Registration") }
      };

      StringBuilder body_sb = new StringBuilder();

      body_sb.AppendFormat(@"System {0} attempted to run application {1} which exists in an indeterminate state on said system.", this["System_Name"], AppTitle);

      MM.Body = body_sb.ToString();

      await Email.SendMailAsync(MM);
    }

    /// <summary>
    /// Reports a launch attempt of a deregistered copy; skipped when offline.
    /// </summary>
    private async Task _sendDeregistrationEmail ()
    {
      if (!IsOnline)
        return;

      var MM = new MailMessage
      {
        From = new MailAddress("registration@vendor.example", AppTitle),
        Subject = $"Attempted use of deregistered application {AppTitle} on system {this["System_Name"]}",
        To = { new MailAddress("registration@vendor.example", "FentetorGames Software Registration") }
      };

      StringBuilder body_sb = new StringBuilder();

      body_sb.AppendFormat(@"A user attempted to run {0} on a system ({1}).{2}{0} has undergone deregistration on that system.", AppTitle, this["System_Name"], Environment.NewLine);

      MM.Body = body_sb.ToString();

      await Email.SendMailAsync(MM);
    }

    /// <summary>
    /// The order of the calls is required: the whole Systems table is read to match hardware,
    /// _ensureSystemsRow then fixes the local System_ID, and only after that can the filtered reads
    /// use it as a parameter.
    /// </summary>
    private async Task _doOnlineStuff ()
    {
      await _sqlTool.ReadConnectionFile("RegistrationServer.txt");

      await _sqlTool.ReadTable("Systems");

      await _ensureSystemsRow();

      // Each filter pairs with the parameter array at the same index, so the three arrays must
      // stay aligned.
      await _sqlTool.ReadTables(
        new string[] { "Systems", "Software", "Users" },
        new string[] { "System_ID = @param_val_0", "System_ID = @param_val_0 AND Software_ID = @param_val_1", "User_ID = @param_val_0" },
        new object[][] {
        new object[] { _localSystemStatus["System_ID"] },
        new object[] { _localSystemStatus["System_ID"], AppGuid.ToString() },
        new object[] { _localSystemStatus["System_ID"] }
        }
      );

      await _ensureThisSoftware();

      await _ensureSystemsUser(_localSystemStatus.System_ID);

      // Bound properties read the remote rows live, so this notification refreshes them once the
      // tables are loaded.
      OnPropertiesChanged("RemoteSystemStatusSource", "RemoteAppStatusSource", "RemoteUserInformationSource", "TrialCount", "TrialsRun", "Status", "UserName", "UserEmail", "UserPhone", "UserCompany");
    }



    protected virtual void OnPropertyChanged (string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    protected void OnPropertiesChanged (params string[] propertyNames)
    {
      // Raises one change event per name, in the given order.
      propertyNames.ToList().ForEach(OnPropertyChanged);
    }


    /// <summary>
    /// Create truncates each status file before the models write it, so the file holds only the
    /// current state.
    /// </summary>
    protected override void OnExit (ExitEventArgs e)
    {
      _appSettings?.Save();
      _appSkin?.Save();

      using (var appStatusWriter = XmlModel.CreateXmlWriter(_appStatusSourceFile.Create()))
        _localAppStatusSource.WriteXml(appStatusWriter);

      using (var sysStatusWriter = XmlModel.CreateXmlWriter(_sysStatusSourceFile.Create()))
        _localSystemStatus.WriteXml(sysStatusWriter);

      base.OnExit(e);
    }

    public async Task<int> Run ()
    {
      // Counts processes with this executable's name; any second instance shows an error and exits
      // with 0 before anything else runs.
      if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Count() > 1)
      {
        Dialogues.Error("Can only run a single instance of this program.", "One at a time.");
        Shutdown();
        return 0;
      }
      else
        if (IsRegistrable)
      {
        // Seeds the local allowance from _trialCount only while the local file still holds zero.
        _localAppStatusSource.TrialCount = _localAppStatusSource.TrialCount == 0 ? _trialCount : _localAppStatusSource.TrialCount;

        if (IsOnline)
        {
          TriviaEngine.UI.SimpleMessage.ShowAsync("Querying Servers...");

          await _doOnlineStuff();

          // Falls back to _trialCount when no server row was read.
          TrialCount = RemoteAppStatusSource?.Field<ulong>("Software_Trials") ?? _trialCount;
          // Takes the larger of the local and server run counts, so resetting either side cannot
          // give back trials. For example, local 3 and server 5 give 5.
          TrialsRun = Math.Max(_localAppStatusSource.TrialsRun, RemoteAppStatusSource.Field<ulong>("Software_Trials_Run"));

          // Pushes the reconciled counts back to the Software table.
          await _sqlTool.Write(_sqlTool["Software"]);

          TriviaEngine.UI.SimpleMessage.CloseAsync();
        }

        await _handleStatus();
      }
      else
        if (AppWindowUri != null)
          StartupUri = AppWindowUri;

      if (UsesRoundModel)
        RoundSourceDirectories = new ObservableCollection<DirectoryInfo>(RoundModel.ApplicationTriviaDirectory.GetDirectories());

      return base.Run();
    }

    /// <summary>
    /// Accepts a FrameworkElement, or an object array whose first item is the element and whose
    /// last item is a Size for the window.
    /// </summary>
    private void _selectInterface (object arg)
    {
      var element = arg is FrameworkElement ? arg as FrameworkElement : (arg as object[]).First() as FrameworkElement;

      // The element's parent must be a Panel, because InterfaceSelector swaps children within that
      // panel; anything else throws.
      if (!(element?.Parent is Panel))
        throw new Exception("SetInterface must be called with object of type Framework element which has a parent of base type Panel.");

      if (arg is object[])
        InterfaceSelector.SetWindowSize(Window.GetWindow(element), (Size)(arg as object[]).Last());

      InterfaceSelector.SetInterface((object)element.Parent as Panel, element);
    }

    private void _beginRegistration (object args)
    {
      if (IsOnline)
        _selectInterface(args);
      else
        Dialogues.Error(@"You cannot register without an active internet connection.
Please connect to the internet, and then try again.", "Must be online to do that!");
    }

    /// <summary>
    /// Validates the email, writes the edited user fields to the server, mails the request with the
    /// machine's hardware IDs, then switches to the interface given in args.
    /// </summary>
    private async void _requestRegistration (object args)
    {
      if (!UserEmail.IsValidEmail())
        Dialogues.Error($"{UserEmail} is not a valid email address. Please provide a valid email address.", "Invalid Email Address");
      else
      {
        TriviaEngine.UI.SimpleMessage.ShowAsync("Submitting Registration Request...");

        var MM = new MailMessage
        {
          From = new MailAddress("keys@vendor.example", AppTitle),
          Subject = $"User {UserName} requesting registration of program {AppTitle}"
        };
        MM.To.Add(new MailAddress("keys@vendor.example", "FentetorGames Software Registration"));

        var body_sb = new StringBuilder();

        body_sb.AppendFormat("User {0} has submitted a registration request for {1}.{2}", UserName, AppTitle, Environment.NewLine);
        body_sb.AppendFormat("User Email : {0}{1}", UserEmail, Environment.NewLine);
        body_sb.AppendFormat("User Phone : {0}{1}", UserPhone, Environment.NewLine);
        body_sb.AppendFormat("User Company : {0}{1}", UserCompany, Environment.NewLine);
        body_sb.AppendFormat("System Name : {0}{1}", this["System_Name"], Environment.NewLine);
        body_sb.AppendFormat("ID : {0}{1}", _localSystemStatus["System_ID"], Environment.NewLine);
        body_sb.AppendFormat("CPU : {0}{1}", _localSystemStatus["CPU_ID"], Environment.NewLine);
        body_sb.AppendFormat("BIOS : {0}{1}", _localSystemStatus["BIOS_ID"], Environment.NewLine);
        body_sb.AppendFormat("HDD : {0}{1}", _localSystemStatus["HDD_ID"], Environment.NewLine);
        body_sb.AppendFormat("MOBO : {0}{1}", _localSystemStatus["MOBO_ID"], Environment.NewLine);
        body_sb.AppendFormat("VGA : {0}{1}", _localSystemStatus["VGA_ID"], Environment.NewLine);
        body_sb.AppendFormat("MAC : {0}{1}", _localSystemStatus["MAC_ID"], Environment.NewLine);
        body_sb.AppendFormat("Build Date : {0}{1}", TriviaEngine.Extensions.BuildDate, Environment.NewLine);
        MM.Body = body_sb.ToString();

        // Writes all read tables, which carries the user fields edited on the screen to the server
        // before the mail goes out.
        await _sqlTool.Write();

        await Email.SendMailAsync(MM);

        TriviaEngine.UI.SimpleMessage.CloseAsync();
        Dialogues.Message($@"Your request for registration has been submitted and received.
{(IsFree ? "Please " : $"If you have purchased this product, please{Environment.NewLine}")}allow time for your registration request to be processed.
You will be notified when your registration request process has been
completed, at which time you will need to restart this application.", "Request Received.");
        _selectInterface(args);
      }
    }

    private void _requestDregistration ()
    {
      if (!SupportsDeregistration)
      {
        Dialogues.Error("This application does not support deregistration.", "Not Supported.");
        return;
      }

      if (!IsOnline)
      {
        Dialogues.Error("Cannot deregister application without an active internet connection.", "Must Be Online.");
        return;
      }

      // Two confirmations are required; declining either one leaves everything unchanged.
      if (MessageBox.Show($"Are you certain you want to deregister {AppTitle}?{Environment.NewLine}You will never be able to run it on this system again!", "Really Deregister?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes
        && MessageBox.Show($"Are you ABSOLUTELY CERTAIN?", "Final Warning.", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
      {
        // Marks deregistration on disk, locally and on the server row; from then on OfflineStatus
        // and Status report DEREGISTERED.
        DeregistrationFile.Create().Close();
        _localAppStatusSource.Status = Status.DEREGISTERED;
        RemoteAppStatusSource?.SetField("Software_State", "DEREGISTERED");
        Dialogues.Message($"{AppTitle} has undergone deregistration on this system, and will now terminate.", "Deregistration Complete.");
        FentetorApp.Current.Shutdown();
      }
    }

    private void _requestWebsite (object args)
    {
      if (IsOnline)
        Process.Start(args.ToString());
      else
        Dialogues.Error("You must have an active internet connection to do that!", "Must Be Online!");
    }

    /// <summary>
    /// Starts a trial run: an expired copy only gets the warning, otherwise the run is counted and
    /// the main window is loaded over the hidden registration screen.
    /// </summary>
    private async void _demo ()
    {
      if (Status == Status.EXPIRED)
        _expired();
      else
      {
        // Bundled builds do not consume trials.
        if ( ! IsBundle )
        {
          // Goes through the property, so both the local file and the server row are incremented.
          TrialsRun++;

          if ( IsOnline )
          {
            try
            {
              // A failed server write is logged and the demo still starts; the local count was
              // already raised.
              await _sqlTool.Write(_sqlTool["Software"]);
            }
            catch ( Exception E )
            {
              Exceptions.LogException(E);
            }
          }
        }

        Current.IsDemo = true;
        Current.IsRunning = true;
        // The message pluralises, for example "1 trial" but "3 trials".
        Dialogues.Message($"Thanks for trying {AppTitle}.{Environment.NewLine}You have {TrialsRemaining} trial{(TrialsRemaining != 1 ? "s" : string.Empty)} remaining.", $"Thanks for trying {AppTitle}");
        HelpAbout.Instance.Hide();
        MainWindow = Application.LoadComponent(AppWindowUri) as Window;
        MainWindow.Show();
      }
    }

    private void _expired ()
    {
      Dialogues.Warning($"You have exhausted your alotted number of trials.{Environment.NewLine}If you enjoyed using this application, " +
                         $"please consider {(IsFree ? string.Empty : "purchasing and ")}registering it!{Environment.NewLine}" +
                         $"You will still be able to register the program here, but you will not be able to run it.", "Trials Exhausted!");
    }

    /// <summary>
    /// Once the app is running, cancel only hides the registration screen; before that it exits the
    /// application.
    /// </summary>
    private void _cancel ()
    {
      if (IsRunning)
        HelpAbout.Instance.Hide();
      else
        Shutdown();
    }



    /// <summary>
    /// Walks up from the clicked visual to the enclosing TextBox; a TextBox without keyboard focus
    /// is focused and the click marked handled.
    /// </summary>
    private static void _selectivelyIgnoreMouseButton (object sender, MouseButtonEventArgs e)
    {
      DependencyObject parent = e.OriginalSource as UIElement;

      while (parent != null && !(parent is TextBox))
        parent = VisualTreeHelper.GetParent(parent);

      if (parent != null)
        if (!(parent as TextBox)?.IsKeyboardFocusWithin == true)
        {
          (parent as TextBox)?.Focus();
          e.Handled = true;
        }
    }

    /// <summary>
    /// Finds this machine's System_ID by narrowing the rows one hardware key at a time: a key is
    /// applied only when some rows match it, and the first time a single row remains its ID is
    /// returned. If no single row is reached by index 7, a new GUID is made. An empty table
    /// therefore always yields a new ID, and a table with one row yields that row's ID without
    /// comparing hardware.
    /// </summary>
    private static Guid _getThisSystemsId (int index, IEnumerable<DataRow> rows)
    {
      if (rows.Count() == 1)
        return Guid.Parse(rows.First().Field<string>("System_ID"));

      if (index > 6)
        return Guid.NewGuid();

      if (rows.Count(row => row.Field<string>(SystemData.HardwareKeys[index]) == SystemData.GetHardwareId(SystemData.HardwareKeys[index])) > 0)
        return _getThisSystemsId(index + 1, rows.Where(row => row.Field<string>(SystemData.HardwareKeys[index]) == SystemData.GetHardwareId(SystemData.HardwareKeys[index])));

      return _getThisSystemsId(index + 1, rows);
    }

    /// <summary>
    /// Finds this machine's row in the Systems table by its hardware, adds it when there is none,
    /// and keeps its System_ID and hardware IDs in the local system status.
    /// </summary>
    private static async Task _ensureSystemsRow ()
    {
      DataTable systems = _sqlTool["Systems"];
      Guid systemId = _getThisSystemsId(0, systems.AsEnumerable());

      // Only a newly made ID is missing from the table, so a row is added only for a machine not
      // yet matched.
      if (!systems.AsEnumerable().Any(dr => dr.Field<string>("System_ID") == systemId.ToString()))
      {
        DataRow row = systems.NewRow();
        row["System_ID"] = systemId.ToString();
        foreach (string key in SystemData.HardwareKeys)
          row[key] = SystemData.GetHardwareId(key);
        systems.Rows.Add(row);
      }

      _localSystemStatus.System_ID = systemId;
      // Hardware keys the local model does not declare are skipped.
      foreach (string key in SystemData.HardwareKeys.Where(_localSystemStatus.PropertyNames.Contains))
        _localSystemStatus[key] = SystemData.GetHardwareId(key);

      await _sqlTool.Write(systems);
    }

    /// <summary>
    /// The Software table was read filtered to this system, so a match on Software_ID alone means
    /// this system already has a row for this application.
    /// </summary>
    private static async Task _ensureThisSoftware ()
    {
      if (!_sqlTool["Software"].AsEnumerable().Any(dr => dr.Field<string>("Software_ID") == AppGuid.ToString()))
      {
        // Values must follow the table's column order: system, software, title, trial count,
        // trials run, state and creation time; a new row starts in DEMO.
        _sqlTool["Software"].Rows.Add(_localSystemStatus["System_ID"], AppGuid.ToString(), AppTitle, _localAppStatusSource.TrialCount, _localAppStatusSource.TrialsRun, Status.DEMO.ToString(), DateTime.Now);
        await _sqlTool.Write(_sqlTool["Software"]);
        // Re-reads the table after the insert so the in-memory rows match what the server holds.
        await _sqlTool.Read(_sqlTool.Tables["Software"]);
      }
    }

    /// <summary>
    /// Adds a placeholder Users row keyed by the system ID, so the user fields always have a row to
    /// bind to once online.
    /// </summary>
    private static async Task _ensureSystemsUser (Guid systemId)
    {
      if (!_sqlTool["Users"].AsEnumerable().Any(dr => dr.Field<string>("User_ID") == systemId.ToString()))
      {
        _sqlTool["Users"].Rows.Add(systemId.ToString(), "Name", "Email", "Phone", "Company");
        await _sqlTool.Write(_sqlTool["Users"]);
      }
    }

    /// <summary>
    /// Shows the crash to the user first, then writes the crash log to the directory the message
    /// names.
    /// </summary>
    protected static void manageCrash (Exception e)
    {
      Dialogues.Exception($"Something has gone terribly wrong. Please check the latest crash log in {CrashDirectory.FullName}", "Something terrible has happened.", e);
      Exceptions.LogCrash(e);
    }

    protected static void AttachVisualStudioToProcess (Process vsProcess, Process applicationProcess)
    {
    }



    /// <summary>
    /// This is a static field that can be access from anywhere in the FentetorApp assembly, and returns an instance of the FentetorApp type.
    /// </summary>
    public static FentetorApp Current { get { return Application.Current as FentetorApp; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo 'data'
    /// directory stored in %LocalAppDataDirectory% for the current application.
    /// </summary>
    public static DirectoryInfo AppDataDirectory { get { return _diAppDataDirectory; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo 'settings'
    /// directory stored in %LocalAppDataDirectory% for the current application.
    /// </summary>
    public static DirectoryInfo SettingsDirectory { get { return _diSettingsDirectory; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo triviaProductionSuiteData
    /// directory stored in %LocalAppDataDirectory% for all FentetorGames applications.
    /// </summary>
    public static DirectoryInfo TriviaProductionSuiteData { get { return _diTPSD; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo FentetorGames
    /// directory stored in The-User %UserName%/Documents folder.
    /// </summary>
    public static DirectoryInfo FentetorGamesDirectory { get { return _diFentetorGamesDirectory; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo
    /// subdirectory of the FentetorGames folder in The-User %UserName%/Documents folder specific to the currenly running application.
    /// </summary>
    public static DirectoryInfo MyDocumentsDirectory { get { return _diMyDocumentsDirectory; } }
    
    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo
    /// Exceptions directory of the current application.
    /// </summary>
    public static DirectoryInfo ExceptionsDirectory { get { return _diExceptionsDirectory; } }
    
    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to the DirectoryInfo
    /// Crashes directory of the FentetorApp type.
    /// </summary>
    public static DirectoryInfo CrashDirectory { get { return _diCrashDirectory; } }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a boolean that is true when the
    /// FentetorApp can access the internet.
    /// </summary>
    public static bool IsOnline
    {
      // Opens a web request to a fixed public site on every read, with no proxy; any exception
      // means offline. Callers such as Status, _demo and the emails each pay for a fresh request.
      get
      {
        try
        {
          using (WebClient client = new WebClient())
          {
            client.Proxy = null;
            using (client.OpenRead(@"http://www.google.com"))
            {
              return true;
            }
          }
        }
        catch
        {
          return false;
        }
      }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a DateTime instance
    /// that has the date and time of the FentetorApp build.
    /// </summary>
    public static DateTime BuildDate
    {
      get
      {
        // Uses the entry assembly's linker timestamp, or the current time when there is no entry
        // assembly.
        return Assembly.GetEntryAssembly()?.GetLinkerTimestamp() ?? DateTime.Now;
      }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly. This boolean determines if this build is registrable.
    /// If this is false, the Help About interface will not be shown, and instead the main window interface will just be displayed.
    /// </summary>
    public static bool IsRegistrable
    {
      get { return _isRegistrable; }
      set { _isRegistrable = value; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly. This boolean determines if this build is a bundle.
    /// </summary>
    public static bool IsBundle
    {
      get { return _isBundle; }
      set { _isBundle = value; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly. This boolean determines if this build is free.
    /// </summary>
    public static bool IsFree
    {
      get { return _isFree; }
      set { _isFree = value; }
    }

    /// <summary>
    /// Determines if this version of the TPS uses rounds.
    /// </summary>
    public static bool UsesRoundModel
    {
      get { return _usesRoundModel; }
      set { _usesRoundModel = value; }
    }

    /// <summary>
    /// Determines if this version of the TPS uses rules.
    /// </summary>
    public static bool UsesRuleModel
    {
      get { return _usesRuleModel; }
      set { _usesRuleModel = value; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly. This boolean determines if the user
    /// may deregister this application.
    /// </summary>
    public static bool SupportsDeregistration
    {
      get { return _supportsDeregistration; }
      set { _supportsDeregistration = value; }
    }
    
    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a FileInfo object
    /// which dictates deregistration status of the software.
    /// </summary>
    public static FileInfo DeregistrationFile
    {
      // A new FileInfo on every read, so Exists reflects the disk at that moment.
      get { return new FileInfo(Path.Combine(_diTPSD.FullName, _deregistrationFile)); }
      // Only the name is kept; the given directory is ignored.
      set { _deregistrationFile = value.Name; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a GUID
    /// that identifies this application.
    /// </summary>
    public static Guid AppGuid
    {
      get
      {
        Assembly _assy = Assembly.GetEntryAssembly();
        // Read from the entry assembly, which is what gives each hosting application its own data
        // folder and Software rows.
        return Guid.Parse(_assy?.GetCustomAttribute<GuidAttribute>()?.Value ?? Guid.Empty.ToString());
      }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a String
    /// that identifies this application.
    /// </summary>
    public static string AppTitle
    {
      get
      {
        Assembly _assy = Assembly.GetEntryAssembly();
        return _assy?.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
      }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a Version
    /// that identifies this application.
    /// </summary>
    public static Version AppVersion
    {
      get
      {
        Assembly _assy = Assembly.GetEntryAssembly();
        return _assy?.GetName().Version;
      }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a way to set/get a url that can be used
    /// by the FentetorApp assembly to direct a user to a page on the internet where they can purchase this appliation, if this application
    /// is not free.
    /// </summary>
    public static string PurchaseUrl
    {
      get { return _purchaseUrl; }
      set { _purchaseUrl = value; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a URL which can be used to get
    /// updates for this application.
    /// </summary>
    public static string UpdateUrl
    {
      get { return _updateUrl; }
    }

    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a way to set/get a url that can be used
    /// by the FentetorApp assembly to direct a user to a page on the internet where they can read the changelog/documentation
    /// for this appliation.
    /// </summary>
    public static string ReadMeUrl
    {
      get { return _readMeUrl; }
      set { _readMeUrl = value; }
    }
    
    /// <summary>
    /// This is a static field accessible from anywhere within the FentetorApp assembly, providing a reference to a Uri
    /// object that is used by the FentetorApp to launch the MainWindow if the application is determined to be available to
    /// run per its registration status.
    /// </summary>
    public static Uri AppWindowUri
    {
      get { return _appWindowUri; }
      set { _appWindowUri = value; }
    }


    /// <summary>
    /// This command shows the Help About interface as a dialog.
    /// </summary>
    public static InvokableCommand ShowHelpAboutCommand { get { return _icShowHelpAboutCommand; } }



    /// <summary>
    /// XML-backed local application status holding the state and the trial counters, stored under
    /// an AppStatus element.
    /// </summary>
    public class AppStatusModel : XmlModel
    {
      private static readonly XDocument _xdDefault;

      public static AppStatusModel New ()
      {
        return new AppStatusModel();
      }

      /// <summary>
      /// Default document: DEMO with zero trials allowed and zero run, each value stored as a
      /// Base64 string.
      /// </summary>
      public static XElement newElement ()
      {
        return new XElement("AppStatus",
            new XElement("Status", TriviaEngine.Extensions.ToBase64String((int)TorroNix.Status.DEMO)),
            new XElement("TrialCount", TriviaEngine.Extensions.ToBase64String((ulong)0)),
            new XElement("TrialsRun", TriviaEngine.Extensions.ToBase64String((ulong)0))
        );
      }

      static AppStatusModel ()
      {
        // Registers a Status reader and writer with XME that go through int, so the Status
        // property is stored like the other values.
        XME.AddType<Status>(_readStatus, _write);
        _xdDefault = new XDocument(_XDocumentHeader, newElement());
      }

      protected override XDocument Default { get { return _xdDefault; } }

      public override Action ReadSource { get { return base.ReadSource; } }
      public override Action WriteSource { get { return base.WriteSource; } }

      public AppStatusModel ()
        : base()
      { }
      public AppStatusModel (XElement source)
        : base(source)
      { }


      static private Status _readStatus (XObject source)
      {
        return (Status)(XME.Read<int>(source));
      }

      static private void _write (XObject target, Status value)
      {
        XME.Write<int>(target as XElement, (int)value);
      }

      public ulong TrialCount { get { return getFromElement<ulong>("TrialCount"); } set { setToElement("TrialCount", value); } }
      public ulong TrialsRun { get { return getFromElement<ulong>("TrialsRun"); } set { setToElement("TrialsRun", value); } }
      public Status Status { get { return getFromElement<Status>("Status"); } set { setToElement("Status", value); } }
    }

    /// <summary>
    /// Collects a fingerprint of this machine once, at type initialisation: the machine name plus
    /// an MD5 hash of several WMI classes, looked up by key.
    /// </summary>
    private static class SystemData
    {
      static SystemData ()
      {
        _hardwareIds = new Dictionary<string, string>
        {
          { "System_Name", Environment.MachineName },
          { "CPU_ID", _getCpu() },
          { "BIOS_ID", _getBios() },
          { "HDD_ID", _getHdd() },
          { "MOBO_ID", _getMobo() },
          { "VGA_ID", _getVga() },
          { "MAC_ID", _getMac() }
        };
      }

      private static readonly MD5CryptoServiceProvider _csp = new MD5CryptoServiceProvider();
      private static readonly ASCIIEncoding _ascEnc = new ASCIIEncoding();
      private static readonly Dictionary<string, string> _hardwareIds;
      /// <summary>
      /// Properties whose values change between runs, such as load, clock speed, IP and lease
      /// times, are left out so the hash stays the same on one machine.
      /// </summary>
      private static readonly string[] _propertiesToIgnore =
      {
        "CurrentClockSpeed",
        "DHCPLeaseExpires",
        "DHCPLeaseObtained",
        "DriverDate",
        "DriverVersion",
        "InfFilename",
        "InstalledDisplayDrivers",
        "IPAddress",
        "LoadPercentage"
      };

      #region Hardware Info
      private static string _getCpu ()
      {
        return _id("Win32_Processor");
      }

      private static string _getBios ()
      {
        return _id("Win32_BIOS");
      }

      private static string _getHdd ()
      {
        return _id("Win32_DiskDrive");
      }

      private static string _getMobo ()
      {
        return _id("Win32_BaseBoard");

      }

      private static string _getVga ()
      {
        return _id("Win32_VideoController");
      }

      /// <summary>
      /// Only IP-enabled adapters are read; offline the value is a fixed marker string instead of a
      /// hash, so it differs between offline and online starts.
      /// </summary>
      private static string _getMac ()
      {
        if (FentetorApp.IsOnline)
          return _id("Win32_NetworkAdapterConfiguration", "IPEnabled");
        else
          return "IsOffline";
      }
      #endregion

      #region Utility
      public static string GetHardwareId (string key)
      {
        if (!_hardwareIds.ContainsKey(key))
          throw new Exception($"Cannot query hardware based on key provided : {key}");

        return _hardwareIds[key];
      }

      private static string _id (string wmiClass)
      {
        return _id(wmiClass, string.Empty);
      }

      /// <summary>
      /// Concatenates every non-null, non-ignored property of every returned object, flattening
      /// arrays, and returns the hash of the whole string; no data gives an empty string.
      /// </summary>
      private static string _id (string wmiClass, string wmiMustBeTrue)
      {
        string query = $"SELECT * FROM {wmiClass}{(string.IsNullOrEmpty(wmiMustBeTrue) ? string.Empty : $" WHERE {wmiMustBeTrue} = True")}";
        string result = string.Empty;

        foreach (ManagementObject info in new ManagementObjectSearcher(query).Get())
        {
          foreach (PropertyData propertyEntry in info.Properties.Cast<PropertyData>().Where(PD => (PD.Value != null) && (!_propertiesToIgnore.Contains(PD.Name))))
          {
            if (propertyEntry.IsArray)
              foreach (object item in (propertyEntry.Value as System.Collections.IEnumerable))
                result += item.ToString();
            else
              result += propertyEntry.Value.ToString();
          }
        }

        return _getHash(result);
      }

      private static string _getHash (string rawValue)
      {
        if (string.IsNullOrEmpty(rawValue))
          return string.Empty;

        // ASCII encoding turns any non-ASCII character into the same byte before hashing.
        byte[] textBytes = _ascEnc.GetBytes(rawValue);
        return _getHexString(_csp.ComputeHash(textBytes));
      }

      private static string _getHexString (byte[] b)
      {
        string val = string.Empty;

        // Each byte contributes its low nibble first, then its high nibble, so 0x3A becomes "A3".
        // A dash follows every four hex digits, so a 16-byte MD5 gives 8 groups and 39 characters
        // once the trailing dash is trimmed.
        b.ToList().ForEach
        (
          (by) =>
          {
            int[] _a = new int[3];
            _a[0] = by;
            _a[1] = _a[0] & 0x0F;
            _a[2] = _a[0] >> 4 & 0x0F;
            val += _a[1] > 9 ? ((char)(_a[1] - 10 + 'A')).ToString() : _a[1].ToString();
            val += _a[2] > 9 ? ((char)(_a[2] - 10 + 'A')).ToString() : _a[2].ToString();
            if ((val.Length - val.Count((char c) => c == '-')) % 4 == 0)
              val += '-';
          }
        );

        return val.TrimEnd('-');
      }

      /// <summary>
      /// Seven keys; _getThisSystemsId walks them by index.
      /// </summary>
      public static string[] HardwareKeys { get { return _hardwareIds.Keys.ToArray(); } }


      #endregion
    }

    /// <summary>
    /// XML-backed local system status holding this machine's System_ID and hardware hashes, shared
    /// by all applications through the _diTPSD folder.
    /// </summary>
    public class SystemStatusModel : XmlModel
    {
      private static readonly XDocument _xdDefault;

      public static SystemStatusModel New ()
      {
        return new SystemStatusModel();
      }

      /// <summary>
      /// Defaults: Confirmed true, an empty GUID as System_ID, and empty hardware IDs.
      /// </summary>
      public static XElement newElement ()
      {
        return new XElement("SystemStatus",
          new XElement("Confirmed", bool.TrueString),
            new XElement("System_ID", Guid.Empty),
            new XElement("CPU_ID", string.Empty),
            new XElement("BIOS_ID", string.Empty),
            new XElement("HDD_ID", string.Empty),
            new XElement("MOBO_ID", string.Empty),
            new XElement("VGA_ID", string.Empty),
            new XElement("MAC_ID", string.Empty)
        );
      }

      static SystemStatusModel ()
      {
        _xdDefault = new XDocument(_XDocumentHeader, newElement());
      }

      protected override XDocument Default { get { return _xdDefault; } }

      public override Action ReadSource { get { return base.ReadSource; } }
      public override Action WriteSource { get { return base.WriteSource; } }

      public SystemStatusModel ()
        : base()
      { }
      public SystemStatusModel (XElement source)
        : base(source)
      { }

      public bool Confirmed { get { return bool.Parse(this["Confirmed"]); } set { this["Confirmed"] = value.ToString(); } }
      /// <summary>
      /// Parsed from its string form on every read, so a malformed stored value throws here.
      /// </summary>
      public Guid System_ID { get { return Guid.Parse(this["System_ID"]); } set { this["System_ID"] = value.ToString(); } }
      public string CPU_ID { get { return this["CPU_ID"]; } set { this["CPU_ID"] = value; } }
      public string BIOS_ID { get { return this["BIOS_ID"]; } set { this["BIOS_ID"] = value; } }
      public string HDD_ID { get { return this["HDD_ID"]; } set { this["HDD_ID"] = value; } }
      public string MOBO_ID { get { return this["MOBO_ID"]; } set { this["MOBO_ID"] = value; } }
      public string VGA_ID { get { return this["VGA_ID"]; } set { this["VGA_ID"] = value; } }
      public string MAC_ID { get { return this["MAC_ID"]; } set { this["MAC_ID"] = value; } }
    }

  }
}
