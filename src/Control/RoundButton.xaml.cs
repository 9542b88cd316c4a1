/*
 * Extends Button with a background brush, a corner rounding size and a top-area size, each stored
 * as a dependency property behind an m-prefixed wrapper. A change to any of the three goes through
 * a static callback, which checks that the sender is a RoundButton. An instance method then writes
 * the new value back with SetCurrentValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
    // 모서리와 상단면이 굴곡진 버튼
    public partial class RoundButton : Button
    {
        // bg color
        public static readonly DependencyProperty BgColorProperty = DependencyProperty.Register("bgColor", typeof(Brush), typeof(RoundButton), new PropertyMetadata(default(Brush), BgColorChangedCallback));
        // 모서리 굴곡 길이
        public static readonly DependencyProperty RoundSizeProperty = DependencyProperty.Register("roundSize", typeof(int), typeof(RoundButton), new PropertyMetadata(default(int), RoundSizeChangedCallback));
        // 상단면 굴곡 길이
        public static readonly DependencyProperty TopAreaProperty = DependencyProperty.Register("topArea", typeof(int), typeof(RoundButton), new PropertyMetadata(default(int), TopAreaChangedCallback));

        /** 생성자 **/
        public RoundButton()
        {
            // Loads the markup half of this partial class. Unlike the other controls, no Loaded
            // handler is attached.
            InitializeComponent();
        }

        /** callback method **/
        private static void BgColorChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is RoundButton)
            {
                (sender as RoundButton).OnBgColorChanged(e.OldValue, e.NewValue);
            }
        }

        private static void RoundSizeChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is RoundButton)
            {
                (sender as RoundButton).OnRoundSizeChanged(e.OldValue, e.NewValue);
            }
        }

        private static void TopAreaChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is RoundButton)
            {
                (sender as RoundButton).OnTopAreaChanged(e.OldValue, e.NewValue);
            }
        }

        public Brush mBackgroundColor
        {
            get
            {
                // Reads the bgColor property, not Button's own Background. The two are separate
                // properties, so setting one leaves the other unchanged.
                return GetValue(BgColorProperty) as Brush;
            }
            set
            {
                SetValue(BgColorProperty, value);
            }
        }

        public int mRoundSize
        {
            get
            {
                // Unset, this reads 0, and no validation is registered, so negative sizes are
                // stored as given.
                return (int)GetValue(RoundSizeProperty);
            }
            set
            {
                SetValue(RoundSizeProperty, value);
            }
        }

        public int mTopArea
        {
            get
            {
                return (int)GetValue(TopAreaProperty);
            }
            set
            {
                SetValue(TopAreaProperty, value);
            }
        }

        protected void OnBgColorChanged(object oldValue, object newValue)
        {
            // Assigning the value that was just set raises no new change, so this does not
            // recurse. SetCurrentValue keeps the binding, style or trigger that supplied it.
            SetCurrentValue(BgColorProperty, newValue);
        }

        /// <summary>
        /// Ignores oldValue, as OnTopAreaChanged does too; only newValue is written back.
        /// </summary>
        protected void OnRoundSizeChanged(object oldValue, object newValue)
        {
            SetCurrentValue(RoundSizeProperty, newValue);
        }

        protected void OnTopAreaChanged(object oldValue, object newValue)
        {
            SetCurrentValue(TopAreaProperty, newValue);
        }

    }
}
