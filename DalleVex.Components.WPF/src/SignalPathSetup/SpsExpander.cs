/*
 * Gives the expander's header two colour schemes taken from the current UI themes, one for bench
 * mode and one for sequence mode, and swaps between them when IsBenchMode changes. The constructor
 * fills the two shared three-brush arrays and starts with the sequence scheme, which matches the
 * false default of IsBenchMode. The change callback then copies one array's entries into the
 * header brush properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DalleVex.Components.WPF.Common;
using DalleVex.Components.Themes;
using DalleVex.Components.WPF.Extensions;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    public class SpsExpander : ExpanderEx
    {
        public SpsExpander()
        {
            // Every new instance replaces the shared static array entries with new brushes, so
            // instances built earlier keep the older brush objects until their mode changes.
            SetBrushes(UiThemeManager.Instance.Panel1Theme, BenchBrushes);
            SetBrushes(UiThemeManager.Instance.Panel2Theme, SequenceBrushes);
            HeaderBrush = SequenceBrushes[0];
            MouseOverHeaderBrush = SequenceBrushes[1];
            IsExpandedHeaderBrush = SequenceBrushes[1];
            HeaderTitleBrush = SequenceBrushes[2];
        }

        /// <summary>
        /// Slot 0 holds the header background, slot 1 the selected colour and slot 2 the title text
        /// colour. Freezing makes each brush read-only, so one brush can be shared by all
        /// instances.
        /// </summary>
        private void SetBrushes(UiThemeBase theme, SolidColorBrush[] brushes)
        {
            brushes[0] = theme.SubHeaderBackColor.ToMediaColor().ToBrush();
            brushes[1] = theme.SubHeaderSelectedColor.ToMediaColor().ToBrush();
            brushes[2] = theme.SubHeaderForeColor.ToMediaColor().ToBrush();
            foreach (SolidColorBrush b in brushes)
            {
                b.Freeze();
            }
        }

        public SolidColorBrush HeaderTitleBrush
        {
            get { return (SolidColorBrush)GetValue(HeaderTitleBrushProperty); }
            set { SetValue(HeaderTitleBrushProperty, value); }
        }

        public static readonly SolidColorBrush[] BenchBrushes = new SolidColorBrush[3];
        public static readonly SolidColorBrush[] SequenceBrushes = new SolidColorBrush[3];

        public bool IsBenchMode
        {
            get { return (bool)GetValue(IsBenchModeProperty); }
            set { SetValue(IsBenchModeProperty, value); }
        }

        public static readonly DependencyProperty IsBenchModeProperty =
            DependencyProperty.Register(
                nameof(IsBenchMode),
                typeof(bool),
                typeof(SpsExpander),
                new PropertyMetadata(false, OnBenchModeChanged));

        /// <summary>
        /// WPF calls this only when the value actually changes, so the constructor has to set the
        /// sequence brushes itself for the default false. Slot 1 serves both the mouse-over and the
        /// expanded state.
        /// </summary>
        private static void OnBenchModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var e0 = (SpsExpander)d;
            var brush = (bool)e.NewValue ? BenchBrushes : SequenceBrushes;

            e0.HeaderBrush = brush[0];
            e0.MouseOverHeaderBrush = brush[1];
            e0.IsExpandedHeaderBrush = brush[1];
            e0.HeaderTitleBrush = brush[2];
        }

        public static readonly DependencyProperty HeaderTitleBrushProperty =
            DependencyProperty.Register(
                nameof(HeaderTitleBrush),
                typeof(SolidColorBrush),
                typeof(SpsExpander),
                new PropertyMetadata(null));
    }
}
