/*
 * Base for mediation extras. It holds a string key/value map that starts empty and only subclasses
 * can replace, and each subclass must supply the per-platform names of its builder classes.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation {
    public abstract class MediationExtras {
        public MediationExtras() {
            Extras = new Dictionary<string, string>();
        }
        public Dictionary<string, string> Extras {
            get;
            protected set;
        }
        public abstract string AndroidMediationExtraBuilderClassName {
            get;
        }
        public abstract string IOSMediationExtraBuilderClassName {
            get;
        }
    }
}
