/*
 * Event data that carries a failure message when an ad fails to load.
 */
using System;

namespace GoogleMobileAds.Api {
    public class AdFailedToLoadEventArgs : EventArgs {
        public AdFailedToLoadEventArgs() {
        }
        public String Message {
            get;
            set;
        }
    }
}
