/*
 * Extends Button with nine dependency properties: an icon, a second icon, icon area, width and
 * height, icon and text top positions, image stretch, and an int gap between content and image.
 * Code reads and writes each one through an m-prefixed CLR wrapper that calls GetValue or SetValue
 * on the registered property. When a value changes, WPF calls that property's static change
 * callback. The callback checks the sender type and passes the old and new values to an instance
 * On…Changed method, which writes the new value back with SetCurrentValue. Nothing in this class
 * reads the values back to lay anything out.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

/** 선 버튼(이미지, 텍스트) **/
/** 
 * Icon/OverIcon : 이미지 소스(마우스 over시 이미지 변경)
 * IconArea : 이미지 높이,너비 지정
 * ImageStretch : 이미지 Stretch
**/
namespace FontManager.Control
{
    public partial class ColorButton : Button
    {
        // 이미지, 오버된 이미지
        public static readonly DependencyProperty IconImageSourceProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ColorButton), new PropertyMetadata(default(ImageSource), IconImageSourceChangedCallback));
        /// <summary>
        /// Registered under the name OverIcon with a null default, so mOverIcon reads null until an
        /// image is assigned. WPF identifies the property by this registered name, not by the
        /// wrapper's name.
        /// </summary>
        public static readonly DependencyProperty OverIconImageSourceProperty = DependencyProperty.Register("OverIcon", typeof(ImageSource), typeof(ColorButton), new PropertyMetadata(default(ImageSource), OverIconImageSourceChangedCallback));

        // 이미지 영역
        public static readonly DependencyProperty IconAreaProperty = DependencyProperty.Register("IconArea", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), IconAreaChangedCallback));

        // 이미지 탑 위치, 텍스트 탑 위치
        public static readonly DependencyProperty IconTopProperty =  DependencyProperty.Register("IconTop", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), IconTopChangedCallback));
        /// <summary>
        /// IconTop and TextTop are separate int properties that both default to 0, so changing one
        /// never moves the other.
        /// </summary>
        public static readonly DependencyProperty TextTopProperty =  DependencyProperty.Register("TextTop", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), TextTopChangedCallback));

        // 이미지 너비, 높이
        public static readonly DependencyProperty IconWidthProperty =  DependencyProperty.Register("IconWidth", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), IconWidthChangedCallback));
        /// <summary>
        /// IconWidth and IconHeight are independent ints that default to 0. Nothing here links them
        /// to IconArea, so setting IconArea leaves both unchanged.
        /// </summary>
        public static readonly DependencyProperty IconHeightProperty =  DependencyProperty.Register("IconHeight", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), IconHeightChangedCallback));

        // 이미지 늘리기 조정
        public static readonly DependencyProperty ImageStretchProperty =  DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(ColorButton), new PropertyMetadata(default(Stretch), ImageStretchChangedCallback));

        // content(text)와 image사이의 간격
        public static readonly DependencyProperty contentMarginProperty = DependencyProperty.Register("contentMargin", typeof(int), typeof(ColorButton), new PropertyMetadata(default(int), contentMarginChangedCallback));

        /** 생성자 **/
        public ColorButton()
        {
            // Loads the markup half of this partial class; it must run before any code touches
            // elements declared there.
            InitializeComponent();

            // Loaded can fire again each time the button is re-added to a visual tree, so anything
            // placed in LoadedColorButton should tolerate running more than once.
            Loaded += LoadedColorButton;
        }

        /** method **/
        // 데이터가 로딩됐을때
        private void LoadedColorButton(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// WPF requires change callbacks to be static, so this one receives the changed object as
        /// sender and forwards the old and new Icon values to that instance's
        /// OnIconImageSourceChanged.
        /// </summary>
        private static void IconImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The type check keeps the as-cast below from yielding null. Because it uses is,
            // subclasses of ColorButton also pass.
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnIconImageSourceChanged(e.OldValue, e.NewValue);
            }
        }

        private static void OverIconImageSourceChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnOverIconImageSourceChanged(e.OldValue, e.NewValue);
            }
        }

        /// <summary>
        /// Same forwarding pattern as the others. An int change such as 0 to 24 arrives here boxed
        /// in e.NewValue.
        /// </summary>
        private static void IconAreaChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnIconAreaChanged(e.OldValue, e.NewValue);
            }
        }

        private static void IconTopChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnIconTopChanged(e.OldValue, e.NewValue);
            }
        }

        private static void TextTopChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnTextTopChanged(e.OldValue, e.NewValue);
            }
        }

        private static void IconWidthChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnIconWidthChanged(e.OldValue, e.NewValue);
            }
        }

        private static void IconHeightChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnIconHeightChanged(e.OldValue, e.NewValue);
            }
        }

        private static void contentMarginChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnContentMarginChanged(e.OldValue, e.NewValue);
            }
        }

        /// <summary>
        /// Runs when ImageStretch moves between Stretch members, for example from None to Uniform.
        /// Assigning the same member again raises no callback.
        /// </summary>
        private static void ImageStretchChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && sender is ColorButton)
            {
                (sender as ColorButton).OnImageStretchChanged(e.OldValue, e.NewValue);
            }
        }

        /// <summary>
        /// Wrappers like this call GetValue and SetValue directly. WPF bypasses them when it sets
        /// values from XAML or bindings, so logic added inside them would not run on those paths.
        /// </summary>
        public ImageSource mIcon
        {
            get
            {
                // The as-cast returns null while no image is set, because the registered default
                // is null; callers must handle that.
                return GetValue(IconImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(IconImageSourceProperty, value);
            }
        }

        public ImageSource mOverIcon
        {
            get
            {
                return GetValue(OverIconImageSourceProperty) as ImageSource;
            }
            set
            {
                SetValue(OverIconImageSourceProperty, value);
            }
        }

        public int mIconArea
        {
            get
            {
                // The unboxing cast cannot fail, because WPF only stores int values for this
                // property. An unset IconArea returns 0, and a SetValue with a non-int such as a
                // double is rejected with an ArgumentException.
                return (int)GetValue(IconAreaProperty);
            }
            set
            {
                SetValue(IconAreaProperty, value);
            }
        }
        
        public int mIconTop
        {
            get
            {
                return (int)GetValue(IconTopProperty);
            }
            set
            {
                SetValue(IconTopProperty, value);
            }
        }

        public int mTextTop
        {
            get
            {
                return (int)GetValue(TextTopProperty);
            }
            set
            {
                SetValue(TextTopProperty, value);
            }
        }

        public int mContentMargin
        {
            get
            {
                // A whole-number gap that is 0 unless set. No validation is registered, so
                // negative values are stored as given.
                return (int)GetValue(contentMarginProperty);
            }
            set
            {
                SetValue(contentMarginProperty, value);
            }
        }

        public int mIconWidth
        {
            get
            {
                return (int)GetValue(IconWidthProperty);
            }
            set
            {
                SetValue(IconWidthProperty, value);
            }
        }

        public int mIconHeight
        {
            get
            {
                return (int)GetValue(IconHeightProperty);
            }
            set
            {
                SetValue(IconHeightProperty, value);
            }
        }

        public Stretch mImageStretch
        {
            get
            {
                // An unset value returns Stretch.None, the enum's zero member, which leaves an
                // image at its natural size rather than scaling it.
                return (Stretch)GetValue(ImageStretchProperty);
            }
            set
            {
                SetValue(ImageStretchProperty, value);
            }
        }

        /** callback method **/
        protected void OnIconImageSourceChanged(object oldValue, object newValue)
        {
            // The value being assigned is the one just set. WPF raises no change for an equal
            // value, so this line does not trigger the callback again. Anything added here that
            // assigns a different value would re-enter the callback. SetCurrentValue keeps the
            // binding, style or trigger that supplied the value.
            SetCurrentValue(IconImageSourceProperty, newValue);
        }

        /// <summary>
        /// Like the other On…Changed methods, this ignores oldValue and only restores newValue as
        /// the current value.
        /// </summary>
        protected void OnOverIconImageSourceChanged(object oldValue, object newValue)
        {
            SetCurrentValue(OverIconImageSourceProperty, newValue);
        }

        protected void OnIconAreaChanged(object oldValue, object newValue)
        {
            SetCurrentValue(IconAreaProperty, newValue);
        }

        protected void OnIconTopChanged(object oldValue, object newValue)
        {
            SetCurrentValue(IconTopProperty, newValue);
        }

        protected void OnTextTopChanged(object oldValue, object newValue)
        {
            SetCurrentValue(TextTopProperty, newValue);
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
