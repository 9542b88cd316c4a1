/*
 * A RadioButton subclass with five dependency properties: two image sources, an integer width and
 * height, and a Stretch mode. Each property is registered with a default value and a static
 * changed callback. WPF calls that callback on every change; it checks the sender's type and
 * passes the old and new values to an instance handler, which stores the new value again through
 * SetCurrentValue. The CLR wrapper properties only read and write the same dependency properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
	/// <summary>
	/// ImageRadio.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class ImageRadio : RadioButton
	{
		/// <summary>
		/// Registered under "RadioDefImg", not under the wrapper name mRadioDefImg, so lookups by
		/// name, such as binding paths, must use "RadioDefImg". The default is null, so the getter
		/// returns null until a source is set.
		/// </summary>
		public static readonly DependencyProperty RadioDefImgSourceProperty =
				DependencyProperty.Register("RadioDefImg", typeof(ImageSource), typeof(ImageRadio), new PropertyMetadata(null, RadioDefImgSourceChangedCallback));

		public static readonly DependencyProperty RadioSelImgSourceProperty =
				DependencyProperty.Register("RadioSelImg", typeof(ImageSource), typeof(ImageRadio), new PropertyMetadata(null, RadioSelImgSourceChangedCallback));

		/// <summary>
		/// The default 0 is an Int32, which matches the registered type. PropertyMetadata rejects a
		/// default of another type, such as 0.0, when the property is registered.
		/// </summary>
		public static readonly DependencyProperty ImgWidthProperty =
				DependencyProperty.Register("ImgWidth", typeof(Int32), typeof(ImageRadio), new PropertyMetadata(0, ImgWidthChangedCallback));

		public static readonly DependencyProperty ImgHeightProperty =
				DependencyProperty.Register("ImgHeight", typeof(Int32), typeof(ImageRadio), new PropertyMetadata(0, ImgHeightChangedCallback));

		/// <summary>
		/// Stretch.None applies whenever no local value, binding or style sets the property.
		/// </summary>
		public static readonly DependencyProperty ImageStretchProperty =
				DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(ImageRadio), new PropertyMetadata(Stretch.None, ImageStretchChangedCallback));

		/// <summary>
		/// XAML, bindings and styles can set the value through the dependency property without
		/// calling this setter. Logic that must run on each change therefore belongs in the changed
		/// callback, not here.
		/// </summary>
		public ImageSource mRadioDefImg
		{
			set { SetValue(RadioDefImgSourceProperty, value); }
			get { return GetValue(RadioDefImgSourceProperty) as ImageSource; }
		}

		public ImageSource mRadioSelImg
		{
			set { SetValue(RadioSelImgSourceProperty, value); }
			get { return GetValue(RadioSelImgSourceProperty) as ImageSource; }
		}

		/// <summary>
		/// The unboxing cast never meets null because the metadata default is 0. SetValue throws
		/// for a value of another type, such as a double.
		/// </summary>
		public Int32 mImgWidth
		{
			set { SetValue(ImgWidthProperty, value); }
			get { return (Int32)GetValue(ImgWidthProperty); }
		}

		public Int32 mImgHeight
		{
			set { SetValue(ImgHeightProperty, value); }
			get { return (Int32)GetValue(ImgHeightProperty); }
		}

		public Stretch mImageStretch
		{
			set { SetValue(ImageStretchProperty, value); }
			get { return (Stretch)GetValue(ImageStretchProperty); }
		}

		public ImageRadio()
		{
			InitializeComponent();

			this.Loaded += ImageRadio_Loaded;
		}

		private void ImageRadio_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private static void RadioDefImgSourceChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Property metadata callbacks are static and receive the object whose value changed.
			// The type test lets only ImageRadio instances, including subclasses, reach the
			// instance handler.
			if (sender != null && sender is ImageRadio)
			{
				(sender as ImageRadio).OnRadioDefImgSourceChanged(e.OldValue, e.NewValue);
			}
		}

		private static void RadioSelImgSourceChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is ImageRadio)
			{
				(sender as ImageRadio).OnRadioSelImgSourceChanged(e.OldValue, e.NewValue);
			}
		}
		private static void ImgWidthChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is ImageRadio)
			{
				(sender as ImageRadio).OnImgWidthChanged(e.OldValue, e.NewValue);
			}
		}

		private static void ImgHeightChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is ImageRadio)
			{
				(sender as ImageRadio).OnImgHeightChanged(e.OldValue, e.NewValue);
			}
		}
		private static void ImageStretchChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender != null && sender is ImageRadio)
			{
				(sender as ImageRadio).OnImageStretchChanged(e.OldValue, e.NewValue);
			}
		}

		protected void OnRadioDefImgSourceChanged(object oldValue, object newValue)
		{
			// This writes back the value that was just stored. WPF raises the callback only when
			// the value actually changes, so this does not recurse. Writing any other value here
			// would start another round of callbacks. SetCurrentValue keeps the binding, style or
			// trigger that supplied the value.
			SetCurrentValue(RadioDefImgSourceProperty, newValue);
		}

		protected void OnRadioSelImgSourceChanged(object oldValue, object newValue)
		{
			SetCurrentValue(RadioSelImgSourceProperty, newValue);
		}
		protected void OnImgWidthChanged(object oldValue, object newValue)
		{
			SetCurrentValue(ImgWidthProperty, newValue);
		}

		protected void OnImgHeightChanged(object oldValue, object newValue)
		{
			SetCurrentValue(ImgHeightProperty, newValue);
		}

		protected void OnImageStretchChanged(object oldValue, object newValue)
		{
			SetCurrentValue(ImageStretchProperty, newValue);
		}
	}
}
