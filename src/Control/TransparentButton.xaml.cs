/*
 * A Button subclass with four dependency properties: one icon image source, an integer icon width
 * and height, and a Stretch mode. A change from any source reaches a static callback, which checks
 * the sender's type and passes the old and new values to an instance handler. That handler stores
 * the new value again through SetCurrentValue. The CLR wrappers only call SetValue and GetValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
	/// <summary>
	/// TransparentButton.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class TransparentButton : Button
	{
		/// <summary>
		/// Uses the same registered names as MainButton ("Icon", "IconWidth", "IconHeight",
		/// "ImageStretch"). Registrations are keyed by owner type, so the two sets are independent,
		/// and a value set on one control does not reach the other.
		/// </summary>
		public static readonly DependencyProperty IconImageSourceProperty =
				DependencyProperty.Register("Icon", typeof(ImageSource), typeof(TransparentButton), new PropertyMetadata(null, IconImageSourceChangedCallback));

		public static readonly DependencyProperty IconWidthProperty =
				DependencyProperty.Register("IconWidth", typeof(Int32), typeof(TransparentButton), new PropertyMetadata(0, IconWidthChangedCallback));

		public static readonly DependencyProperty IconHeightProperty =
				DependencyProperty.Register("IconHeight", typeof(Int32), typeof(TransparentButton), new PropertyMetadata(0, IconHeightChangedCallback));

		/// <summary>
		/// The default is Stretch.None. The getter's cast to Stretch does not fail, because both
		/// the metadata default and SetValue keep the stored value a Stretch.
		/// </summary>
		public static readonly DependencyProperty ImageStretchProperty =
				DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(TransparentButton), new PropertyMetadata(Stretch.None, ImageStretchChangedCallback));

		public ImageSource mIcon
		{
			set { SetValue(IconImageSourceProperty, value); }
			get { return GetValue(IconImageSourceProperty) as ImageSource; }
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

		public TransparentButton()
		{
			InitializeComponent();
		}

		private static void IconImageSourceChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The static callback has no instance of its own, so this cast recovers the control
			// whose value changed.
			if (sender != null && sender is TransparentButton)
			{
				(sender as TransparentButton).OnIconImageSourceChanged(e.OldValue, e.NewValue);
			}
		}

		private static void IconWidthChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is TransparentButton)
			{
				(sender as TransparentButton).OnIconWidthChanged(e.OldValue, e.NewValue);
			}
		}

		private static void IconHeightChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is TransparentButton)
			{
				(sender as TransparentButton).OnIconHeightChanged(e.OldValue, e.NewValue);
			}
		}

		private static void ImageStretchChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is TransparentButton)
			{
				(sender as TransparentButton).OnImageStretchChanged(e.OldValue, e.NewValue);
			}
		}

		protected void OnIconImageSourceChanged(object oldValue, object newValue)
		{
			// This re-stores the value that was just set. Equal values raise no further callback,
			// so there is no recursion. SetCurrentValue keeps the binding, style or trigger that
			// supplied the value.
			SetCurrentValue(IconImageSourceProperty, newValue);
		}

		/// <summary>
		/// newValue arrives boxed as object and has already been type-checked as Int32 by the
		/// property system.
		/// </summary>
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
