/*
 * Backs a language picker by loading the cultures found beside the running assembly and starting
 * from the thread's current UI culture. Setting the index changes the selected culture and raises
 * a notification for both properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;


namespace RoleManagerTool
{
    class LangSelectViewModel : INotifyPropertyChanged
    {
        // Implement INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        
        public LangSelectViewModel()
        {
            // The list is read once, and its order ties each index to its entry in Languages.
            _cultures = ResourceHelpers.LanguageSelect.GetAvailableLocales(
                System.IO.Path.GetDirectoryName(
                System.Reflection.Assembly.GetExecutingAssembly().Location)).ToArray();
            // If this culture is not in the list, SelectCultureIndex reports -1.
            _culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        // Stuff to be bound in the UI
        private System.Globalization.CultureInfo[] _cultures;
        private System.Globalization.CultureInfo _culture;
        private int _cultureIndex;

        public IEnumerable<string> Languages
        {
            get { return _cultures.Select(ci => ci.DisplayName); }
        }

        public System.Globalization.CultureInfo SelectedCulture 
        { 
            get { return _culture; }
            set 
            { 
                _culture = value;
                NotifyPropertyChanged("SelectedCulture");
            }
        }

        /// <summary>
        /// The getter ignores _cultureIndex and matches the selected culture's Name against the
        /// list, so with [en-US, fr-FR] and fr-FR selected it returns 1.
        /// </summary>
        public int SelectCultureIndex
        {
            // The index of the SelectedCulture, or -1 if it is not available.
            get { return _cultures.Select((ci, i) => i).Where(i => SelectedCulture.Name.Equals(_cultures[i].Name)).DefaultIfEmpty(-1).First(); }
            set 
            {
                _cultureIndex = value;
                // Values such as -1 or Length are stored but leave the selection unchanged and
                // raise nothing.
                if (_cultureIndex >= 0 && _cultureIndex < _cultures.Length)
                {
                    SelectedCulture = _cultures[_cultureIndex];
                    NotifyPropertyChanged("SelectCultureIndex");
                }
            }
        }
    }
}
