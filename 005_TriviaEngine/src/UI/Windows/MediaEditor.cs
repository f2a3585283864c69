using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

using TriviaEngine.Models;

namespace TriviaEngine.UI.Windows
{
    /// <summary>
    /// Sets the part of a media clip that plays: the video fills the first row of a seven-column
    /// grid (MEModel adds it, closing takes it out), under it the position, start and end sliders, the rate and the
    /// Play, Pause, Save and Cancel buttons. Save and Cancel close it through DialogResult.
    /// </summary>
    public class MediaEditor : Window
    {
        private static MediaEditor _instance;
        private static readonly MEModel _mediaStatus = new MEModel();

        public static MediaEditor Instance
        {
            get
            {
                if (_instance == null || !_instance.IsOpen)
                    _instance = new MediaEditor();
                return _instance;
            }
        }

        public static MEModel MediaStatus => _mediaStatus;

        private bool IsOpen = true;

        private MediaEditor()
        {
            Title = "Media Editor";
            Width = 800;
            Height = 600;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            DataContext = MediaStatus;
            Closed += (S, E) => { IsOpen = false; (Content as Grid).Children.Remove(MEModel.MediaParent); };

            var grid = new Grid();
            for (int i = 0; i < 7; i++)
                grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            _add(grid, 1, 0, 7, _slider(nameof(MEModel.CurrentPosition), 0, 1));
            _add(grid, 2, 0, 1, new Label { Content = "Start" });
            _add(grid, 2, 1, 1, _slider(nameof(MEModel.StartPosition), 0, 1));
            _add(grid, 2, 2, 1, new Label { Content = "End" });
            _add(grid, 2, 3, 1, _slider(nameof(MEModel.EndPosition), 0, 1));
            _add(grid, 2, 4, 1, new Label { Content = "Rate" });
            _add(grid, 2, 5, 1, _slider(nameof(MEModel.PlaybackRate), 0.5, 2));
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(new Button { Content = "Play", Command = MEModel.Play, Margin = new Thickness(2) });
            buttons.Children.Add(new Button { Content = "Pause", Command = MEModel.Pause, Margin = new Thickness(2) });
            buttons.Children.Add(new Button { Content = "Save", Command = MEModel.Save, Margin = new Thickness(2) });
            buttons.Children.Add(new Button { Content = "Cancel", Command = MEModel.Cancel, Margin = new Thickness(2) });
            _add(grid, 2, 6, 1, buttons);
            Content = grid;
        }

        private static Slider _slider(string path, double minimum, double maximum)
        {
            var slider = new Slider { Minimum = minimum, Maximum = maximum, Margin = new Thickness(4) };
            slider.SetBinding(RangeBase.ValueProperty, new Binding(path) { Mode = BindingMode.TwoWay });
            if (path == nameof(MEModel.CurrentPosition))
            {
                slider.PreviewMouseDown += (S, E) => MEModel.Seeking.Execute(null);
                slider.PreviewMouseUp += (S, E) => MEModel.SeekingEnded.Execute(null);
            }
            return slider;
        }

        private static void _add(Grid grid, int row, int column, int span, UIElement element)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            Grid.SetColumnSpan(element, span);
            grid.Children.Add(element);
        }

        /// <summary>
        /// Tells image files from clips by their extension.
        /// </summary>
        public static class MME
        {
            private static readonly string[] _imageExtensions = { ".bmp", ".gif", ".ico", ".jpeg", ".jpg", ".png", ".tif", ".tiff" };

            public static bool IsImageFile(MediaModel media) =>
                _imageExtensions.Contains(Path.GetExtension(media.MediaFile.Name).ToLowerInvariant());
        }
    }
}
