/*
 * Event data that describes a reward by its type name and a double-precision amount.
 */
using System;

namespace GoogleMobileAds.Api {
    public class Reward : EventArgs {
        public Reward() {
        }
        public String Type {
            get;
            set;
        }
        public System.Double Amount {
            get;
            set;
        }
    }
}
