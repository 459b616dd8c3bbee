namespace DalleVex.Components.WPF.Common {
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using global::FenmeVio.UiModel.Commands;

    /// <summary>
    /// An expander whose header is painted with its own brushes (plain, under the mouse, expanded),
    /// and whose content can float in a window of its own and be docked back.
    /// </summary>
    public class ExpanderEx : Expander {
        public static readonly DependencyProperty HeaderBrushProperty =
            DependencyProperty.Register(nameof(HeaderBrush), typeof(Brush), typeof(ExpanderEx),
                new PropertyMetadata(null, OnHeaderBrushChanged));

        public static readonly DependencyProperty MouseOverHeaderBrushProperty =
            DependencyProperty.Register(nameof(MouseOverHeaderBrush), typeof(Brush), typeof(ExpanderEx),
                new PropertyMetadata(null, OnHeaderBrushChanged));

        public static readonly DependencyProperty IsExpandedHeaderBrushProperty =
            DependencyProperty.Register(nameof(IsExpandedHeaderBrush), typeof(Brush), typeof(ExpanderEx),
                new PropertyMetadata(null, OnHeaderBrushChanged));

        private Window _floatingWindow;

        public ExpanderEx() {
            FloatContentCommand = new BasicCommand(FloatContent, () => _floatingWindow == null && Content != null);
            DockContentCommand = new BasicCommand(DockContent);
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(new MenuItem { Header = "Undock", Command = FloatContentCommand });
            ContextMenu.Items.Add(new MenuItem { Header = "Dock", Command = DockContentCommand });
            MouseEnter += (s, e) => UpdateHeaderBrush();
            MouseLeave += (s, e) => UpdateHeaderBrush();
        }

        public Brush HeaderBrush {
            get => (Brush)GetValue(HeaderBrushProperty);
            set => SetValue(HeaderBrushProperty, value);
        }

        public Brush MouseOverHeaderBrush {
            get => (Brush)GetValue(MouseOverHeaderBrushProperty);
            set => SetValue(MouseOverHeaderBrushProperty, value);
        }

        public Brush IsExpandedHeaderBrush {
            get => (Brush)GetValue(IsExpandedHeaderBrushProperty);
            set => SetValue(IsExpandedHeaderBrushProperty, value);
        }

        /// <summary>Moves the content into a window of its own, titled by the header.</summary>
        public ICommand FloatContentCommand { get; }

        /// <summary>Closes the floating window, if any, and puts the content back into the expander.</summary>
        public ICommand DockContentCommand { get; }

        public bool IsContentFloating => _floatingWindow != null;

        private static void OnHeaderBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ExpanderEx)d).UpdateHeaderBrush();
        }

        protected override void OnExpanded() {
            base.OnExpanded();
            UpdateHeaderBrush();
        }

        protected override void OnCollapsed() {
            base.OnCollapsed();
            UpdateHeaderBrush();
        }

        /// <summary>
        /// The expanded brush wins over the mouse-over brush; a brush left null falls back to the
        /// plain header brush.
        /// </summary>
        private void UpdateHeaderBrush() {
            Brush brush = IsExpanded ? IsExpandedHeaderBrush : IsMouseOver ? MouseOverHeaderBrush : null;
            Background = brush ?? HeaderBrush;
        }

        private void FloatContent() {
            if (_floatingWindow != null || Content == null) {
                return;
            }
            object content = Content;
            Content = null;
            _floatingWindow = new Window {
                Title = Header as string ?? string.Empty,
                Content = content,
                SizeToContent = SizeToContent.WidthAndHeight,
                Owner = Window.GetWindow(this),
                ShowInTaskbar = false
            };
            // Closing the window by its frame docks the content as the command does.
            _floatingWindow.Closed += (s, e) => RestoreContent((Window)s);
            _floatingWindow.Show();
        }

        private void DockContent() {
            _floatingWindow?.Close();
        }

        private void RestoreContent(Window window) {
            if (window != _floatingWindow) {
                return;
            }
            _floatingWindow = null;
            object content = window.Content;
            window.Content = null;
            Content = content;
            ((BasicCommand)FloatContentCommand).RaiseCanExecuteChanged();
        }
    }
}
