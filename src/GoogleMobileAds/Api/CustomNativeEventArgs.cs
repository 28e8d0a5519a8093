/*
 * Event data that carries the custom native template ad an event concerns.
 */
using System;

namespace GoogleMobileAds.Api {
    public class CustomNativeEventArgs : EventArgs {
        public CustomNativeEventArgs() {
        }
        public CustomNativeTemplateAd nativeAd {
            get;
            set;
        }
    }
}
