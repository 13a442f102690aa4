namespace RemoteTouchpad.Properties {
    internal class Resources {
        private static System.Resources.ResourceManager _resMgr;
        private static System.Globalization.CultureInfo _resCulture;

        internal Resources() {}

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if(object.ReferenceEquals(_resMgr, null)) {
                    _resMgr = new System.Resources.ResourceManager("RemoteTouchpad.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resMgr;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get { return _resCulture; }
            set { _resCulture = value; }
        }
    }
}
