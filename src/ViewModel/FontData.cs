using System.ComponentModel;

namespace FontManager.ViewModel
{
    /// <summary>
    /// 서버 폰트 목록의 폰트 하나. 필드 이름은 서버 JSON의 이름과 같다.
    /// </summary>
    public class FontData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool mIsChecked = false;

        // 표시 이름
        public string Name { get; set; }
        // gFontDictionary의 키
        public string fullName { get; set; }
        // 서버의 파일 이름
        public string fileName { get; set; }
        // 다운로드 허용 여부
        public bool IsAccess { get; set; }

        // 폰트 목록의 체크 상태
        public bool IsChecked
        {
            get
            {
                return mIsChecked;
            }
            set
            {
                mIsChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        // 설치 표시
        public bool InstVisible { get; private set; }

        public void UpdateInstVisible(bool visible)
        {
            InstVisible = visible;
            OnPropertyChanged("InstVisible");
        }

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
