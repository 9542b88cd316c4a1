using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
	/// <summary>
	/// TextButton.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class TextButton : Button
	{
		/// <summary>
		/// The registered name is "bgColor", while the wrapper is mBackgroundColor. Setters and
		/// bindings in styles must use the registered name. Any Brush is accepted, not only a
		/// SolidColorBrush, and the default is null.
		/// </summary>
		public static readonly DependencyProperty BgColorProperty =
				DependencyProperty.Register("bgColor", typeof(Brush), typeof(TextButton), new PropertyMetadata(null, BgColorChangedCallback));

		/// <summary>
		/// Int32 with a default of 0. SetValue rejects a double, even for a whole number.
		/// </summary>
		public static readonly DependencyProperty RoundSizeProperty =
				DependencyProperty.Register("roundSize", typeof(Int32), typeof(TextButton), new PropertyMetadata(0, RoundSizeChangedCallback));

		public Brush mBackgroundColor
		{
			set { SetValue(BgColorProperty, value); }
			get { return GetValue(BgColorProperty) as Brush; }
		}

		public Int32 mRoundSize
		{
			set { SetValue(RoundSizeProperty, value); }
			get { return (Int32)GetValue(RoundSizeProperty); }
		}

		public TextButton()
		{
			InitializeComponent();
		}

		private static void BgColorChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The "is" test already rules out null and any other type.
			if (sender != null && sender is TextButton)
			{
				(sender as TextButton).OnBgColorChanged(e.OldValue, e.NewValue);
			}
		}

		private static void RoundSizeChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is TextButton)
			{
				(sender as TextButton).OnRoundSizeChanged(e.OldValue, e.NewValue);
			}
		}

		protected void OnBgColorChanged(object oldValue, object newValue)
		{
			// Writing back the stored value does not raise the callback again, because WPF only
			// calls it when the value changes. SetCurrentValue keeps the binding, style or trigger
			// that supplied the value.
			SetCurrentValue(BgColorProperty, newValue);
		}

		protected void OnRoundSizeChanged(object oldValue, object newValue)
		{
			SetCurrentValue(RoundSizeProperty, newValue);
		}
	}
}
