/*
 * A Button subclass with seven dependency properties: two icon image sources, a Stretch mode, and
 * integer sizes for the icon area, icon width, icon height and content margin. Every property
 * follows one pattern. It is registered with a default and a static changed callback, its CLR
 * wrapper only calls SetValue and GetValue, and its instance handler is reached after the callback
 * checks the sender's type. Each handler stores the incoming value again with SetCurrentValue and
 * reads no other property, so the properties do not depend on each other.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
	/// <summary>
	/// MainButton.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MainButton : Button
	{
		/// <summary>
		/// Registered as "Icon" while the wrapper is named mIcon, so name-based lookups such as
		/// binding paths use "Icon".
		/// </summary>
		public static readonly DependencyProperty IconImageSourceProperty =
				DependencyProperty.Register("Icon", typeof(ImageSource), typeof(MainButton), new PropertyMetadata(null, IconImageSourceChangedCallback));

		public static readonly DependencyProperty OverIconImageSourceProperty =
				DependencyProperty.Register("OverIcon", typeof(ImageSource), typeof(MainButton), new PropertyMetadata(null, OverIconImageSourceChangedCallback));

		public static readonly DependencyProperty IconAreaProperty =
				DependencyProperty.Register("IconArea", typeof(Int32), typeof(MainButton), new PropertyMetadata(0, IconAreaChangedCallback));

		public static readonly DependencyProperty IconWidthProperty =
				DependencyProperty.Register("IconWidth", typeof(Int32), typeof(MainButton), new PropertyMetadata(0, IconWidthChangedCallback));

		public static readonly DependencyProperty IconHeightProperty =
				DependencyProperty.Register("IconHeight", typeof(Int32), typeof(MainButton), new PropertyMetadata(0, IconHeightChangedCallback));

		/// <summary>
		/// The name "ImageStretch" is also registered by ImageRadio and TransparentButton. WPF keys
		/// registrations by name and owner type, so these do not collide, but registering the same
		/// name on MainButton a second time would throw.
		/// </summary>
		public static readonly DependencyProperty ImageStretchProperty =
				DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(MainButton), new PropertyMetadata(Stretch.None, ImageStretchChangedCallback));

		/// <summary>
		/// Typed as Int32, not Thickness, so SetValue with a Thickness throws. A margin of 4 is
		/// held as the number 4.
		/// </summary>
		public static readonly DependencyProperty contentMarginProperty =
				DependencyProperty.Register("contentMargin", typeof(Int32), typeof(MainButton), new PropertyMetadata(0, contentMarginChangedCallback));

		public ImageSource mIcon
		{
			set { SetValue(IconImageSourceProperty, value); }
			get { return GetValue(IconImageSourceProperty) as ImageSource; }
		}

		public ImageSource mOverIcon
		{
			set { SetValue(OverIconImageSourceProperty, value); }
			get { return GetValue(OverIconImageSourceProperty) as ImageSource; }
		}

		/// <summary>
		/// As with the other Int32 wrappers, the unboxing cast never meets null because the default
		/// is 0. SetValue throws for a value of another type, such as a double.
		/// </summary>
		public Int32 mIconArea
		{
			set { SetValue(IconAreaProperty, value); }
			get { return (Int32)GetValue(IconAreaProperty); }
		}

		public Int32 mContentMargin
		{
			set { SetValue(contentMarginProperty, value); }
			get { return (Int32)GetValue(contentMarginProperty); }
		}

		public Int32 mIconWidth
		{
			set { SetValue(IconWidthProperty, value); }
			get { return (Int32)GetValue(IconWidthProperty); }
		}

		public Int32 mIconHeight
		{
			set { SetValue(IconHeightProperty, value); }
			get { return (Int32)GetValue(IconHeightProperty); }
		}

		public Stretch mImageStretch
		{
			set { SetValue(ImageStretchProperty, value); }
			get { return (Stretch)GetValue(ImageStretchProperty); }
		}

		/// <summary>
		/// InitializeComponent runs first, so any values the markup assigns raise their changed
		/// callbacks during this call.
		/// </summary>
		public MainButton()
		{
			InitializeComponent();

			this.Loaded += LoadedMainButton;
		}

		private void LoadedMainButton(object sender, RoutedEventArgs e)
		{
		}

		private static void IconImageSourceChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs on every change to Icon, whether it comes from a local value, a binding, a
			// style or SetCurrentValue. The type test passes only MainButton instances or
			// subclasses to the instance handler.
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnIconImageSourceChanged(e.OldValue, e.NewValue);
			}
		}

		private static void OverIconImageSourceChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnOverIconImageSourceChanged(e.OldValue, e.NewValue);
			}
		}

		private static void IconAreaChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnIconAreaChanged(e.OldValue, e.NewValue);
			}
		}

		private static void IconWidthChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnIconWidthChanged(e.OldValue, e.NewValue);
			}
		}

		private static void IconHeightChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnIconHeightChanged(e.OldValue, e.NewValue);
			}
		}
		/// <summary>
		/// This method is passed into the registration of contentMarginProperty above. Static
		/// methods can be referenced from field initializers regardless of where they are declared.
		/// </summary>
		private static void contentMarginChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnContentMarginChanged(e.OldValue, e.NewValue);
			}
		}

		private static void ImageStretchChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is MainButton)
			{
				(sender as MainButton).OnImageStretchChanged(e.OldValue, e.NewValue);
			}
		}

		/// <summary>
		/// This stores the value that WPF has just set. An equal value does not raise the callback
		/// again, so this cannot loop. A different value would trigger a new callback.
		/// SetCurrentValue keeps the binding, style or trigger that supplied the value.
		/// </summary>
		protected void OnIconImageSourceChanged(object oldValue, object newValue)
		{
			SetCurrentValue(IconImageSourceProperty, newValue);
		}

		protected void OnOverIconImageSourceChanged(object oldValue, object newValue)
		{
			SetCurrentValue(OverIconImageSourceProperty, newValue);
		}

		protected void OnIconAreaChanged(object oldValue, object newValue)
		{
			SetCurrentValue(IconAreaProperty, newValue);
		}

		protected void OnContentMarginChanged(object oldValue, object newValue)
		{
			SetCurrentValue(contentMarginProperty, newValue);
		}

		protected void OnIconWidthChanged(object oldValue, object newValue)
		{
			SetCurrentValue(IconWidthProperty, newValue);
		}

		protected void OnIconHeightChanged(object oldValue, object newValue)
		{
			SetCurrentValue(IconHeightProperty, newValue);
		}

		protected void OnImageStretchChanged(object oldValue, object newValue)
		{
			SetCurrentValue(ImageStretchProperty, newValue);
		}
	}
}
