/*
 * Extends CheckBox with four ImageSource properties for checked, unchecked, half-check and
 * disabled images, plus an image stretch mode and an int icon size. It follows the same flow as
 * the button controls: m-prefixed wrappers call GetValue and SetValue, and each property's static
 * change callback checks that the sender is a CustomCheck. The callback then forwards the old and
 * new values to an instance method, which writes the new value back with SetCurrentValue. This
 * class does not itself tie any of the images to IsChecked or IsEnabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FontManager.Control
{
    /** 체크박스 이미지 커스텀마이징 **/
    /**
        CheckImageSource : 체크 상태 이미지 설정
        UnCheckImageSource : 언체크 상태 이미지 설정
        HalfCheckImageSource : 폰트 다운로드 완료 여부 상태 이미지 설정
        ImageStretch : 이미지 Stretch
        IconSize : 이미지 사이즈
    **/

    public partial class CustomCheck : CheckBox
    {
        // check상태시 img
        public static readonly DependencyProperty CheckImageSourceProperty = DependencyProperty.Register("CheckImageSource", typeof(ImageSource), typeof(CustomCheck), new PropertyMetadata(default(ImageSource), CheckImageSourceChangedCallback));
        // uncheck상태시 img
        public static readonly DependencyProperty UnCheckImageSourceProperty = DependencyProperty.Register("UnCheckImageSource", typeof(ImageSource), typeof(CustomCheck), new PropertyMetadata(default(ImageSource), UnCheckImageSourceChangedCallback));
        // 폰트 다운로드 완료 여부 상태 img
        public static readonly DependencyProperty HalfCheckImageSourceProperty = DependencyProperty.Register("HalfCheckImageSource", typeof(ImageSource), typeof(CustomCheck), new PropertyMetadata(default(ImageSource), HalfCheckImageSourceChangedCallback));
        // disable상태시 img
        public static readonly DependencyProperty DisableCheckImageSourceProperty = DependencyProperty.Register("DisableCheckImageSource", typeof(ImageSource), typeof(CustomCheck), new PropertyMetadata(default(ImageSource), DisableCheckImageSourceChangedCallback));
        // 이미지 늘리기 조정
        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(CustomCheck), new PropertyMetadata(default(Stretch), ImageStretchChangedCallback));
        // 아이콘 크기
        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register("IconSize", typeof(int), typeof(CustomCheck), new PropertyMetadata(default(int), IconSizechChangedCallback));

        /** 생성자 **/
        public CustomCheck()
        {
            // Loads the markup half of this partial class. It must run before code touches any
            // element declared in that markup.
            InitializeComponent();

            // Loaded may fire more than once during the control's life, for example after it is
            // removed from a visual tree and added back, so work placed in CustomCheck_Loaded must
            // tolerate repeats.
            Loaded += CustomCheck_Loaded;
        }

        /** method **/
        // 데이터가 로딩됐을때
        private void CustomCheck_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /** callback method **/
        private static void CheckImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // WPF passes the object whose value changed, and the is-check keeps the cast that
            // follows from producing null for any other type.
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnCheckImageSourceChangedCallback(e.OldValue, e.NewValue);
            }
        }

        private static void UnCheckImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnUnCheckImageSourceChangedCallback(e.OldValue, e.NewValue);
            }
        }

        /// <summary>
        /// Forwards changes to the half-check image. CheckBox states still come only from
        /// IsChecked, and nothing in this class maps this image to any of them.
        /// </summary>
        private static void HalfCheckImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnHalfCheckImageSourceChangedCallback(e.OldValue, e.NewValue);
            }
        }

        /// <summary>
        /// Forwards changes to the disabled-state image. Switching IsEnabled does not call this; it
        /// runs only when the image itself is replaced.
        /// </summary>
        private static void DisableCheckImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnDisableCheckImageSourceChangedCallback(e.OldValue, e.NewValue);
            }
        }

        private static void ImageStretchChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnImageStretchChanged(e.OldValue, e.NewValue);
            }
        }

        private static void IconSizechChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is CustomCheck)
            {
                (sender as CustomCheck).OnIconSizeChanged(e.OldValue, e.NewValue);
            }
        }

        public ImageSource mCheckImageSource
        {
            get
            {
                // Returns null until an image is assigned, because the property's default is null.
                return GetValue(CheckImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(CheckImageSourceProperty, value);
            }
        }

        public ImageSource mUnCheckImageSource
        {
            get
            {
                return GetValue(UnCheckImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(UnCheckImageSourceProperty, value);
            }
        }

        public ImageSource mHalfCheckImageSource
        {
            get
            {
                return GetValue(HalfCheckImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(HalfCheckImageSourceProperty, value);
            }
        }

        public ImageSource mDisableCheckImageSource
        {
            get
            {
                return GetValue(DisableCheckImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(DisableCheckImageSourceProperty, value);
            }
        }

        public Stretch mImageStretch
        {
            get
            {
                // Unset, this returns Stretch.None, so images keep their natural size until
                // another member such as Uniform is set.
                return (Stretch)GetValue(ImageStretchProperty);
            }
            set
            {
                SetValue(ImageStretchProperty, value);
            }
        }

        public int mIconSize
        {
            get
            {
                // Unboxing is safe because WPF stores only ints here. An unset IconSize reads 0,
                // and no validation rejects negative values.
                return (int)GetValue(IconSizeProperty);
            }
            set
            {
                SetValue(IconSizeProperty, value);
            }
        }

        /** callback method **/
        protected void OnCheckImageSourceChangedCallback(object oldValue, object newValue)
        {
            // This reassigns the value that was just set. Since the value is equal, WPF raises no
            // further change and the callback does not run again. SetCurrentValue keeps the
            // binding, style or trigger that supplied the value.
            SetCurrentValue(CheckImageSourceProperty, newValue);
        }

        /// <summary>
        /// oldValue is ignored in this and every following On…Changed method; only newValue is
        /// written back.
        /// </summary>
        protected void OnUnCheckImageSourceChangedCallback(object oldValue, object newValue)
        {
            SetCurrentValue(UnCheckImageSourceProperty, newValue);
        }

        protected void OnHalfCheckImageSourceChangedCallback(object oldValue, object newValue)
        {
            SetCurrentValue(HalfCheckImageSourceProperty, newValue);
        }

        protected void OnDisableCheckImageSourceChangedCallback(object oldValue, object newValue)
        {
            SetCurrentValue(DisableCheckImageSourceProperty, newValue);
        }

        protected void OnImageStretchChanged(object oldValue, object newValue)
        {
            SetCurrentValue(ImageStretchProperty, newValue);
        }

        protected void OnIconSizeChanged(object oldValue, object newValue)
        {
            SetCurrentValue(IconSizeProperty, newValue);
        }

    }
}
