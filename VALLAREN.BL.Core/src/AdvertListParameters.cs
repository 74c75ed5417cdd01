/*
 * Holds the search state passed to the advert results screen. What and Where are trimmed when
 * assigned, and they raise PropertyChanged only when the trimmed value differs from the stored
 * one. The other properties are plain auto-properties with defaults and raise no notification. The
 * derived class adds two display flags and a Source string. The properties marked Loggable are the
 * ones flagged for logging.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Plugins.ResourceLoader;
using System.ComponentModel;

namespace VALLAREN.BL.Core {
    public class AdvertListParameters : INotifyPropertyChanged {

        private string _what;
        [Loggable(Use = true)]
        public string What {
            get => _what;
            // Trimming happens before the comparison. Setting " car " after "car" therefore stores
            // nothing and raises no event, and a null value stays null.
            set => SetField(ref _what, value?.Trim(), nameof(What));
        }

        private string _where;
        [Loggable(Use = true)]
        public string Where {
            get => _where;
            set => SetField(ref _where, value?.Trim(), nameof(Where));
        }

        [Loggable(Use = true)]
        public string Distance { get; set; } = "";
        [Loggable(Use = true)]
        public string SortBy { get; set; } = Filters.RELEVANCE.ToString();

        public string SourceType { get; set; } = "brand";
        public string SourceMedium { get; set; } = "none";

        public string TrafficSource { get; set; } = "";


        // Load Job by shortUrl
        public string ShortUrl { get; set; } = "";

        [Loggable(Use = true)]
        public FromNavigationView From { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and skips the notification when the default equality comparer finds the
        /// values equal. For strings, that means an ordinal value match.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }
    }

    public class LocalyticsAdvertListParameters : AdvertListParameters {
        [Loggable(Use = true)]
        public bool PromotedDisplayed { get; set; } = false;
        [Loggable(Use = true)]
        public bool ZeroResultDisplayed { get; set; } = false;
        public string Source { get; set; }
    }
}
